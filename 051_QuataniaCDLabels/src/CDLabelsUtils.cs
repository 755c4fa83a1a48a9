using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDGeometryMix;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDLabels
{
	public static class CDLabelsUtils
	{
		/// <summary>The styles in use (the last made).</summary>
		internal static ICDLabels_Observable stili;
		/// <summary>The grid's paste state (ICDLabels.COLLALAST_KEY while a plain cell edit is under way).</summary>
		internal static int incollaInCorso = ICDLabels.COLLALAST_VALUE;

		public static int getTipoIstanziabileEtichette(int ambienteAttivo) =>
			ambienteAttivo == ICDLabels.GERARCHIA_TRACCIATI ? CdInterfaceTypesCDLABELS.CDIT_ETICHETTA_TRACCIATO : CdInterfaceTypesCDLABELS.CDIT_ETICHETTA_PROFILO;

		public static void setIncollaInCorsoInEtichette(int stato) => incollaInCorso = stato;

		/// <summary>The styles in use are let go.</summary>
		public static void liberaRisorse() => stili?.liberaPtr();

		/// <summary>A path of the support folder (relative to it unless rooted).</summary>
		internal static string Risolvi(string file) =>
			Path.IsPathRooted(file) ? file : Path.Combine(CADFactory.GetGeneralUtils().GetCDPath(), file.Replace('\\', Path.DirectorySeparatorChar));

		/// <summary>The name of the alignment of a title block (or the alignment given).</summary>
		internal static string NomeTracciato(IGestioneOggettoMgd cartiglio, ITracciato tracciato)
		{
			DatoMgd d = new DatoMgd();
			(tracciato ?? cartiglio?.getTracciatoAssociato())?.getDato(22400, d);
			return d.stringa ?? "";
		}

		/// <summary>
		/// The labels drawn for the title block (ALBERO_PROGETTO) or the alignment: the pieces
		/// tagged CD-LABELS of its alignment, gathered by label, each made an observer of the
		/// styles in use. esito 0 when the title block or its alignment cannot be loaded.
		/// </summary>
		public static IList<ICDEtichetta> getEtichette(IGestioneOggettoMgd cartiglio, int ambienteAttivo, IEntityIDMgd idTracciato, out int esito)
		{
			List<ICDEtichetta> etichette = new List<ICDEtichetta>();
			esito = 0;
			ITracciato tracciato = ambienteAttivo == ICDLabels.GERARCHIA_TRACCIATI ? CDEngineeringFactory.allocaICDObject(idTracciato, ICDObjectMgd.CdInterfaceTypes.CDENTITY) as ITracciato : cartiglio?.getTracciatoAssociato();
			if (cartiglio == null || !cartiglio.isValido() || tracciato == null)
				return etichette;
			esito = 1;
			string nome = NomeTracciato(null, tracciato);
			int tipo = getTipoIstanziabileEtichette(ambienteAttivo);
			CADDatoArrayMgd filtro = new CADDatoArrayMgd(), trovate = new CADDatoArrayMgd();
			filtro.Add(1001, Etichetta.APP);
			CADFactory.GetEntityUtils().SSGetEntity(trovate, "_X", null, null, filtro);
			var pezzi = trovate.Select(d => d.GetEntityID()).Where(id => id != null && id.IsValid())
				.Select(id => (id, x: LeggiXData(id))).Where(p => p.x.Count >= 13 && p.x[0].GetIntero() == tipo && p.x[1].GetStringa() == nome);
			foreach (var g in pezzi.GroupBy(p => p.x[2].GetStringa()))
			{
				Etichetta e = Etichetta.DaXData(g.First().x, g.Select(p => p.id).ToList(), cartiglio, tracciato);
				stili?.registerObserver(e);
				etichette.Add(e);
			}
			return etichette;
		}

		private static List<CADDato> LeggiXData(IEntityIDMgd id)
		{
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			id.GetXData(Etichetta.APP, dati);
			return dati.Skip(1).Cast<CADDato>().ToList();
		}

		/// <summary>1 when the polyline can be a profile: two vertices at least, stations (x) growing.</summary>
		public static int verificaPolilineaProfilo(IPolilinea polilinea)
		{
			List<Point3DMgd> v = Vertici(polilinea);
			return v.Count > 1 && v.Zip(v.Skip(1), (a, b) => b.x > a.x).All(x => x) ? 1 : 0;
		}

		private static List<Point3DMgd> Vertici(IPolilinea polilinea)
		{
			List<Point3DMgd> v = new List<Point3DMgd>();
			if (polilinea == null || !polilinea.isValido())
				return v;
			foreach (IGroupMember m in polilinea.getVertexGroup())
			{
				DatoMgd d = new DatoMgd();
				m.getDato((int)IPolilineaMgd.CdPolilineeVertici_Type.V3DP, d);
				v.Add(d.punto);
			}
			return v;
		}

		/// <summary>The y of a profile polyline at x; false outside it.</summary>
		internal static bool YSuX(IPolilinea polilinea, double x, out double y)
		{
			y = 0;
			List<Point3DMgd> v = Vertici(polilinea);
			for (int i = 1; i < v.Count; i++)
				if (x >= v[i - 1].x - 1e-9 && x <= v[i].x + 1e-9)
				{
					y = v[i - 1].y + (v[i].y - v[i - 1].y) * (x - v[i - 1].x) / (v[i].x - v[i - 1].x);
					return true;
				}
			return false;
		}

		/// <summary>The styles of &lt;CD&gt;CDLabels/Styles/*.xml (a file holds one Stile, or several under Stili).</summary>
		internal static GruppoCDLabels caricaStili()
		{
			GruppoCDLabels g = new GruppoCDLabels { Factory = new CDLabelsFactory() };
			g.setTipo(CdInterfaceTypesCDLABELS.CDIT_STILE_ETICHETTA);
			string cartella = Risolvi(Path.Combine("CDLabels", "Styles"));
			if (Directory.Exists(cartella))
				foreach (string file in Directory.GetFiles(cartella, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
				{
					XElement radice = XDocument.Load(file).Root;
					foreach (XElement x in radice.Name == "Stili" ? radice.Elements("Stile") : new[] { radice })
						g.addNew(StileEtichetta.DaXml(x, file));
				}
			return g;
		}

		/// <summary>Writes a style to its file (and takes it as the style's path); 1 done, 0 when it cannot be written.</summary>
		public static int salvaSuFile(ICDObjectMgd stile, string path)
		{
			if (!(stile is StileEtichetta s) || salvaSuFile(new List<ICDObjectMgd> { stile }, path, false) == 0)
				return 0;
			s.valori[(int)datitipo.STILE_PATH] = path;
			return 1;
		}

		/// <summary>Writes the styles to one file (under Stili).</summary>
		public static int salvaSuFile(IList<ICDObjectMgd> stili, string path) => salvaSuFile(stili, path, true);

		private static int salvaSuFile(IList<ICDObjectMgd> stili, string path, bool insieme)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				List<XElement> x = stili.OfType<StileEtichetta>().Select(s => s.Xml()).ToList();
				new XDocument(insieme ? new XElement("Stili", x) : x[0]).Save(path);
				return 1;
			}
			catch (Exception)
			{
				return 0;
			}
		}
	}

	/// <summary>Helpers of the dialogs: the CAD main window while the user picks in the drawing, the grids' columns and rows, error codes.</summary>
	public static class CommonUtils
	{
		[DllImport("user32.dll")]
		private static extern bool EnableWindow(IntPtr HWnd, bool Enabled);
		[DllImport("user32.dll")]
		private static extern IntPtr SetActiveWindow(IntPtr hwnd);

		private static IntPtr FinestraCAD => Process.GetCurrentProcess().MainWindowHandle;

		public static void _EnableMainWindow(bool enable) => EnableWindow(FinestraCAD, enable);

		public static void _SetActiveMainWindow() => SetActiveWindow(FinestraCAD);

		public static bool errorEqualsTO(int errore, int valore) => errore == valore;

		/// <summary>The grid's columns fill its width.</summary>
		public static void espandiColonne_CDGridControl(CDGridControl griglia)
		{
			foreach (DataGridViewColumn c in griglia.DataGridView1.Columns)
				if (c.Visible)
					c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>The rows with a selected cell, in grid order (the new row left out).</summary>
		public static void getSelectedRows(DataGridView griglia, ref List<DataGridViewRow> righe)
		{
			foreach (DataGridViewRow r in griglia.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && (r.Selected || r.Cells.Cast<DataGridViewCell>().Any(c => c.Selected))))
				righe.Add(r);
		}
	}

	/// <summary>The user picks an entity that stands for an object of the project.</summary>
	public static class CDSelector
	{
		/// <summary>
		/// The entity picked (null when cancelled), the picked point in punto, and in oggetto the
		/// title block's profile polyline the entity is, else the object it holds (an alignment...).
		/// </summary>
		public static IEntityIDMgd SelICDObject(int modo, string prompt, Point3DMgd punto, out ICDObjectMgd oggetto, IGestioneOggettoMgd cartiglio)
		{
			oggetto = null;
			if (CADFactory.GetEntityUtils().SelEntity(prompt, out IEntityIDMgd id, out Point3DMgd p) == 0 || id == null)
				return null;
			if (p != null && punto != null)
			{
				punto.x = p.x; punto.y = p.y; punto.z = p.z;
			}
			foreach (IGroupMember m in (System.Collections.IEnumerable)cartiglio?.GetGruppoICPolilinee() ?? new object[0])
			{
				IEntityIDMgd e = null;
				(m.getContenuto() as IPolilinea)?.GetEntityId(ref e);
				if (id.Equals(e))
					oggetto = m.getContenuto();
			}
			oggetto = oggetto ?? CDEngineeringFactory.allocaICDObject(id, ICDObjectMgd.CdInterfaceTypes.CDENTITY);
			return id;
		}
	}

	/// <summary>A dialog's size, kept in &lt;CD&gt;CDLabels/&lt;name&gt;.xml.</summary>
	public class CDLabelsDialogSettings
	{
		public string Nome = "";
		public Size DialogSize;

		public CDLabelsDialogSettings() { }

		public CDLabelsDialogSettings(string nome)
		{
			Nome = nome;
		}

		public string ShortFileName => "CDLabels" + Path.DirectorySeparatorChar + Nome + ".xml";

		public void writeSettings(string cdPath)
		{
			string file = cdPath + ShortFileName;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			using (StreamWriter w = new StreamWriter(file))
				new XmlSerializer(GetType()).Serialize(w, this);
		}
	}
}
