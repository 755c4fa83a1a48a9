/*
 * Holds one survey in memory: a survey object allocated from a factory, its settings objects,
 * group tables for stations, readings, points, lines and related data, the current station and GPS
 * station, a colour and a file name. The constructors set only rilievo and fileName; every other
 * field keeps its default (null, or Color.Empty for treeColor) until it is assigned from outside.
 */
using System.Drawing;


namespace Quatania.cdrilievo
{
	public class Rilievo
	{
        public string fileName;
		public CDTOPOGRAFIA_MGD.ITO_Rilievo rilievo;
		public CDTOPOGRAFIA_MGD.ITO_Dati_Ambientali_Geodetici datiAmbGeo;
		public CDTOPOGRAFIA_MGD.ITO_Impostazioni_Disegno datiDisegno; 
		public CDTOPOGRAFIA_MGD.ITO_Dati_Generali_Pregeo datiPregeo;
		public CDTOPOGRAFIA_MGD.ITO_Impostazioni_Generali impGen;
		public CDTOPOGRAFIA_MGD.ITO_Parametri_Calcolo parCalc;

        public Quatania.CDFoundationMix.Group.IGroup tableStazioni;
        public Quatania.CDFoundationMix.Group.IGroup tableStazioniGPS;
        public Quatania.CDFoundationMix.Group.IGroup tableLetture;
        public Quatania.CDFoundationMix.Group.IGroup tableLettureGPS;
        public Quatania.CDFoundationMix.Group.IGroup tableAllineamenti;
        public Quatania.CDFoundationMix.Group.IGroup tableSquadri;
		public Quatania.CDFoundationMix.Group.IGroup tablePuntiNoti;
		public Quatania.CDFoundationMix.Group.IGroup tablePunti;
		public Quatania.CDFoundationMix.Group.IGroup tableLivellazioni;
		public Quatania.CDFoundationMix.Group.IGroup tableStrumenti;

		public Quatania.CDFoundationMix.Group.IGroup tableLinee;
		public Quatania.CDFoundationMix.Group.IGroup tablePoligonali;
		public Quatania.CDFoundationMix.Group.IGroup tableContorni;

		public Quatania.CDFoundationMix.Group.IGroup tableLineeDT;
		public Quatania.CDFoundationMix.Group.IGroup tablePoligonaliDT;
		public Quatania.CDFoundationMix.Group.IGroup tableContorniDT;

        public CDTOPOGRAFIA_MGD.ITO_StazioneGps stazioneGPSCorrente;
        public CDTOPOGRAFIA_MGD.ITO_Stazione stazioneCorrente;
        public Color treeColor;
        /// <summary>
        /// Casts the factory to ICDFactory and the allocated object to ITO_Rilievo; either cast
        /// throws InvalidCastException if the types do not match.
        /// </summary>
        public Rilievo(CDTOPOGRAFIA_MGD.CDRilievoFactory rilievoFactory)
		{
			rilievo = (CDTOPOGRAFIA_MGD.ITO_Rilievo)((Quatania.CDFoundationMix.ICDFactory)rilievoFactory).AllocaICDObject(CDTOPOGRAFIA_MGD.CD_CLASS_MGD.CD_CLS_RILIEVO);
			fileName = "";
		}

		/// <summary>
		/// Leaves rilievo null, so isElaborato must not be called until rilievo has been assigned.
		/// </summary>
		public Rilievo()
		{
			fileName = "";
		}

		/// <summary>
		/// Reads entry 25118 of the general settings into a fresh DatoMgd and returns true only
		/// when its string is exactly "OK"; the comparison is case-sensitive, so "ok" gives false.
		/// </summary>
		public bool isElaborato()
		{
			Quatania.GenericDatoMgd.DatoMgd dato = new Quatania.GenericDatoMgd.DatoMgd();
			((Quatania.CDFoundationMix.ICDObjectMgd)this.rilievo.getImpostazioni_Generali()).getDato(25118,dato);
			if(dato.stringa == "OK")
				return true;
			else
				return false;
		}
	}
}
