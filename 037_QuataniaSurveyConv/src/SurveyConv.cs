using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.SurveyConv
{
	/// <summary>Which programs a format serves. The survey dialog's import and export name the same member two ways.</summary>
	public enum Compatibility
	{
		Drilievo = 1,
		DESKTOP_APPLICATION = Drilievo
	}

	public static class SurveyFormat
	{
		public enum FormatCode { LL2 = 0, TEXT, TXT, TXT2, PREGEO, PREGEO3N_F, W3D_IMPORT }
	}

	/// <summary>A format of the Transfer folder: name, file extension(s), code, and whether it has settings.</summary>
	public class FormatData
	{
		public string Format = "";
		public string Extension = "";
		public SurveyFormat.FormatCode? Code;
		public bool HasSettings;
		public bool Input = true, Output = true;
	}

	/// <summary>
	/// The formats of &lt;Transfer&gt;\Formati.set: one a line, "code|name|extensions|I/O/IO|settings (0/1)",
	/// code as in SurveyFormat.FormatCode.
	/// </summary>
	public static class ConversionUtility
	{
		public static List<FormatData> GetInputFormats(string transferDir, Compatibility compatibility) => Formati(transferDir)?.Where(f => f.Input).ToList();

		public static List<FormatData> GetOutputFormats(string transferDir, Compatibility compatibility) => Formati(transferDir)?.Where(f => f.Output).ToList();

		static List<FormatData> Formati(string dir)
		{
			string file = Path.Combine(dir ?? "", "Formati.set");
			if (!File.Exists(file))
				return null;
			var l = new List<FormatData>();
			foreach (string riga in File.ReadAllLines(file).Where(r => r.Trim() != "" && !r.StartsWith("#")))
			{
				string[] c = riga.Split('|');
				if (c.Length < 3 || !Enum.TryParse(c[0].Trim(), out SurveyFormat.FormatCode code))
					continue;
				string io = c.Length > 3 ? c[3].Trim().ToUpperInvariant() : "IO";
				l.Add(new FormatData { Code = code, Format = c[1].Trim(), Extension = c[2].Trim(), Input = io.Contains("I"), Output = io.Contains("O"), HasSettings = c.Length > 4 && c[4].Trim() == "1" });
			}
			return l;
		}
	}

	/// <summary>
	/// Conversions between other formats and the survey field book (.lll, one record a line
	/// "TAG|field|field...": ST station, LT reading, AL alignment, SQ offset, PN known point, PT point,
	/// RIL survey, PRG Pregeo data).
	/// TXT: one point a line, "name,east,north,height[,code]" (separators , ; tab or blanks), into and
	/// from the coordinates (PT records). TXT2: the same with the separator and the column order of
	/// &lt;Transfer&gt;\TXT2.ll2 ("Separatore=;" and "Colonne=Nome Codice Est Nord Quota").
	/// PREGEO: the Pregeo field book as the survey's ConvToPregeoInternal writes it: "0|name|town|sheet|
	/// surveyor|", "1|station|height|note|", "2|point|Hz|V|distance|prism|note|", "3|from|to|",
	/// "4|point|along|offset|", "5|known point|E|N|Q|", and "9|text|" lines of the technical report (.rel).
	/// </summary>
	public static class ConversionProvider
	{
		static string lingua = "ITA";
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly string[] ColonneTxt = { "Nome", "Est", "Nord", "Quota", "Codice" };
		static IDizionarioMgd Diz => IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.SurveyConv.dll");

		public static void SetLanguage(string language) { lingua = string.IsNullOrEmpty(language) ? "ITA" : language; }

		static string[] Righe(string text) => (text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

		/// <summary>The settings of a .ll2 file: "key=value" lines.</summary>
		static Dictionary<string, string> Impostazioni(SurveyFormat.FormatCode code, string transferDir)
		{
			var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string f = LL2FileSelector(code, transferDir);
			if (f != "")
				foreach (string r in File.ReadAllLines(f).Where(r => r.Contains("=") && !r.StartsWith("#")))
					d[r.Substring(0, r.IndexOf('=')).Trim()] = r.Substring(r.IndexOf('=') + 1).Trim();
			return d;
		}

		/// <summary>Separator and columns of a text of points (TXT fixed, TXT2 from its settings).</summary>
		static void Tracciato(SurveyFormat.FormatCode code, string transferDir, out char[] sep, out string[] col)
		{
			sep = new[] { ',', ';', '\t', ' ' };
			col = ColonneTxt;
			if (code != SurveyFormat.FormatCode.TXT2)
				return;
			var imp = Impostazioni(code, transferDir);
			if (imp.TryGetValue("Separatore", out string s) && s != "")
				sep = new[] { s == "TAB" ? '\t' : s[0] };
			if (imp.TryGetValue("Colonne", out string c) && c != "")
				col = c.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>The field book from a text in another format: [0] the .lll text, [1] .rel, [2] .llg, [3] .cen, [4] the name; null on failure.</summary>
		public static List<string> ConvertRil2LLL(Form owner, string text, SurveyFormat.FormatCode code, string transferDir, string opzioni, string fileName = "")
		{
			if (code == SurveyFormat.FormatCode.PREGEO)
				return DaPregeo(text);
			if (code != SurveyFormat.FormatCode.TXT && code != SurveyFormat.FormatCode.TEXT && code != SurveyFormat.FormatCode.TXT2)
			{
				MessageBox.Show(owner, Diz.TrMsg("Formato non gestito: ") + code, "CIVIL Design");
				return null;
			}
			Tracciato(code, transferDir, out char[] sep, out string[] col);
			var lll = new StringBuilder("CDRILIEVO|1\r\n");
			int n = 0;
			foreach (string riga in Righe(text))
			{
				string[] c = riga.Split(sep, sep.Length > 1 ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
				string V(string nome) { int i = Array.IndexOf(col, nome); return i >= 0 && i < c.Length ? c[i].Trim() : ""; }
				if (V("Nome") == "" || !double.TryParse(V("Est"), NumberStyles.Float, Inv, out _) || !double.TryParse(V("Nord"), NumberStyles.Float, Inv, out _))
					continue;
				lll.Append("PT|").Append(V("Nome")).Append("||").Append(V("Codice")).Append('|').Append(V("Est")).Append('|').Append(V("Nord"))
					.Append('|').Append(V("Quota")).Append("||\r\n");
				n++;
			}
			return n == 0 ? null : new List<string> { lll.ToString(), "", "", "", Path.GetFileNameWithoutExtension(fileName ?? "") };
		}

		/// <summary>A Pregeo field book to .lll records; the "9" lines make the report (.rel), named in the PRG record.</summary>
		static List<string> DaPregeo(string text)
		{
			var lll = new StringBuilder("CDRILIEVO|1\r\n");
			var rel = new StringBuilder();
			string nome = "", prg = "";
			int n = 0;
			foreach (string riga in Righe(text))
			{
				string[] c = riga.Split('|');
				string V(int i) => i < c.Length ? c[i].Trim() : "";
				switch (V(0))
				{
					case "0": nome = V(1); prg = V(4) + "|" + V(2) + "|" + V(3); break;
					case "1": lll.Append("ST|").Append(V(1)).Append('|').Append(V(2)).Append("|||").Append(V(3)).Append("\r\n"); n++; break;
					case "2": lll.Append("LT|").Append(string.Join("|", V(1), V(2), V(3), V(4), V(5), "", V(6))).Append("\r\n"); break;
					case "3": lll.Append("AL|").Append(V(1)).Append('|').Append(V(2)).Append("\r\n"); n++; break;
					case "4": lll.Append("SQ|").Append(V(1)).Append('|').Append(V(2)).Append('|').Append(V(3)).Append("\r\n"); break;
					case "5": lll.Append("PN|").Append(V(1)).Append("|||").Append(V(2)).Append('|').Append(V(3)).Append('|').Append(V(4)).Append("\r\n"); n++; break;
					case "9": rel.Append(V(1)).Append("\r\n"); break;
				}
			}
			if (n == 0)
				return null;
			string file = nome.Trim() == "" ? "" : string.Concat(nome.Split(Path.GetInvalidFileNameChars()));
			string nomeFile = file == "" ? "LibrettoPregeo" : file;
			lll.Insert("CDRILIEVO|1\r\n".Length, "RIL|" + nome + "\r\nPRG|" + prg + "|||||" + (rel.Length > 0 ? nomeFile + ".REL" : "") + "\r\n");
			return new List<string> { lll.ToString(), rel.ToString(), "", "", file };
		}

		/// <summary>The field book's coordinates in another format; "" on failure.</summary>
		public static string ConvertLLL2Ril(Form owner, string lll, SurveyFormat.FormatCode code, string fileName, string transferDir)
		{
			if (code != SurveyFormat.FormatCode.TXT && code != SurveyFormat.FormatCode.TEXT && code != SurveyFormat.FormatCode.TXT2)
				return "";
			Tracciato(code, transferDir, out char[] sep, out string[] col);
			var sb = new StringBuilder();
			foreach (string riga in Righe(lll).Where(r => r.StartsWith("PT|")))
			{
				string[] c = riga.Split('|');
				var campi = new Dictionary<string, string> { { "Nome", c[1] }, { "Codice", c.Length > 3 ? c[3] : "" }, { "Est", c.Length > 4 ? c[4] : "" }, { "Nord", c.Length > 5 ? c[5] : "" }, { "Quota", c.Length > 6 ? c[6] : "" } };
				sb.Append(string.Join(sep[0].ToString(), col.Select(k => campi.TryGetValue(k, out string v) ? v : ""))).Append("\r\n");
			}
			return sb.ToString();
		}

		/// <summary>The converter settings file of a format in the Transfer folder ("" when it has none).</summary>
		public static string LL2FileSelector(SurveyFormat.FormatCode code, string transferDir)
		{
			string f = Path.Combine(transferDir ?? "", code + ".ll2");
			return File.Exists(f) ? f : "";
		}

		/// <summary>Edits the settings (.ll2) of a format: OK writes them back.</summary>
		public static void ShowConfigDialog(string transferDir, SurveyFormat.FormatCode code, string title)
		{
			string f = Path.Combine(transferDir ?? "", code + ".ll2");
			var testo = new TextBox { Multiline = true, AcceptsReturn = true, Dock = DockStyle.Fill, Text = File.Exists(f) ? File.ReadAllText(f) : "" };
			var pulsanti = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			pulsanti.Controls.Add(new Button { Text = Diz.TrMsg("Annulla"), DialogResult = DialogResult.Cancel });
			pulsanti.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK });
			using (var dlg = new Form { Text = title, Width = 420, Height = 260, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
			{
				dlg.Controls.Add(testo);
				dlg.Controls.Add(pulsanti);
				if (dlg.ShowDialog() == DialogResult.OK)
					File.WriteAllText(f, testo.Text);
			}
		}
	}
}
