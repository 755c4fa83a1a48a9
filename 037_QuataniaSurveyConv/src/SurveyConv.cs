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
	/// Conversions between other formats and the survey field book (.lll). TXT: one point a line,
	/// "name,east,north,height[,code]" (separators , ; tab or blanks), read into and written from the
	/// field book's coordinates (PT records).
	/// </summary>
	public static class ConversionProvider
	{
		static string lingua = "ITA";
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static IDizionarioMgd Diz => IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.SurveyConv.dll");

		public static void SetLanguage(string language) { lingua = string.IsNullOrEmpty(language) ? "ITA" : language; }

		/// <summary>The field book from a text in another format: [0] the .lll text, [1] .rel, [2] .llg, [3] .cen, [4] the name; null on failure.</summary>
		public static List<string> ConvertRil2LLL(Form owner, string text, SurveyFormat.FormatCode code, string transferDir, string opzioni, string fileName = "")
		{
			if (code != SurveyFormat.FormatCode.TXT && code != SurveyFormat.FormatCode.TEXT)
			{
				MessageBox.Show(owner, Diz.TrMsg("Formato non gestito: ") + code, "CIVIL Design");
				return null;
			}
			var lll = new StringBuilder("CDRILIEVO|1\r\n");
			int n = 0;
			foreach (string riga in (text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] c = riga.Split(new[] { ',', ';', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (c.Length < 3 || !double.TryParse(c[1], NumberStyles.Float, Inv, out _) || !double.TryParse(c[2], NumberStyles.Float, Inv, out _))
					continue;
				lll.Append("PT|").Append(c[0]).Append("||").Append(c.Length > 4 ? c[4] : "").Append('|').Append(c[1]).Append('|').Append(c[2])
					.Append('|').Append(c.Length > 3 ? c[3] : "").Append("||\r\n");
				n++;
			}
			return n == 0 ? null : new List<string> { lll.ToString(), "", "", "", Path.GetFileNameWithoutExtension(fileName ?? "") };
		}

		/// <summary>The field book's coordinates in another format; "" on failure.</summary>
		public static string ConvertLLL2Ril(Form owner, string lll, SurveyFormat.FormatCode code, string fileName, string transferDir)
		{
			if (code != SurveyFormat.FormatCode.TXT && code != SurveyFormat.FormatCode.TEXT)
				return "";
			var sb = new StringBuilder();
			foreach (string riga in (lll ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(r => r.StartsWith("PT|")))
			{
				string[] c = riga.Split('|');
				if (c.Length > 6)
					sb.Append(c[1]).Append(',').Append(c[4]).Append(',').Append(c[5]).Append(',').Append(c[6]).Append(',').Append(c[3]).Append("\r\n");
			}
			return sb.ToString();
		}

		/// <summary>The converter settings file of a format in the Transfer folder ("" when it has none).</summary>
		public static string LL2FileSelector(SurveyFormat.FormatCode code, string transferDir)
		{
			string f = Path.Combine(transferDir ?? "", code + ".ll2");
			return File.Exists(f) ? f : "";
		}

		public static void ShowConfigDialog(string transferDir, SurveyFormat.FormatCode code, string title)
		{
			string f = LL2FileSelector(code, transferDir);
			MessageBox.Show(f == "" ? Diz.TrMsg("Nessuna impostazione per questo formato") : File.ReadAllText(f), title);
		}
	}
}
