namespace OOhy
{
    class LinCh : AD_Model
    {
        private double tcLinCh;
        public double TcLinCh { get => tcLinCh; set => tcLinCh = value; }

        /// <summary>
        /// Applica il modello del canale lineare e determina l'IUH.
        /// </summary>
        public void determineIuh()
        {
            // g rises linearly as t/TcLinCh and is capped at 1, so each UH step is at most
            // 1/TcLinCh. Example: TcLinCh 1800 s with DeltaT 10 gives g = 1/3, 2/3, 1.
            double dt = DeltaT * 60;
            double value = 0;
            int i = 0;
            gFunc.Add(0);
            do
            {
                i++;
                value = i * dt / tcLinCh;
                if (value <= 1)
                {
                    gFunc.Add(value);
                }
                else if (gFunc[gFunc.Count - 1] < 1)
                {
                    gFunc.Add(1);
                }
            } while (value <= 1);
            UH.Add(0);
            for (int j = 0; j < gFunc.Count; j++)
            {
                if (j != (gFunc.Count - 1))
                {
                    double value1 = (gFunc[j + 1] - gFunc[j]) / (60 * DeltaT);
                    UH.Add(value1);
                }
            }
            // Trailing zero closes the response.
            UH.Add(0);
        }
    }
}
