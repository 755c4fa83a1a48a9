using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDFoundationMix;
using Quatania.CDLabels;

namespace Quatania.CDLabelsAPP
{
	/// <summary>
	/// The label editor's entry, as its constructor implies: on the active object, an alignment
	/// (ambienteAttivo 1, ICDLabels.GERARCHIA_TRACCIATI, what cdlabel passes) or a profile title
	/// block (2, ICDLabels.ALBERO_PROGETTO, taken from the title block), with the styles in use and
	/// their factory.
	/// </summary>
	public static class CDLabelsCommand
	{
		public static void Start(int ambienteAttivo)
		{
			if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
			{
				return;
			}
			CDLabelsApp_Form f = Crea(ambienteAttivo);
			if (f != null)
			{
				f.ShowDialog();
			}
			CDLabelsUtils.liberaRisorse();
		}

		/// <summary>The editor, or null when its labels cannot be loaded (the constructor then stops before its controls).</summary>
		public static CDLabelsApp_Form Crea(int ambienteAttivo)
		{
			IGeneralUtilsMgd gu = CADFactory.GetGeneralUtils();
			IEntityIDMgd idTracciato = gu.GetOggettoAttivo();
			IGestioneOggettoMgd cartiglio = CDEngineeringFactory.allocaICDObject(idTracciato, ICDObjectMgd.CdInterfaceTypes.CDIT_CARTIGLIO) as IGestioneOggettoMgd;
			// The active object gives the mode: on a profile title block (type 3) the profile's labels, whatever cdlabel passes.
			if (cartiglio?.getTipoCartiglio() == 3)
				ambienteAttivo = ICDLabels.ALBERO_PROGETTO;
			if (ambienteAttivo != ICDLabels.GERARCHIA_TRACCIATI)
				idTracciato = cartiglio?.getTracciatoAssociato()?.getEntityID();
			ICDLabels_Observable stili = (ICDLabels_Observable)CDLabelsFactory.allocaICDObject(CdInterfaceTypesCDLABELS.CDIT_STILI);
			CDLabelsFactory factory = new CDLabelsFactory();
			CDLabelsApp_Form f = new CDLabelsApp_Form(ref stili, ref factory, "CDLabels", ambienteAttivo, gu.GetCDPath(), ref idTracciato);
			if (f.Controls.Count == 0)
			{
				f.Dispose();
				return null;
			}
			return f;
		}
	}
}
