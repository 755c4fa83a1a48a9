namespace Lamina
{
    public enum UI_TEMPO { SECONDO, MINUTO, ORA }

    public enum UI_VOLUME { METERCUBO, SECONDA }

    /// <summary>
    /// Impostazioni di calcolo e di disegno; SaveSettings le scrive in XML.
    /// </summary>
    public class Settings
    {
        public int Iterazioni { get; set; } = 100;
        public double Tolleranza { get; set; } = 1e-6;
        public double InitvalF { get; set; }
        public int Decimali { get; set; } = 3;
        public int IterazioniLaminazione { get; set; } = 100;
        public double TolleranzaH { get; set; } = 1e-4;
        public UI_TEMPO UItempo { get; set; }
        public UI_VOLUME UIvolume { get; set; }
        public double GraphSecTimeInterval { get; set; } = 15.0;
        public bool IsQIN_draw { get; set; } = true;
        public bool IsQOUT_draw { get; set; } = true;
        public bool IsQu_draw { get; set; } = true;
        public bool IsEtichette_draw { get; set; } = true;
        public bool IsH_draw { get; set; }
        public bool IsW_draw { get; set; }
    }
}
