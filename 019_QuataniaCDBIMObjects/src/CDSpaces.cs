using System;
using System.Collections.Generic;
using System.Linq;

namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// Longitudinal spaces of a road or railway facility (IFC 4.3 facility part types): the
    /// predefined types and, in the same order, their Italian type and description.
    /// </summary>
    public partial class CDLongitudinalSpace
    {
        public static string GlobalType { get; } = "LONGITUDINAL";
        private static readonly string[,] road =
        {
            { "SEGMENT", "SEGMENTO", "Tratto di strada" }, { "JUNCTION", "INCROCIO", "Incrocio o svincolo" },
            { "LEVELCROSSING", "PASSAGGIO A LIVELLO", "Attraversamento a raso" }, { "TERMINAL", "TERMINALE", "Fine tratta" },
            { "INTERSECTION", "INTERSEZIONE", "Intersezione a raso" }, { "ROUNDABOUT", "ROTATORIA", "Rotatoria" },
            { "TOLLPLAZA", "CASELLO", "Barriera di pedaggio" }, { "BUS_STOP", "FERMATA BUS", "Fermata dei mezzi pubblici" },
            { "LAYBY", "PIAZZOLA", "Piazzola di sosta" }, { "PARKINGBAY", "PARCHEGGIO", "Area di parcheggio" },
            { "PASSINGBAY", "SLARGO", "Slargo di scambio" }, { "RAILWAYCROSSING", "PASSAGGIO A LIVELLO FERROVIARIO", "Incrocio con la ferrovia" },
            { "PEDESTRIAN_CROSSING", "ATTRAVERSAMENTO PEDONALE", "Attraversamento pedonale" }, { "BICYCLECROSSING", "ATTRAVERSAMENTO CICLABILE", "Attraversamento ciclabile" },
        };
        private static readonly string[,] rail =
        {
            { "SEGMENT", "SEGMENTO", "Tratto di linea" }, { "JUNCTION", "BIVIO", "Diramazione" },
            { "LEVELCROSSING", "PASSAGGIO A LIVELLO", "Attraversamento a raso" }, { "TERMINAL", "TERMINALE", "Stazione di testa" },
            { "PLAINTRACK", "BINARIO CORRENTE", "Binario di linea" }, { "DILATIONTRACK", "GIUNTO DI DILATAZIONE", "Tratto con apparecchi di dilatazione" },
            { "TURNOUTTRACK", "DEVIATOIO", "Tratto con scambi" },
        };

        public static List<string> GetRoadSpaceTypes() => Column(road, 0);
        public static List<string> GetRailSpaceTypes() => Column(rail, 0);
        public static Tuple<string, string> GetItaRoadSpaceType(int idx) => Tuple.Create(road[idx, 1], road[idx, 2]);
        public static Tuple<string, string> GetItaRailSpaceType(int idx) => Tuple.Create(rail[idx, 1], rail[idx, 2]);

        internal static List<string> Column(string[,] t, int c) => Enumerable.Range(0, t.GetLength(0)).Select(i => t[i, c]).ToList();
    }

    /// <summary>
    /// Lateral spaces (across the alignment) of a road or railway facility.
    /// </summary>
    public static class CDLateralSpaces
    {
        public static string GlobalType { get; } = "LATERAL";
        private static readonly string[,] road =
        {
            { "CARRIAGEWAY", "CARREGGIATA", "Parte della strada per i veicoli" }, { "TRAFFICLANE", "CORSIA", "Corsia di marcia" },
            { "SHOULDER", "BANCHINA", "Banchina" }, { "HARDSHOULDER", "CORSIA DI EMERGENZA", "Banchina pavimentata" },
            { "SOFTSHOULDER", "BANCHINA NON PAVIMENTATA", "Banchina in terra" }, { "SIDEWALK", "MARCIAPIEDE", "Marciapiede" },
            { "CENTRALRESERVE", "SPARTITRAFFICO", "Spartitraffico centrale" }, { "ROADSIDE", "MARGINE", "Margine della strada" },
            { "ROADSIDEPART", "PARTE DEL MARGINE", "Parte del margine" }, { "TRAFFICISLAND", "ISOLA DI TRAFFICO", "Isola di traffico" },
            { "CENTRALISLAND", "ISOLA CENTRALE", "Isola centrale" }, { "REFUGEISLAND", "SALVAGENTE", "Isola salvagente" },
        };
        private static readonly string[,] rail =
        {
            { "TRACK", "BINARIO", "Binario" }, { "LINESIDE", "AREA LATERALE", "Area a lato del binario" },
            { "LINESIDEPART", "PARTE DELL'AREA LATERALE", "Parte dell'area a lato del binario" }, { "ABOVETRACK", "SOPRA IL BINARIO", "Spazio sopra il binario" },
        };

        public static List<string> GetRoadSpaceTypes() => CDLongitudinalSpace.Column(road, 0);
        public static List<string> GetRailSpaceTypes() => CDLongitudinalSpace.Column(rail, 0);
        public static Tuple<string, string> GetItaRoadSpaceType(int idx) => Tuple.Create(road[idx, 1], road[idx, 2]);
        public static Tuple<string, string> GetItaRailSpaceType(int idx) => Tuple.Create(rail[idx, 1], rail[idx, 2]);
    }

    /// <summary>
    /// Vertical spaces (layers from the ground up) of a road or railway facility.
    /// </summary>
    public static class CDVerticalSpaces
    {
        public static string GlobalType { get; } = "VERTICAL";
        private static readonly string[,] road =
        {
            { "SUBSTRUCTURE", "SOTTOSTRUTTURA", "Parte sotto la pavimentazione" }, { "SUPERSTRUCTURE", "SOVRASTRUTTURA", "Pavimentazione" },
            { "ABOVEGROUND", "FUORI TERRA", "Parte sopra il terreno" }, { "BELOWGROUND", "INTERRATO", "Parte sotto il terreno" },
            { "ROADWAYPLATEAU", "PIANO STRADALE", "Piano della sede stradale" },
        };
        private static readonly string[,] rail =
        {
            { "SUBSTRUCTURE", "SOTTOSTRUTTURA", "Corpo del rilevato" }, { "SUPERSTRUCTURE", "SOVRASTRUTTURA", "Armamento" },
            { "ABOVEGROUND", "FUORI TERRA", "Parte sopra il terreno" }, { "BELOWGROUND", "INTERRATO", "Parte sotto il terreno" },
            { "TRACKSTRUCTURE", "STRUTTURA DEL BINARIO", "Rotaie, traverse e massicciata" }, { "TRACKSTRUCTUREPART", "PARTE DELLA STRUTTURA DEL BINARIO", "Parte dell'armamento" },
        };

        public static List<string> GetRoadSpaceTypes() => CDLongitudinalSpace.Column(road, 0);
        public static List<string> GetRailSpaceTypes() => CDLongitudinalSpace.Column(rail, 0);
        public static Tuple<string, string> GetItaRoadSpaceType(int idx) => Tuple.Create(road[idx, 1], road[idx, 2]);
        public static Tuple<string, string> GetItaRailSpaceType(int idx) => Tuple.Create(rail[idx, 1], rail[idx, 2]);
    }
}
