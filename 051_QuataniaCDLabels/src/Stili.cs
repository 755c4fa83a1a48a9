using System.Collections.Generic;
using System.Linq;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace Quatania.CDLabels
{
	/// <summary>
	/// The label styles in use, which the labels observe: 800 the styles' group, 801 a copy of it
	/// to edit; setting a group under 800 puts it in use and tells the observers.
	/// </summary>
	public interface ICDLabels_Observable : ICDObjectMgd
	{
		void registerObserver(ICDObjectMgd osservatore);
		void unRegisterObserver(ICDObjectMgd osservatore);
	}

	/// <summary>A group of the labels' objects that also answers its number of records (GP_COUNT) and marks the styles it holds as its own.</summary>
	internal class GruppoCDLabels : CDGroup, IGroup
	{
		public GruppoCDLabels()
		{
			RecordAdded += (s, e) =>
			{
				if ((e.Record as IGroupMember)?.getContenuto() is StileEtichetta stile)
					stile.Gruppo = this;
			};
		}

		public new int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			if (tipo_dato != CDLabelsKeys.GP_COUNT)
				return base.getDato(tipo_dato, datoMgd);
			datoMgd.tipo = tipo_dato;
			datoMgd.intero = this.Cast<object>().Count();
			return (int)DatoMgd.RES.DATO_OK;
		}

		public new ICDObjectMgd getCopia()
		{
			GruppoCDLabels copia = new GruppoCDLabels { Factory = Factory, Descrizione = Descrizione };
			copia.setTipo(getTipo());
			foreach (IGroupMember m in this)
				copia.addNew(m.getContenuto().getCopia());
			return copia;
		}
	}

	/// <summary>The styles of &lt;CD&gt;CDLabels/Styles/*.xml, in use by the labels (CDLabelsUtils keeps the current ones).</summary>
	public class Stili : ICDLabels_Observable
	{
		private GruppoCDLabels gruppo;
		private readonly List<ICDObjectMgd> osservatori = new List<ICDObjectMgd>();

		public event DatoEventHandler DatoChanged;

		public Stili()
		{
			gruppo = CDLabelsUtils.caricaStili();
			CDLabelsUtils.stili = this;
		}

		internal IEnumerable<StileEtichetta> Elenco => gruppo.Cast<IGroupMember>().Select(m => m.getContenuto()).OfType<StileEtichetta>();

		public int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			if (tipo_dato != 800 && tipo_dato != 801)
				return 0;
			datoMgd.tipo = tipo_dato;
			datoMgd.cdObj = tipo_dato == 800 ? gruppo : gruppo.getCopia();
			return (int)DatoMgd.RES.DATO_OK;
		}

		public int setDato(DatoMgd dato)
		{
			if (dato.tipo != 800 || !(dato.cdObj is GruppoCDLabels nuovo))
				return 0;
			if (nuovo != gruppo)
				gruppo.liberaPtr();
			gruppo = nuovo;
			foreach (Etichetta e in osservatori.OfType<Etichetta>())
				e.aggiornaStile(this);
			DatoChanged?.Invoke(this, new DatoEventArgs(dato));
			return 1;
		}

		public int setDato(DatoMgd dato, int ricalcola_tutto) => setDato(dato);

		public void registerObserver(ICDObjectMgd osservatore)
		{
			if (osservatore == null || osservatori.Contains(osservatore))
				return;
			osservatori.Add(osservatore);
			(osservatore as Etichetta)?.aggiornaStile(this);
		}

		public void unRegisterObserver(ICDObjectMgd osservatore) => osservatori.Remove(osservatore);

		public bool isValido() => true;
		public int isA(int tipo) => tipo == getCDIstanceType() ? 1 : 0;
		public int getCDIstanceType() => CdInterfaceTypesCDLABELS.CDIT_STILI;
		public ICDObjectMgd getCopia() => this;

		public void liberaPtr()
		{
			osservatori.Clear();
			if (CDLabelsUtils.stili == this)
				CDLabelsUtils.stili = null;
		}
	}

	/// <summary>Makes the labels' objects: groups (1700 and CDIT_GRUPPO_ETICHETTE), labels, styles, the styles in use.</summary>
	public class CDLabelsFactory : ICDFactory
	{
		public static ICDObjectMgd allocaICDObject(int tipo)
		{
			switch (tipo)
			{
				case (int)WFoundationFactoryID.Group_CDFactory_NET:
				case CdInterfaceTypesCDLABELS.CDIT_GRUPPO_ETICHETTE:
					return new GruppoCDLabels();
				case CdInterfaceTypesCDLABELS.CDIT_ETICHETTA_PROFILO:
				case CdInterfaceTypesCDLABELS.CDIT_ETICHETTA_TRACCIATO:
					return new Etichetta(tipo);
				case CdInterfaceTypesCDLABELS.CDIT_STILE_ETICHETTA: return new StileEtichetta();
				case CdInterfaceTypesCDLABELS.CDIT_DATI_STILE_ETICHETTA: return new DatiStileEtichetta();
				case CdInterfaceTypesCDLABELS.CDIT_FORMATO_DATO: return new FormatoDato();
				case CdInterfaceTypesCDLABELS.CDIT_STILI: return new Stili();
				default: return null;
			}
		}

		public ICDObjectMgd AllocaICDObject(int tipo) => allocaICDObject(tipo);

		public static void libera(ICDObjectMgd oggetto) => oggetto?.liberaPtr();
	}
}
