namespace Lamina
{
    /* <summary>
     * classe contenente i parametri caratteristici di un battente 
     * utilizzato come strumento di scarico del serbatoio
     * </summary
     */
    public class Battente
    {
        /// <summary>
        /// Discharge coefficient, which multiplies the cross-section area in the orifice discharge
        /// law.
        /// </summary>
        private double mu;
      
        public double DischargeCoefficient
        {
            get { return mu; }
            set { mu = value; }
        }

        /// <summary>
        /// Orifice cross-section area; the outflow scales linearly with it.
        /// </summary>
        private double area;

        public double CrossSectionArea
        {
            get { return area; }
            set { area = value; }
        }
    }

    /* <summary>
     * classe contenente i parametri caratteristici di uno stramazzo
     * utilizzato come strumento di scarico del serbatoio
     * </summary
     */
    public class Stramazzo
    {

        /// <summary>
        /// Discharge coefficient, which multiplies the crest length in the weir discharge law.
        /// </summary>
        private double mu;
       
        public double DischargeCoefficient
        {
            get { return mu; }
            set { mu = value; }
        }

        /// <summary>
        /// Weir crest length; the outflow scales linearly with it.
        /// </summary>
        private double lunghezza;

        public double Length
        {
            get { return lunghezza; }
            set { lunghezza = value; }
        }

    }
}
