/*
 * Runs an interactive section-extraction command. A native library selects a path and loads its
 * sections from a layer. The sections are shown in a dialog together with the drawing's layers,
 * and on OK the edited settings and per-section flags are sent back to the native side, which then
 * extracts the sections. Settings persist between runs in a Calcsezpnt.set text file under the CD
 * path and in a CDMAXDIFFARCO symbol. The native calls depend on order: select, load, read count
 * and data, set settings and flags, extract, then LiberaTracciato.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Quatania.CDFoundationMix;
using Quatania.CDTranslatorMgd;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;

namespace Quatania.CDPlSez
{
	/// <summary>
	/// Does all of its work from the constructor, which returns only after the dialog closes.
	/// </summary>
	public class CdCalcSez
	{
		/// <summary>
		/// Fills tracName, which calcSez sizes to 256 characters; calcSez treats a return of 0 as
		/// "nothing selected" and stops.
		/// </summary>
		[DllImport("cd_pd_2.arx", EntryPoint = "CDCalcSez_SelezionaTracciato", CharSet = CharSet.Unicode)]
		public static extern int SelezionaTracciato([In, Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder tracName, int mode);
		[DllImport("cd_pd_2.arx", EntryPoint = "CDCalcSez_CaricaSezioni", CharSet = CharSet.Unicode)]
		public static extern int CaricaSezioni([MarshalAs(UnmanagedType.LPWStr)] String layer);
		[DllImport("cd_pd_2.arx", EntryPoint = "CDCalcSez_LiberaTracciato", CharSet = CharSet.Unicode)]
		public static extern void LiberaTracciato();
		[DllImport("cd_pd_2.arx", EntryPoint = "CDCalcSez_SetImpostazioni", CharSet = CharSet.Unicode)]
		public static extern int SetImpostazioni(CalcSezSettings settings);
		/// <summary>
		/// Reads the name and progressive value of section index, for 0 up to GetSezCount() - 1,
		/// into the supplied buffer and ref double.
		/// </summary>
		[DllImport("cd_pd_2.arx", EntryPoint = "CDCalcSez_GetDatiSez", CharSet = CharSet.Unicode)]
		public static extern void GetDatiSez(int index, [In, Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder nome, [In, Out, MarshalAs(UnmanagedType.R8)] ref double prog);
		[DllImport("cd_pd_2.arx", EntryPoint = "CDCalcSez_GetSezCount")]
		public static extern int GetSezCount();
		/// <summary>
		/// flagSN is 1 or 0, as built from SezData.Flag in calcSez.
		/// </summary>
		[DllImport("cd_pd_2.arx", EntryPoint = "CDCalcSez_SetDatiSez")]
		public static extern void SetSezData(int index, int flagSN);
		[DllImport("cd_pd_2.arx", EntryPoint = "CDCalcSez_EstraiSezioni")]
		public static extern int EstraiSezioni();
		/// <summary>
		/// Public wrappers so other code can fill layer lists without building a CdCalcSez.
		/// </summary>
		public static void GetLayerSezioni(String nomeTr, ref List<String> layerSezioni)
		{
			getLayersSezioni(nomeTr, ref layerSezioni);
        }
		public static void GetNoXrifLayers(ref List<String> layers)
        {
			getAllNoXrefLayers(ref layers);
		}
		/// <summary>
		/// Construction runs the whole command, including the modal dialog and any extraction.
		/// </summary>
		public CdCalcSez(IDizionarioMgd _diz, int _mode)
		{
			diz = _diz;
			mode = _mode;
			igu = CADFactory.GetGeneralUtils();
			calcSez();
		}
		//*** metodi
		private void calcSez()
		{
			// Kept as the arc deviation unless the CDMAXDIFFARCO symbol exists.
			double ScosMax = 0.01;
			LeggiImpostazioni(ref ScosMax);
			String nomeTrac = "";
			StringBuilder trac = new StringBuilder(256);
			// The document stays locked while the native code selects, loads and reads, and is
			// unlocked before the dialog; each early return unlocks first.
			igu.LockCurDoc(true);
			int retcode = SelezionaTracciato(trac, mode);
			nomeTrac = trac.ToString();
			if (retcode == 0)
			{
				igu.LockCurDoc(false);
				return;
			}
			String layerSez = CDUtilsMgd.getDefaultSettings("LAYER", "SEZIONI", CADFactory.GetGeneralUtils().GetCDPath());
			retcode = CaricaSezioni(layerSez);
			if (retcode == 0)
			{
				igu.LockCurDoc(false);
				LiberaTracciato();
				return;
			}
			int numSez = GetSezCount();
			for (int i = 0; i < numSez; i++)
			{
				StringBuilder nome = new StringBuilder(256);
				double val = 0; ;
				GetDatiSez(i, nome, ref val);
				SezData data = new SezData();
				// Every section starts enabled; the form gets the same list and may clear Flag on
				// any of them.
				data.Nome = nome.ToString();data.Progressiva = val;data.Flag = true;
				sezioni.Add(data);
			}
			igu.LockCurDoc(false);
			//** layers
			List<String> layers = new List<string>();
			getAllNoXrefLayers(ref layers);
			List<String> layers2 = new List<string>();
			getLayersSezioni(nomeTrac, ref layers2);
			// The default section layer is always offered first, e.g. found [A, B] with default S
			// becomes [S, A, B]; if S was already found its position is kept.
			if (!layers2.Contains(layerSez))
			{
				layers2.Insert(0, layerSez);
			}
			CdCalcSezForm frm = new CdCalcSezForm(diz, sezioni, layers, layers2);
			frm.ActType = mode;
			frm.csset = settings;
			frm.NomeTrac = nomeTrac;
			frm.ScosMax = ScosMax;
			frm.Init();
			if (frm.ShowDialog() == DialogResult.OK)
			{
				ScosMax = frm.ScosMax;
				settings = frm.csset;
				retcode = SetImpostazioni(settings);
				for (int i = 0; i < sezioni.Count; i++)
				{
					// Index i matches the native index because sezioni was filled in the same
					// order by GetDatiSez.
					int flag = 0;
					if (sezioni[i].Flag == true)
						flag = 1;
					SetSezData(i, flag);
				}
				// Extraction runs under a document lock, like the earlier native reads.
				igu.LockCurDoc(true);
				retcode = EstraiSezioni();
				igu.LockCurDoc(false);
				// Settings are saved only on OK; Cancel leaves the file and the symbol unchanged.
				ScriviImpostazioni(ScosMax);
			}
			// Runs after both OK and Cancel, so the selected path is released on every path that
			// got this far.
			LiberaTracciato();
		}
		//*** metodi statici
		//*** riempe parametro layers con tutti i layer che non sono di xrif
		private static void getAllNoXrefLayers(ref List<String> layers)
		{
			// Clears the list, so a reused list does not keep old names.
			layers.Clear();
			ITableUtilsMgd tbl = CADFactory.GetTableUtils();
			CADDatoArrayMgd names = new CADDatoArrayMgd();
			tbl.FindLayerNamesByNamePrefix("", names);
			foreach (CADDatoArrayMgd.CADDato layer in names)
			{
				//xrif layers
				if (layer.GetStringa().Contains("|"))
				{
					continue;
				}
				ILayerIDMgd id = null;
				tbl.FindLayerByName(out id, layer.GetStringa());
				CADDatoArrayMgd dati = new CADDatoArrayMgd();
				// Asks the layer for field 10207 and keeps the layer unless that value is the
				// integer 1.
				dati.Add(10207);
				id.GetDato(dati);
				if (dati[0].GetIntero() != 1)
					layers.Add(layer.GetStringa());
			}
			layers.Sort();
		}
		//*** riempe parametro laysez
		private static void getLayersSezioni(String nomeTr, ref List<String> laysez)
		{
			laysez.Clear();
			IEntityUtilsMgd entutl = CADFactory.GetEntityUtils();
			CADDatoArrayMgd filtro = new CADDatoArrayMgd();
			// Matches LINE entities that carry this application's extended data; if the selection
			// returns no entities, the list stays empty.
			filtro.Add(1001, "CD-CIVIL_DESIGN-CD-PD");
			filtro.Add(5020, "LINE");
			CADDatoArrayMgd entities = new CADDatoArrayMgd();
			int n = entutl.SSGetEntity(entities, "_X", null, null, filtro);
			if (n <= 0) return;
			foreach (CADDatoArrayMgd.CADDato dato in entities)
			{
				IEntityIDMgd id = dato.GetEntityID();
				String nlay = "";
				id.GetLayer(ref nlay);
				// Layers containing '|' and layers already listed are skipped before the extended
				// data is read, so each layer appears once, in first-found order.
				if (nlay.Contains("|"))
					continue;
				if (laysez.Contains(nlay))
					continue;
				CADDatoArrayMgd dati = new CADDatoArrayMgd();
				id.GetXData("CD-CIVIL_DESIGN-CD-PD", dati);
				if (dati.GetCount() <= 0) continue;
				// Extended data item 1 must be the integer 200, and item 2 must equal nomeTr
				// exactly (case-sensitive).
				if (dati[1].GetIntero() != 200)
					continue;
				if (dati[2].GetStringa() != nomeTr)
					continue;
				laysez.Add(nlay);
			}
		}
		//*** metodi privati
		private void LeggiImpostazioni(ref double scostamentoArco)
		{
			// Defaults are set first and are kept for any value that the file or the symbols do
			// not supply.
			settings.laymod = "";
			settings.l_mod = 1;
			settings.tipo_mod = 1;
			settings.eliminaz_punti = 1;
			settings.sezsu_cart = 1;
			settings.sezsu_mod = 0;
			settings.vista_sez = 1;
			settings.cartiglio = "";
			settings.path_cart = "";
			settings.qrif = 0;
			settings.qrfissa = 0;
			settings.ndecqrif = 2;
			settings.fatt_est = 2;
			settings.dist_media_punti = 0.5;
			settings.int_disponibile1 = 0;
			settings.int_disponibile2 = 0;
			settings.toll_pnt_allineati = 0.001;
			settings.reale_disponibile2 = 0;
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			// CDDISQR sets cddisqr, with a default of 20; a valid settings file overrides it.
			CADFactory.GetGeneralUtils().GetSym("CDDISQR", dati);
			if (dati.GetCount() > 0)
			{
				settings.cddisqr = dati[0].GetDouble();
			}
			else
            {
				settings.cddisqr = 20;
            }
			dati = new CADDatoArrayMgd();
			CADFactory.GetGeneralUtils().GetSym("CDMAXDIFFARCO", dati);
			if (dati.GetCount() > 0)
			{
				scostamentoArco = dati[0].GetDouble();
			}
			System.Globalization.CultureInfo myCultureFo = System.Globalization.CultureInfo.InvariantCulture;
			String setPath = CADFactory.GetGeneralUtils().GetCDPath() + "Calcsezpnt.set";
			StreamReader str = File.Exists(setPath) ? new StreamReader(setPath) : null;
			if (str != null)
			{
				String str_in = str.ReadToEnd();
				str.Close();
				String[] delimiters = { "\r\n" };
				String[] results = str_in.Split(delimiters, StringSplitOptions.None);
				if (results.Length >= 14)
				{
					String[] fields = results[0].Split(new string[] { "," }, StringSplitOptions.None);
					settings.l_mod = Convert.ToInt32(fields[0]);
					settings.tipo_mod = Convert.ToInt32(fields[1]);
					settings.eliminaz_punti = Convert.ToInt32(fields[2]);
					settings.sezsu_cart = Convert.ToInt32(fields[3]);
					settings.sezsu_mod = Convert.ToInt32(fields[4]);
					settings.vista_sez = Convert.ToInt32(fields[5]);
					if (results[1].Length >= 3)
					{
						// Bracketed values lose their first and last characters, e.g. "<SEZ>"
						// gives "SEZ"; a line shorter than 3 characters, such as "<>", keeps the
						// previous value.
						settings.cartiglio = results[1].Substring(1, results[1].Length - 2);
					}
					settings.qrif = Convert.ToInt32(results[2]);
					// Doubles are parsed with the invariant culture to match how
					// ScriviImpostazioni writes them; integers use Convert's default culture.
					settings.qrfissa = Convert.ToDouble(results[3], myCultureFo);
					settings.cddisqr = Convert.ToDouble(results[4], myCultureFo);
					if (results[5].Length >= 3)
					{
						settings.layer_sez = results[5].Substring(1, results[5].Length - 2);
					}
					if (results[6].Length >= 3)
					{
						settings.laymod = results[6].Substring(1, results[6].Length - 2);
					}
					settings.ndecqrif = Convert.ToInt32(results[7]);
					settings.fatt_est = Convert.ToDouble(results[8], myCultureFo);
					settings.dist_media_punti = Convert.ToDouble(results[9], myCultureFo);
					settings.int_disponibile1 = Convert.ToInt32(results[10]);
					settings.int_disponibile2 = Convert.ToInt32(results[11]);
					settings.toll_pnt_allineati = Convert.ToDouble(results[12], myCultureFo);
					settings.reale_disponibile2 = Convert.ToDouble(results[13], myCultureFo);
				}
			}
			//*** forzatura per default
			if (settings.cartiglio.Length == 0)
			{
				String path_cart = CDUtilsMgd.getDefaultSettings("PATH", "CARTIGLI", CADFactory.GetGeneralUtils().GetCDPath());
				settings.cartiglio = CADFactory.GetGeneralUtils().GetCDPath() + path_cart;
			}
		}
		private void ScriviImpostazioni(double scostamentoArco)
		{
			// Overwrites the file with the same 14-line layout that LeggiImpostazioni reads;
			// path_cart is not written.
			String firstPath = CADFactory.GetGeneralUtils().GetCDPath() + "Calcsezpnt.set";
			System.Globalization.CultureInfo myCultureFo = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture;
			StreamWriter str = new StreamWriter(firstPath);
			if (str != null)
			{
				// The trailing comma is tolerated by the reader, which uses only fields 0 to 5.
				str.WriteLine(String.Format("{0:d},{1:d},{2:D},{3:d},{4:D},{5:d},", settings.l_mod, settings.tipo_mod, settings.eliminaz_punti, settings.sezsu_cart, settings.sezsu_mod, settings.vista_sez));
				str.WriteLine("<" + settings.cartiglio + ">");
				str.WriteLine(settings.qrif.ToString());
				str.WriteLine(settings.qrfissa.ToString(myCultureFo));
				str.WriteLine(settings.cddisqr.ToString(myCultureFo));
				str.WriteLine("<" + settings.layer_sez + ">");
				str.WriteLine("<" + settings.laymod + ">");
				str.WriteLine(settings.ndecqrif.ToString());
				str.WriteLine(settings.fatt_est.ToString(myCultureFo));
				str.WriteLine(settings.dist_media_punti.ToString(myCultureFo));
				str.WriteLine(settings.int_disponibile1.ToString());
				str.WriteLine(settings.int_disponibile2.ToString());
				str.WriteLine(settings.toll_pnt_allineati.ToString(myCultureFo));
				str.WriteLine(settings.reale_disponibile2.ToString(myCultureFo));
				str.Close();
			}
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			// Stored under group code 5001 so that the next run's LeggiImpostazioni reads it back
			// from the symbol.
			dati.Add(5001, scostamentoArco);
			CADFactory.GetGeneralUtils().PutSym("CDMAXDIFFARCO", dati);
		}
		//*** dati
		List<SezData> sezioni = new List<SezData>();
		/// <summary>
		/// Passed through unchanged to CdCalcSezForm.
		/// </summary>
		private IDizionarioMgd diz;
		private IGeneralUtilsMgd igu;
		/// <summary>
		/// Filled by LeggiImpostazioni, replaced by the form's copy on OK, then sent to
		/// SetImpostazioni and written by ScriviImpostazioni.
		/// </summary>
		private CalcSezSettings settings;
		/// <summary>
		/// Passed to SelezionaTracciato and set as the form's ActType.
		/// </summary>
		private int mode;
    }
	//********************** parametri
	public class SezData
    {
		/// <summary>
		/// One row per native section, at the same index; Flag decides whether SetSezData sends 1
		/// or 0.
		/// </summary>
		public double Progressiva { get; set; } = 0;
		public String Nome { get; set; } = "";
		public bool Flag { get; set; } = true;
	}
}
