/*
 * Holds a time-of-concentration type label and its value in seconds, which setTCfromHMstring
 * computes from an hours:minutes string.
 */
using System;

namespace RensaFen
{
    public class TempiCorrivazione
    {
        private string tipoTc;

        public string TipoTc
        {
            get { return tipoTc; }
            set { tipoTc = value; }
        }

        private double tc;

        public double Tc
        {
            get { return tc; }
            set { tc = value; }
        }
        
        public void setTCfromHMstring(string HM)
        {
            // For example, "1:30" gives 3600 + 1800 = 5400 s; any parts after the second are
            // ignored.
            string[] hms=HM.Split(':');
            double h = System.Convert.ToDouble( hms[0] );
            double mi = System.Convert.ToDouble (hms[1] );

            h = h *3600.0;//sec
            mi = mi * 60.0;//sec

            tc = h + mi;

        }//fine setTCfromHMstring


    }//fine Class TempiCorrivazione
}
