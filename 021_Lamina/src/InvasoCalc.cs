#region

using System;
using ZedGraph;

#endregion

namespace Lamina
{
    /// <summary>
    /// Keeps the routing parameters; Thetaw, W0 and Qc are members of LaminazioneOttimale, so
    /// ComputeThetawAndW0 writes its results back into that base state.
    /// </summary>
    public class InvasoCalc : LaminazioneOttimale
    {
        private double k;
        private double level;
        private double discharge;
        private double thetaC;


        private double thetaNext;

        private double storageSlope;


        public double K
        {
            get { return k; }
            set { k = value; }
        }

        public double Level
        {
            get { return level; }
            set { level = value; }
        }

        public double Discharge
        {
            get { return discharge; }
            set { discharge = value; }
        }

        public double ThetaC
        {
            get { return thetaC; }
            set { thetaC = value; }
        }

        public double ThetaNext
        {
            get { return thetaNext; }
            set { thetaNext = value; }
        }

        public double StorageSlope
        {
            get { return storageSlope; }
            set { storageSlope = value; }
        }

        /// <summary>
        /// Metodo dell'invaso: il bacino è un serbatoio lineare di costante K (s) sotto la
        /// pioggia h = A·θ^N (h in mm, θ in ore), coefficiente di afflusso Fi, superficie S in km²;
        /// portate in m³/s, tempi in s, volumi in m³ (come li prendono grafico e impostazioni).
        ///   pioggia di durata θ:  Q∞(θ) = Fi·S·A·(θ/3600)^(N-1) / 3.6
        ///   uscita dal bacino:    Q(t) = Q∞·(1 - e^(-t/K)) per t ≤ θ, Q(θ)·e^(-(t-θ)/K) dopo: colmo Q(θ)
        ///   θc: dQ(θ)/dθ = 0  ⇔  (1 - N)·(e^x - 1) = x con x = θ/K (radice tra 0 e 2N/(1-N));  Qc = Q(θc)
        ///   uscita Qu max: Q supera Qu tra t1 = -K·ln(1 - Qu/Q∞) e t2 = θ + K·ln(Q(θ)/Qu), e l'invaso è
        ///   W(θ) = ∫(Q - Qu)dt = Q∞·(θ - t1) - Qu·(t2 - t1)
        ///   θw: dW/dθ = Q∞·(N + (1 - N)·t1/θ) - Qu / (1 - e^(-θ/K)) = 0 (oltre θc);  W0 = W(θw)
        ///   ThetaNext = θw/K, StorageSlope = W0/(K·Qc), da cui ComputeThetawAndW0 ridà θw e W0.
        /// Le radici si cercano per bisezione.
        /// </summary>
        internal void CalcolaInvaso()
        {
            ThetaC = K * Bisezione(x => (1 - N) * (Math.Exp(x) - 1) > x, 0, 2 * N / (1 - N));
            Qc = Colmo(ThetaC);
            double prima = ThetaC, dopo = ThetaC;
            for (int i = 0; i < 100 && !OltreThetaw(dopo); i++)
            {
                prima = dopo;
                dopo *= 2;
            }
            double thetaw = Bisezione(OltreThetaw, prima, dopo);
            ThetaNext = thetaw / K;
            StorageSlope = Invaso(thetaw) / (K * Qc);
        }

        private double Qinf(double theta)
        {
            return Fi * Superficie * A * Math.Pow(theta / 3600, N - 1) / 3.6;
        }

        private double Colmo(double theta)
        {
            return Qinf(theta) * (1 - Math.Exp(-theta / K));
        }

        private double T1(double theta)
        {
            return -K * Math.Log(1 - Qumax / Qinf(theta));
        }

        private double Invaso(double theta)
        {
            double q = Colmo(theta);
            if (q <= Qumax)
                return 0;
            double t1 = T1(theta);
            return Qinf(theta) * (theta - t1) - Qumax * (theta + K * Math.Log(q / Qumax) - t1);
        }

        private bool OltreThetaw(double theta)
        {
            return Colmo(theta) <= Qumax || Qinf(theta) * (N + (1 - N) * T1(theta) / theta) < Qumax / (1 - Math.Exp(-theta / K));
        }

        /// <summary>Punto in [prima, dopo] oltre il quale vale oltre (falso a sinistra, vero a destra).</summary>
        private static double Bisezione(Func<double, bool> oltre, double prima, double dopo)
        {
            for (int i = 0; i < 100; i++)
            {
                double mezzo = (prima + dopo) / 2;
                if (oltre(mezzo))
                    dopo = mezzo;
                else
                    prima = mezzo;
            }
            return (prima + dopo) / 2;
        }

        internal void ComputeThetawAndW0()
        {
            // Thetaw scales linearly with K: ThetaNext 0.5 and K 600 give
            // Thetaw 300.
            Thetaw = ThetaNext * K;


            // Uses the inherited Qc, not Discharge, so setting Discharge leaves W0 unchanged.
            W0 = StorageSlope * K * Qc;
        }

        /// <summary>Idrogramma critico fino al colmo (ThetaC, Qc), nelle unità del grafico; rende il tempo finale.</summary>
        internal double BuildHydrographSeries()
        {
            IdrogrammaCritico.Clear();
            IdrogrammaCritico.Add(0, 0);
            IdrogrammaCritico.Add(Tempo(ThetaC), Portata(Qc));
            return Tempo(ThetaC);
        }

        /// <summary>Idrogramma laminato fino a (Thetaw, Qu max), nelle unità del grafico; rende il tempo finale.</summary>
        internal double BuildRoutedSeries()
        {
            Qw = Qumax;
            IdrogrammaLaminato.Clear();
            IdrogrammaLaminato.Add(0, 0);
            IdrogrammaLaminato.Add(Tempo(Thetaw), Portata(Qw));
            return Tempo(Thetaw);
        }

        private double Tempo(double secondi)
        {
            return Impostazioni.UItempo == UI_TEMPO.ORA ? secondi / 3600 : Impostazioni.UItempo == UI_TEMPO.MINUTO ? secondi / 60 : secondi;
        }

        private double Portata(double q)
        {
            return Impostazioni.UIvolume == UI_VOLUME.SECONDA ? q * 3.6 : q;
        }
    }
}
