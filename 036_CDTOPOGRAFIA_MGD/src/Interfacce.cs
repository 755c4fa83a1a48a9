using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericForms;

namespace CDTOPOGRAFIA_MGD
{
	/// <summary>Every object of the engine: values by code, shown by the grids and property sheets.</summary>
	public interface ITO_Oggetto : ICDObjectMgd, IDatiDictionary { }

	public interface ITO_Rilievo : ITO_Oggetto
	{
		// --- the field book and its tables ---
		IGroup getStazioni();
		IGroup getStazioniGps();
		IGroup getAllineamenti();
		IGroup getPuntiNoti();
		IGroup getPunti();
		IGroup getMisureLivellazione();
		IGroup getLinee();
		IGroup getPoligonali();
		IGroup getContorni();
		IGroup getMessaggi();
		IGroup getRisultatiCalcolo();
		IGroup getPuntiDis();
		IGroup getElencoPunti_PLC();
		IGroup getElencoCodici();
		ITO_Dati_Ambientali_Geodetici getDati_Ambientali_Geodetici();
		ITO_Impostazioni_Disegno getImpostazioni_Disegno();
		ITO_Dati_Generali_Pregeo getDati_Generali_Pregeo();
		ITO_Impostazioni_Generali getImpostazioni_Generali();
		ITO_Parametri_Calcolo getParametri_Calcolo();
		ITO_GenAutoLineeContorni_daCodici getGenAutoDaCodici();
		// --- files ---
		void Inizializza(ITO_Strumenti strumenti);
		int LeggiFileRilievo(string file, ITO_Strumenti strumenti);
		int ScriviFileRilievoLLL(string file, int modo);
		int ScriviFileRilievoXML(string file, int modo);
		int ConvToPregeoInternal(string file = "");
		// --- references and lists ---
		void AggiornaPTR(int tipo, IDatiRecord record);
		void AggiornaPTR_All();
		void PLC_LoadElencoPunti();
		void LoadElencoCodici();
		// --- computation ---
		int C_CALCOLA_RILIEVO(ITO_Strumenti strumenti);
		void C_ACCETTA_CALCOLO(int accetta);
		void C_CalcolaQuotaMedia();
		void C_CalcolaEstMedia();
		void LV_AggiornaLivellazioneLocale(int tipo, IDatiRecord record);
		int LV_CalcolaQuoteDaAssegnate(int modo);
		// --- points ---
		int PNT_AggiungiPunto(ITO_Punto punto, IGroupMember stazione, IGroupMember stazioneGps, IGroupMember allineamento, double hp, double ha,
			double hs, int isStaz, int isStazGps, double lat, double lon, double elev, int tipo = 0);
		int PNT_EliminaPunto(int modo, IGroupMember punto);
		int PNT_AggiornaPunto(int modo, IDatiRecord record);
		int PNT_CambiaStAll(int modo, string nomePunto, IGroup punti, IGroupMember vistoDa, double ha, double hp);
		int PNT_GeneraLibretto(IGroup stazioni, double hp, bool aggiungi = false);
		int PNT_controlloTrasformazioni(int verso);
		void PNT_Trasformazioni_Rototralsazione();
		void PNT_Trasformazioni_ProiezDal();
		void PNT_Trasformazioni_ProiezNel();
		// --- drawing ---
		void DisegnaRilievo();
		int AggiornaLibrettoDaDisegno(int modo);
		// --- edits of the field book ---
		void AssociaCodNotaSim(int tabelle, int ricerca, int aggiornamento, ITO_TabelleGlobali tabelle_globali);
		void RinominaCatastale();
		void OrdinaLibretto(int puntiNoti, int coordinate, int stazioni, int letture, int stazioniGps, int lettureGps, int stazioniInTesta, int pfInTesta);
		void GC_UnisciPuntiConsecutivi_CodUgualeA(int tipo);
		void GC_UnisciPunti_CodUgualeA(int tipo);
		void GC_UnisciPunti_CodUguale(int tipo);
		void GC_UnisciPuntiCod_IF(int tipo);
		void GC_UnisciPuntiPreCod_IF(int tipo, ITO_Strumenti strumenti);
		void GC_UnisciPuntiSufCod_IF(int tipo, ITO_Strumenti strumenti);
		// --- GPS ---
		void GPS_EliminaStGpsVuote();
		void GPS_UnisciStGpsUguali();
		void GPS_Gps_StLett(ITO_StazioneGps stazione, ITO_Strumenti strumenti);
		void GPS_ScambiaVerticeStazione(ITO_StazioneGps stazione, ITO_LetturaGps lettura);
		void GPS_SpostaBaseline(ITO_StazioneGps da, IGroup letture, ITO_StazioneGps a);
		void GPS_AggiungiPunto_Ad_ArchivioGPS(ITO_StazioneGps stazione, ITO_LetturaGps lettura, ITO_TabelleGlobali tabelle);
		void GPS_GeneraLettureDaArchivioGPS(ITO_StazioneGps stazione, ITO_TabelleGlobali tabelle);
		void GPS_GeneraLettureDaPuntiLATLON(ITO_StazioneGps stazione, ITO_TabelleGlobali tabelle);
	}

	public interface ITO_Rilievi : ITO_Oggetto
	{
		IGroup getRilievi();
		int SalvaDizionarioRilievi(string file);
	}

	public interface ITO_Strumenti : ITO_Oggetto
	{
		IGroup getStrumenti();
		int LeggiStrumentiOld();
		int ScriviStrumenti();
	}

	public interface ITO_TabelleGlobali : ITO_Oggetto
	{
		IGroup getListaCodici();
		IGroup getListaGPS();
		IGroup getListaGPS_latlon();
		IGroup getListaTAF();
		int LeggiListaCodici(string file);
		int ScriviListaCodici(string file);
		int LeggiListaGPS();
		int ScriviListaGPS();
		int LeggiTAF(string file);
	}

	public interface ITO_Stazione : ITO_Oggetto
	{
		IGroup getLetture();
		void OrientaLetture(double incremento);
		void AccorpaDR();
		bool isPtrEqual(object altro);
	}

	public interface ITO_StazioneGps : ITO_Oggetto { IGroup getLettureGps(); }

	public interface ITO_Lettura : ITO_Oggetto
	{
		double GetErrore(int tipo);
		void Diff_AzimuthZenit(int azimut);
		void ActivateFalgDR();
	}

	public interface ITO_LetturaGps : ITO_Oggetto { }

	public interface ITO_Allineamento : ITO_Oggetto { IGroup getSquadri(); }

	public interface ITO_Punto : ITO_Oggetto { }

	public interface ITO_Punto_Noto : ITO_Oggetto { }

	public interface ITO_Linea : ITO_Oggetto { IGroup getVertici_linea(); }

	public interface ITO_Contorno : ITO_Oggetto { IGroup getVertici_contorno(); }

	public interface ITO_Poligonale : ITO_Oggetto { IGroup getVertici_poligonale(); }

	public interface ITO_Livellazione : ITO_Oggetto { }

	public interface ITO_Identificativo_Vertice : ITO_Oggetto { }

	public interface ITO_GenAutoLineeContorni_daCodici : ITO_Oggetto { }

	public interface ITO_RecordTAF : ITO_Oggetto { }

	public interface ITO_Parametri_Calcolo : ITO_Oggetto { void setParametriCalcoloSemplificato(int tipo); }

	public interface ITO_Dati_Ambientali_Geodetici : ITO_Oggetto { }

	public interface ITO_Dati_Generali_Pregeo : ITO_Oggetto { }

	public interface ITO_Impostazioni_Disegno : ITO_Oggetto { }

	public interface ITO_Impostazioni_Generali : ITO_Oggetto { }
}
