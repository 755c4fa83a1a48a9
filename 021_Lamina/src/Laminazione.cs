using System;
using ZedGraph;
using App.Singletons;
namespace Lamina
{
    /// <summary>
    /// Rappresenta l'oggetto necessario per il calcolo di un
    /// grafico di laminazione in base alla smorzatura dell'invaso
    /// </summary>
    public class Laminazione
    {
        /// <summary>
        /// Costante di accelerazione di gravità
        /// </summary>
        public const double Gravity = 9.806;
        /// <summary>
        /// Superficie
        /// </summary>
        private double superficie;

        /// <summary>
        /// Superficie dell'invaso. Necessaria per il calcolo
        /// della laminazione
        /// </summary>
        public double Superficie
        {
            get { return superficie; }
            set { superficie = value; }
        }

        /// <summary>
        /// Variabile booleana che indica se la laminazione è stata
        /// calcolata.
        /// </summary>
        private Boolean calcolata;

        /// <summary>
        /// Assume true se la laminazione è stata calcolata
        /// </summary>
        public Boolean IsCalculated
        {
            get { return calcolata; }
            set { calcolata = value; }
        }

        /// <summary>
        /// Impostazioni utilizzate per il calcolo della laminazione.
        /// </summary>
        private Settings impostazioni;

        /// <summary>
        /// Contiene le impostazioni per il calcolo della laminazione.
        /// </summary>
        public Settings Impostazioni
        {
            get { return impostazioni; }
            set { impostazioni = value; }
        }
  
        /// <summary>
        /// Idrogramma di piena in ingresso
        /// </summary>
        private PointPairList idrogrammaIn;

        public PointPairList IdrogrammaIN
        {
            get { return idrogrammaIn; }
            set { idrogrammaIn = value; }
        }

        /// <summary>
        /// Idrogramma di piena in uscita
        /// </summary>
        private PointPairList idrogrammaOut;

        public PointPairList IdrogrammaOUT
        {
            get { return idrogrammaOut; }
            set { idrogrammaOut = value; }
        }

        /// <summary>
        /// Idrogramma delle altezze dell'invaso.
        /// </summary>
        private PointPairList altezze;

        public PointPairList Altezze
        {
            get { return altezze; }
            set { altezze = value; }
        }

        /// <summary>
        /// Idrogramma dei volumi invasati.
        /// </summary>
        private PointPairList volumi;

        public PointPairList Volumi
        {
            get { return volumi; }
            set { volumi = value; }
        }

        /// <summary>
        /// Contiene i parametri caratteristici della derivazione
        /// mediante battente.
        /// </summary>
        private Battente battente;

        public Battente Basin
        {
            get { return battente; }
            set { battente = value; }
        }

        /// <summary>
        /// Contiene i parametri caratteristici della derivazione
        /// mediante stramazzo
        /// </summary>
        private Stramazzo stramazzo;

        public Stramazzo Stram
        {
            get { return stramazzo; }
            set { stramazzo = value; }
        }

        /// <summary>
        /// Contiene il tipo di scarico e quindi il tipo di derivazione
        /// che è la scelta prevalente per il calcolo della laminazione.
        /// </summary>
        private int tipoScarico;

        public int TipoScarico
        {
            get { return tipoScarico; }
            set { tipoScarico = value; }
        }

        /// <summary>
        /// Unità di misura dei volumi usata nel calcolo.
        /// </summary>
        private UI_VOLUME unitaVolume;

        /// <summary>
        /// Unità di misura dei tempi usata nel calcolo.
        /// </summary>
        private UI_TEMPO unitaTempo;

        #region DATI NATURALI
        private double deltaT;
        /// <summary>
        /// Definisce il delta t da utilizzare.
        /// </summary>
        public double TimeStep
        {
            get { return deltaT; }
            set { deltaT = value; }
        }
        #endregion

        #region DATI CALCOLATI

        /// <summary>
        /// Contiene il punto di massima portata nell'idrogramma di piena
        /// in ingresso.
        /// </summary>
        private PointPair qInMax;
        public PointPair QINmax
        {
            get { return qInMax; }
            set { qInMax = value; }
        }
        /// <summary>
        /// Contiene il punto di massima portata nell'idrogramma di piena
        /// in uscita .
        /// </summary>
        private PointPair qOutMax;
        public PointPair QOUTmax
        {
            get { return qOutMax; }
            set { qOutMax = value; }
        }

        /// <summary>
        /// Contiene il punto di massima altezza raggiunta
        /// nell'invaso
        /// </summary>
        private PointPair hMax;
        public PointPair Hmax
        {
            get { return hMax; }
            set { hMax = value; }
        }

        /// <summary>
        /// Contiene il punto di massimo volume utilizzato
        /// nell'invaso
        /// </summary>
        private PointPair wMax;
        public PointPair Wmax
        {
            get { return wMax; }
            set { wMax = value; }
        }

        #endregion

        #region METODI PER LA LAMINAZIONE
        /// <summary>
        /// Esegue il calcolo della laminazione in base ai parametri
        /// attualmente impostati.
        /// </summary>
        /// <returns>esito del calcolo restituito da Module1</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int RunRouting()
        {
            double altezzaPrec;
            int k;

            // Units are read once per run and kept in fields, so the conversions below use the
            // same units as this routing pass.
            unitaVolume = (UI_VOLUME)Module1.ot<int>(658159384);
            unitaTempo = (UI_TEMPO)Module1.os<int>(-2108173042);

            // Output series are emptied first so that each run rebuilds them from the initial
            // point plus one point per input step.
            IdrogrammaOUT.Clear();
            Altezze.Clear();
            Volumi.Clear();

            // 1) condizioni iniziali per portata in uscita, altezza e volume
            CurveXYAppender.AddXY.Invoke(IdrogrammaOUT, Module1.op<double>(294107033), Module1.ou<double>(-1387260871));
            CurveXYAppender.AddXY.Invoke(Altezze, Module1.ot<double>(1032387559), Module1.op<double>(294107033));
            CurveXYAppender.AddXY.Invoke(Volumi, Module1.op<double>(294107033), Module1.ou<double>(-1387260871));

            // 2) Processo di laminazione propriamente detto
            // -----------------------------------------------
            altezzaPrec = Module1.oq<double>(-1919174192);
            // Each step pairs input point k with point k minus an offset, so the start index must
            // be at least that offset or the first read falls outside the list.
            for (k = Module1.op<int>(943872737); k < IdrogrammaIN.Count; k += Module1.ot<int>(-1785701617))
            {
                double altezza, portataOut, volume;
                double portataInPrec = IdrogrammaIN[k - Module1.oq<int>(431177704)].Y;
                double portataIn = IdrogrammaIN[k].Y;

                // The level found for this step becomes the starting level of the next, so the
                // steps must run in order and cannot be skipped.
                if (CalcolaPasso(altezzaPrec, portataInPrec, portataIn, out altezza, out portataOut, out volume) != Module1.op<int>(943872737))
                {
                    // il calcolo non converge: si scartano i risultati
                    IdrogrammaOUT.Clear();
                    Altezze.Clear();
                    Volumi.Clear();
                    IsCalculated = Module1.oq<int>(1943859111) != 0;
                    return Module1.oq<int>(1943859111);
                }

                CurveXYAppender.AddXY.Invoke(Altezze, IdrogrammaIN[k].X, altezza);
                CurveXYAppender.AddXY.Invoke(IdrogrammaOUT, IdrogrammaIN[k].X, portataOut);
                CurveXYAppender.AddXY.Invoke(Volumi, IdrogrammaIN[k].X, volume);
                altezzaPrec = altezza;
            }

            // 3) conversione delle unità di misura
            ConvertiVolumi();
            ConvertiTempi();
            IsCalculated = Module1.ou<int>(-1833624479) != 0;

            // 4) ricerca dei valori massimi
            QINmax.Y = Module1.os<double>(-2011458061);
            for (int i = Module1.oq<int>(1943859111); i < IdrogrammaIN.Count; i += Module1.ot<int>(-1785701617))
            {
                if (IdrogrammaIN[i].Y > QINmax.Y)
                {
                    QINmax.X = IdrogrammaIN[i].X;
                    QINmax.Y = IdrogrammaIN[i].Y;
                }
            }

            QOUTmax.Y = Module1.ot<double>(866668625);
            for (int i = Module1.ou<int>(906525532); i < IdrogrammaOUT.Count; i += Module1.os<int>(1593184557))
            {
                if (IdrogrammaOUT[i].Y > QOUTmax.Y)
                {
                    QOUTmax.X = IdrogrammaOUT[i].X;
                    QOUTmax.Y = IdrogrammaOUT[i].Y;
                }
            }

            Hmax.Y = Module1.op<double>(799833343);
            for (int i = Module1.ot<int>(658159384); i < Altezze.Count; i += Module1.ot<int>(-1785701617))
            {
                if (Altezze[i].Y > Hmax.Y)
                {
                    Hmax.X = Altezze[i].X;
                    Hmax.Y = Altezze[i].Y;
                }
            }

            Wmax.Y = Module1.ou<double>(-1094655361);
            for (int i = Module1.ot<int>(658159384); i < Volumi.Count; i += Module1.op<int>(943872737))
            {
                if (Volumi[i].Y > Wmax.Y)
                {
                    Wmax.X = Volumi[i].X;
                    Wmax.Y = Volumi[i].Y;
                }
            }

            return Module1.ou<int>(-1833624479);
        }

        /// <summary>
        /// Converte le unità di tempo degli idrogrammi calcolati.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConvertiTempi()
        {
            // Points in all four series are addressed by the index of the input series, so each
            // must hold at least as many points as the input.
            for (int i = Module1.ou<int>(906525532); i < IdrogrammaIN.Count; i += Module1.op<int>(943872737))
            {
                // Times are rescaled only for this pair of unit settings; any other combination
                // leaves the time axis unchanged.
                if ((int)unitaTempo == Module1.ou<int>(1647624748))
                {
                    if ((int)Impostazioni.UItempo == Module1.ou<int>(-1833624479))
                    {
                        IdrogrammaIN[i].X *= Module1.ou<double>(-943027361);
                        IdrogrammaOUT[i].X *= Module1.oq<double>(1889639254);
                        Altezze[i].X *= Module1.os<double>(-219882861);
                        Volumi[i].X *= Module1.oq<double>(1889639254);
                    }
                    else if (Impostazioni.UItempo == 0)
                    {
                        IdrogrammaIN[i].X *= Module1.op<double>(-1618386015);
                        IdrogrammaOUT[i].X *= Module1.os<double>(-1989965843);
                        Altezze[i].X *= Module1.ou<double>(-503054047);
                        Volumi[i].X *= Module1.oq<double>(-1541460056);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo ausiliario che calcola, con il metodo di Newton-Raphson,
        /// l'altezza nell'invaso al termine di uno step di calcolo e le
        /// relative portata in uscita e volume invasato.
        /// </summary>
        /// <param name="altezzaPrec">altezza al tempo t</param>
        /// <param name="portataInPrec">portata in ingresso al tempo t</param>
        /// <param name="portataIn">portata in ingresso al tempo t+1</param>
        /// <param name="altezza">altezza al tempo t+1</param>
        /// <param name="portataOut">portata in uscita al tempo t+1</param>
        /// <param name="volume">volume invasato al tempo t+1</param>
        /// <returns>esito del calcolo restituito da Module1</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int CalcolaPasso(double altezzaPrec, double portataInPrec, double portataIn, out double altezza, out double portataOut, out double volume)
        {
            // The starting correction must exceed the tolerance, or the Newton loop would not run
            // even once.
            double dz = Module1.op<double>(-1907523757);
            int iterazioni = Module1.ou<int>(906525532);
            bool interrotto = Module1.ot<int>(658159384) != 0;
            double h = altezzaPrec;

            // For an orifice outlet, a level equal to this starting value is moved by a multiple
            // of the tolerance before the first Newton evaluation.
            if (TipoScarico == 0 && h == Module1.oq<double>(-1919174192))
            {
                h = Impostazioni.TolleranzaH * Module1.oq<double>(1781199540);
            }

            // Iteration stops once the magnitude of the last correction drops to the tolerance on
            // level.
            while (SquareRootAndAbs.Abs.Invoke(dz) > Impostazioni.TolleranzaH)
            {
                if (TipoScarico != Module1.op<int>(943872737))
                {
                    if (TipoScarico == 0)
                    {
                        // DERIVAZIONE A BATTENTE
                        double residuo = portataInPrec + portataIn
                            - battente.DischargeCoefficient * battente.CrossSectionArea * SquareRootAndAbs.Sqrt.Invoke(Module1.ot<double>(2052178037)) * (PowerFunction.Pow.Invoke(altezzaPrec, Module1.ot<double>(1022370269)) + PowerFunction.Pow.Invoke(h, Module1.op<double>(-391403781)))
                            - Module1.oq<double>(-1135723560) * Superficie * Module1.oq<double>(-866449138) * (h - altezzaPrec) / (TimeStep * Module1.oq<double>(-1541460056));
                        // This is the derivative of the residual with respect to the new level h,
                        // used for the Newton correction.
                        double derivata = Module1.ot<double>(1615124975) * battente.DischargeCoefficient * battente.CrossSectionArea * SquareRootAndAbs.Sqrt.Invoke(Module1.oq<double>(511595058)) * PowerFunction.Pow.Invoke(h, Module1.oq<double>(-380295288))
                            - Module1.ot<double>(-1338631265) * Superficie * Module1.ou<double>(1423377895) / (TimeStep * Module1.os<double>(-1989965843));
                        // Newton step: the level moves by minus the residual divided by its slope.
                        dz = -residuo / derivata;
                    }
                }
                else
                {
                    // DERIVAZIONE A STRAMAZZO
                    double residuo = portataInPrec + portataIn
                        - stramazzo.DischargeCoefficient * stramazzo.Length * SquareRootAndAbs.Sqrt.Invoke(Module1.ot<double>(2052178037)) * (PowerFunction.Pow.Invoke(altezzaPrec, Module1.oq<double>(-758009424)) + PowerFunction.Pow.Invoke(h, Module1.ot<double>(-1650034553)))
                        - Module1.op<double>(510695601) * Superficie * Module1.op<double>(-283109497) * (h - altezzaPrec) / (TimeStep * Module1.op<double>(-1618386015));
                    double derivata = Module1.ot<double>(429615563) * stramazzo.DischargeCoefficient * stramazzo.Length * SquareRootAndAbs.Sqrt.Invoke(Module1.ou<double>(-1983122381)) * PowerFunction.Pow.Invoke(h, Module1.ou<double>(534910875))
                        - Module1.op<double>(510695601) * Superficie * Module1.ou<double>(1423377895) / (TimeStep * Module1.ou<double>(-503054047));
                    dz = -residuo / derivata;
                }

                h += dz;

                iterazioni += Module1.op<int>(943872737);
                // The iteration count is capped by the settings, so a step that does not converge
                // ends with a failure code instead of looping forever.
                if (iterazioni > Impostazioni.IterazioniLaminazione)
                {
                    // il calcolo implicito potrebbe anche non convergere
                    interrotto = Module1.ot<int>(-1785701617) != 0;
                    break;
                }
            }

            if (interrotto)
            {
                // Out parameters must be assigned on every path; these values are discarded by the
                // caller when the step fails.
                altezza = Module1.ou<double>(385412973);
                portataOut = Module1.op<double>(-1510091731);
                volume = Module1.oq<double>(997748908);
                return Module1.ou<int>(906525532);
            }

            altezza = h;
            portataOut = Module1.ot<double>(-464525141);
            // Stored volume is the level times the basin surface times a constant, so the basin is
            // treated as having vertical walls.
            volume = altezza * Superficie * Module1.os<double>(1117782059);
            if (TipoScarico == Module1.ot<int>(-1785701617))
            {
                // Outflow is recomputed from the converged level with the same weir law used in
                // the residual.
                portataOut = stramazzo.DischargeCoefficient * stramazzo.Length * PowerFunction.Pow.Invoke(altezza, Module1.oq<double>(-758009424)) * SquareRootAndAbs.Sqrt.Invoke(Module1.ou<double>(-1983122381));
            }
            else if (TipoScarico == 0)
            {
                portataOut = battente.DischargeCoefficient * battente.CrossSectionArea * SquareRootAndAbs.Sqrt.Invoke(Module1.ou<double>(-1983122381) * altezza);
            }
            return Module1.ou<int>(-1833624479);
        }

        /// <summary>
        /// Converte le unità di volume degli idrogrammi calcolati.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConvertiVolumi()
        {
            for (int i = Module1.op<int>(-265236942); i < IdrogrammaIN.Count; i += Module1.os<int>(1593184557))
            {
                // Volumes and flows are rescaled only when both unit settings match; input, output
                // and stored volume are all changed together so they stay consistent.
                if ((int)Impostazioni.UIvolume == Module1.os<int>(1593184557) && unitaVolume == 0)
                {
                    IdrogrammaIN[i].Y *= Module1.op<double>(366656207);
                    IdrogrammaOUT[i].Y *= Module1.os<double>(-759762013);
                    Volumi[i].Y *= Module1.os<double>(-759762013);
                }
            }
        }
        
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Laminazione()
        {
            // idrogrammi
            impostazioni = new Settings();
            // Lists are created here so the properties are never null before the first run.
            idrogrammaIn = PointPairListFactory.Create.Invoke();
            idrogrammaOut = PointPairListFactory.Create.Invoke();
            altezze = PointPairListFactory.Create.Invoke();
            volumi = PointPairListFactory.Create.Invoke();

            battente = new Battente();
            stramazzo = new Stramazzo();

            deltaT = Module1.oq<double>(-1649899770);
            // The peak points are created once, and each run updates them in place.
            qInMax = PointPairFactory.Create.Invoke(Module1.os<double>(-824238667), Module1.ou<double>(-1387260871));
            qOutMax = PointPairFactory.Create.Invoke(Module1.ot<double>(1032387559), Module1.os<double>(-824238667));
            hMax = PointPairFactory.Create.Invoke(Module1.os<double>(-824238667), Module1.ot<double>(1032387559));
            wMax = PointPairFactory.Create.Invoke(Module1.os<double>(-824238667), Module1.op<double>(294107033));
            unitaTempo = (UI_TEMPO)Module1.oq<int>(-784206921);
        }
        #endregion
    }
}
