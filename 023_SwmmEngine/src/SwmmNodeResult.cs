/*
 * Holds one timestamped result for a node: six float measurements and a list of per-pollutant
 * concentrations, all settable without checks. Six static flags are computed once when the type is
 * initialized and are shared by every instance. They are public fields, so any code that assigns
 * one changes it for all results.
 */
using System.Collections.Generic;
using System;

namespace SwmmEngine
{
    public class SwmmNodeResult
    {
        private DateTime time;
        private float depth;
        private float head;
        private float volume;
        private float latFlow;
        private float totFlow;
        private float overFlow;
        /// <summary>
        /// Each instance starts with its own empty list, so concentrations can be added right away.
        /// The C_Poll setter can replace the list with another one or with null.
        /// </summary>
        private List<float> cPoll = new List<float>();

        /// <summary>
        /// Each flag is a Module1 call compared with zero, evaluated once in declaration order
        /// during static initialization.
        /// </summary>
        public static bool showDepth = Module1.aab<int>(-1437548473) != 0;
        public static bool showHead = Module1.aac<int>(1437590068) != 0;
        public static bool showVolume = Module1.aae<int>(1663788148) != 0;
        public static bool showLatFlow = Module1.aaf<int>(1679857412) != 0;
        public static bool showTotFlow = Module1.aac<int>(-1080427285) != 0;
        /// <summary>
        /// This uses the same call and argument as showTotFlow, so both flags start with the same
        /// value.
        /// </summary>
        public static bool showOverFlow = Module1.aac<int>(-1080427285) != 0;

        public DateTime Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }

        public float Depth
        {
            get
            {
                return depth;
            }
            set
            {
                depth = value;
            }
        }

        public float Head
        {
            get
            {
                return head;
            }
            set
            {
                head = value;
            }
        }

        public float Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
            }
        }

        public float LatFlow
        {
            get
            {
                return latFlow;
            }
            set
            {
                latFlow = value;
            }
        }

        public float TotFlow
        {
            get
            {
                return totFlow;
            }
            set
            {
                totFlow = value;
            }
        }

        public float OverFlow
        {
            get
            {
                return overFlow;
            }
            set
            {
                overFlow = value;
            }
        }

        #region C_Poll

        /// <summary>
        /// The getter returns the stored list itself, so a caller's Add or Clear changes this
        /// result.
        /// </summary>
        public List<float> C_Poll
        {
            get
            {
                return cPoll;
            }
            set
            {
                cPoll = value;
            }
        }

        #endregion
    }
}
