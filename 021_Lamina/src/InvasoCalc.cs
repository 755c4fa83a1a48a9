#region

using ZedGraph;

#endregion

namespace Lamina
{
    /// <summary>
    /// Keeps the routing parameters; Thetaw, W0 and Qc are members of LaminazioneOttimale, so
    /// ComputeInitialWeights writes its results back into that base state.
    /// </summary>
    public class InvasoCalc : LaminazioneOttimale
    {
        private double timeStep;
        private double level;
        private double discharge;
        private double thetaC;


        private double thetaNext;

        private double storageSlope;


        public double TimeStep
        {
            get { return timeStep; }
            set { timeStep = value; }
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

        internal void ComputeInitialWeights()
        {
            // Storage angle scales linearly with the step: ThetaNext 0.5 and TimeStep 600 give
            // Thetaw 300.
            Thetaw = ThetaNext * TimeStep;


            // Uses the inherited Qc, not Discharge, so setting Discharge leaves W0 unchanged.
            W0 = StorageSlope * TimeStep * Qc;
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
