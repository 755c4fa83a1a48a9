using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CDTOPOGRAFIA_MGD;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.cdrilievo
{
	/// <summary>
	/// The survey report: which sections, page (mm) and fonts; kept in &lt;CD&gt;RilievoReport.xml
	/// (fonts and colours through XmlFontAndColor). CreaReport writes &lt;survey&gt;.rtf.
	/// </summary>
	[Serializable]
	public class ReportRtf
	{
		public bool DatiGenerali = true, StazioniLetture = true, StazioniLettureGps = true, AllSquadri = true, PuntiNoti = true, Coordinate = true,
			Livellazione = true, Linee = true, Poligonali = true, Contorni = true, DiffPunti = true, Empirica = true, InfoCalc = true, ReportEsteso;
		public float MarginLeft = 20, MarginRight = 20, MarginTop = 20, MarginBottom = 20, PageWidth = 210, PageHeight = 297;
		public bool IsLandscape;
		[XmlIgnore] public Font Titolo = new Font("Calibri", 18, FontStyle.Bold), Sottotitolo1 = new Font("Calibri", 14, FontStyle.Bold),
			Sottotitolo2 = new Font("Calibri", 12, FontStyle.Bold), Corpo = new Font("Calibri", 10), HeaderTab = new Font("Calibri", 10, FontStyle.Bold);
		[XmlIgnore] public Color Titolo_color = Color.Red, Sottotitolo1_color = Color.Black, Sottotitolo2_color = Color.Black, Corpo_color = Color.Black,
			HeaderTab_color = Color.Black, HeaderTab_bgcolor = Color.LightGray;
		public XmlFontAndColor XmlTitolo = new XmlFontAndColor(), XmlSottotitolo1 = new XmlFontAndColor(), XmlSottotitolo2 = new XmlFontAndColor(),
			XmlCorpo = new XmlFontAndColor(), XmlHeaderTab = new XmlFontAndColor();

		static void ToXml(XmlFontAndColor x, Font f, Color c, Color bg)
		{
			x.FontName = f.Name; x.FontSize = f.Size; x.SetBold(f.Bold); x.SetItalic(f.Italic); x.SetUnderline(f.Underline);
			x.ForeColor_R = c.R; x.ForeColor_G = c.G; x.ForeColor_B = c.B; x.BackColor_R = bg.R; x.BackColor_G = bg.G; x.BackColor_B = bg.B;
		}

		static Font FontDa(XmlFontAndColor x, Font def) =>
			x.FontName == "" ? def : new Font(x.FontName, x.FontSize, (FontStyle)(x.Bold | x.Italic | x.Underline));

		public void setFontAndColorToXml()
		{
			ToXml(XmlTitolo, Titolo, Titolo_color, Color.White);
			ToXml(XmlSottotitolo1, Sottotitolo1, Sottotitolo1_color, Color.White);
			ToXml(XmlSottotitolo2, Sottotitolo2, Sottotitolo2_color, Color.White);
			ToXml(XmlCorpo, Corpo, Corpo_color, Color.White);
			ToXml(XmlHeaderTab, HeaderTab, HeaderTab_color, HeaderTab_bgcolor);
		}

		public void setFontAndColorFromXml()
		{
			Titolo = FontDa(XmlTitolo, Titolo); Sottotitolo1 = FontDa(XmlSottotitolo1, Sottotitolo1); Sottotitolo2 = FontDa(XmlSottotitolo2, Sottotitolo2);
			Corpo = FontDa(XmlCorpo, Corpo); HeaderTab = FontDa(XmlHeaderTab, HeaderTab);
			Func<XmlFontAndColor, Color, Color> c = (x, d) => x.FontName == "" ? d : Color.FromArgb(x.ForeColor_R, x.ForeColor_G, x.ForeColor_B);
			Titolo_color = c(XmlTitolo, Titolo_color); Sottotitolo1_color = c(XmlSottotitolo1, Sottotitolo1_color); Sottotitolo2_color = c(XmlSottotitolo2, Sottotitolo2_color);
			Corpo_color = c(XmlCorpo, Corpo_color); HeaderTab_color = c(XmlHeaderTab, HeaderTab_color);
			if (XmlHeaderTab.FontName != "")
				HeaderTab_bgcolor = Color.FromArgb(XmlHeaderTab.BackColor_R, XmlHeaderTab.BackColor_G, XmlHeaderTab.BackColor_B);
		}

		// --- the RTF text ---

		readonly StringBuilder rtf = new StringBuilder();
		List<Font> fonts;
		List<Color> colori;
		IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");

		static string Esc(string s) => new string((s ?? "").SelectMany(ch => ch == '\\' || ch == '{' || ch == '}' ? new[] { '\\', ch } : new[] { ch }).ToArray())
			.Aggregate(new StringBuilder(), (b, ch) => ch > 127 ? b.Append("\\u" + (int)ch + "?") : b.Append(ch)).ToString();

		void Testo(string t, Font f, Color c) =>
			rtf.AppendFormat("{{\\pard\\f{0}\\fs{1}\\cf{2}{3}{4} {5}\\par}}\r\n", fonts.IndexOf(f), (int)(f.Size * 2), colori.IndexOf(c) + 1, f.Bold ? "\\b" : "", f.Italic ? "\\i" : "", Esc(t));

		void Tabella(string[] intestazioni, IEnumerable<string[]> righe)
		{
			int larg = (int)((PageWidth - MarginLeft - MarginRight) * 56.7 / Math.Max(1, intestazioni.Length));
			Action<string[], bool> riga = (celle, testa) =>
			{
				rtf.Append("\\trowd\\trgaph60");
				for (int i = 1; i <= celle.Length; i++)
					rtf.Append(testa ? "\\clcbpat" + (colori.IndexOf(HeaderTab_bgcolor) + 1) : "").Append("\\cellx" + larg * i);
				Font f = testa ? HeaderTab : Corpo;
				foreach (string c in celle)
					rtf.AppendFormat("\\pard\\intbl\\f{0}\\fs{1}\\cf{2}{3} {4}\\cell", fonts.IndexOf(f), (int)(f.Size * 2), colori.IndexOf(testa ? HeaderTab_color : Corpo_color) + 1, f.Bold ? "\\b" : "\\b0", Esc(c));
				rtf.Append("\\row\r\n");
			};
			riga(intestazioni, true);
			foreach (string[] r in righe)
				riga(r, false);
			rtf.Append("\\pard\\par\r\n");
		}

		static string V(IDatiComplex o, int codice)
		{
			DatoMgd d = new DatoMgd();
			return o.getDato(codice, d) != 0 ? d.stringa : "";
		}

		static IEnumerable<IGroupMember> M(IGroup g) => g == null ? Enumerable.Empty<IGroupMember>() : g.Cast<IGroupMember>();

		void Sezione(bool attiva, string titolo, string[] colonne, int[] codici, IEnumerable<IGroupMember> righe, int[] estesi = null)
		{
			if (!attiva) return;
			var righeL = righe.ToList();
			if (righeL.Count == 0) return;
			Testo(diz.TrMsg(titolo), Sottotitolo1, Sottotitolo1_color);
			var cod = ReportEsteso && estesi != null ? codici.Concat(estesi).ToArray() : codici;
			var col = ReportEsteso && estesi != null ? colonne.Concat(new[] { "Codice", "Note" }).ToArray() : colonne;
			Tabella(col.Select(diz.TrMsg).ToArray(), righeL.Select(m => cod.Select(c => V(m, c)).ToArray()));
		}

		/// <summary>Writes the report of the survey as &lt;survey file&gt;.rtf and opens it.</summary>
		public void CreaReport(Rilievo ril)
		{
			fonts = new List<Font> { Titolo, Sottotitolo1, Sottotitolo2, Corpo, HeaderTab };
			colori = new List<Color> { Titolo_color, Sottotitolo1_color, Sottotitolo2_color, Corpo_color, HeaderTab_color, HeaderTab_bgcolor };
			rtf.Clear();
			rtf.Append("{\\rtf1\\ansi\\deff0{\\fonttbl");
			for (int i = 0; i < fonts.Count; i++)
				rtf.AppendFormat("{{\\f{0} {1};}}", i, fonts[i].Name);
			rtf.Append("}{\\colortbl;");
			foreach (Color c in colori)
				rtf.AppendFormat("\\red{0}\\green{1}\\blue{2};", c.R, c.G, c.B);
			rtf.AppendFormat("}}\\paperw{0}\\paperh{1}\\margl{2}\\margr{3}\\margt{4}\\margb{5}{6}\r\n", (int)(PageWidth * 56.7), (int)(PageHeight * 56.7),
				(int)(MarginLeft * 56.7), (int)(MarginRight * 56.7), (int)(MarginTop * 56.7), (int)(MarginBottom * 56.7), IsLandscape ? "\\landscape" : "");
			ITO_Rilievo r = ril.rilievo;
			Testo(diz.TrMsg("Rilievo ") + V(r, 26036), Titolo, Titolo_color);
			if (DatiGenerali)
			{
				Testo(diz.TrMsg("Dati generali"), Sottotitolo1, Sottotitolo1_color);
				Testo(diz.TrMsg("File: ") + ril.fileName, Corpo, Corpo_color);
				foreach (int c in new[] { 25100, 25101, 25102, 25103, 25104 })
					if (V(ril.datiPregeo, c) != "")
						Testo(ril.datiPregeo.getDescrizioneDato(c, 1) + ": " + V(ril.datiPregeo, c), Corpo, Corpo_color);
				Testo(diz.TrMsg("Stato: ") + (ril.isElaborato() ? diz.TrMsg("calcolato") : diz.TrMsg("non calcolato")), Corpo, Corpo_color);
			}
			Sezione(PuntiNoti, "Punti noti", new[] { "Nome", "Est", "Nord", "Quota" }, new[] { 25070, 25073, 25074, 25075 }, M(r.getPuntiNoti()), new[] { 25072, 25076 });
			if (StazioniLetture)
				foreach (IGroupMember s in M(r.getStazioni()))
					Sezione(true, diz.TrMsg("Stazione ") + V(s, 25001) + "  Hs " + V(s, 25002), new[] { "Punto", "Azimutale", "Zenitale", "Distanza", "Prisma" },
						new[] { 25020, 25021, 25022, 25023, 25024 }, M(((ITO_Stazione)s.getContenuto()).getLetture()), new[] { 25025, 25026 });
			if (AllSquadri)
				foreach (IGroupMember a in M(r.getAllineamenti()))
					Sezione(true, diz.TrMsg("Allineamento ") + V(a, 25050) + " - " + V(a, 25051), new[] { "Punto", "Progressiva", "Distanza" },
						new[] { 25060, 25061, 25062 }, M(((ITO_Allineamento)a.getContenuto()).getSquadri()), new[] { 25064, 25065 });
			if (StazioniLettureGps)
				foreach (IGroupMember g in M(r.getStazioniGps()))
					Sezione(true, diz.TrMsg("Stazione GPS ") + V(g, 25201), new[] { "Punto", "dX", "dY", "dZ" }, new[] { 25240, 25245, 25246, 25247 },
						M(((ITO_StazioneGps)g.getContenuto()).getLettureGps()), new[] { 25258, 25241 });
			Sezione(Livellazione, "Livellazione", new[] { "Indietro", "Avanti", "Lettura ind.", "Lettura av.", "Distanza" }, new[] { 25300, 25301, 25302, 25303, 25304 }, M(r.getMisureLivellazione()));
			Sezione(Coordinate, "Coordinate", new[] { "Nome", "Est", "Nord", "Quota", "Misurato da" }, new[] { 25130, 25133, 25134, 25135, 25131 }, M(r.getPunti()), new[] { 25132, 25136 });
			if (DiffPunti)
			{
				var diff = new List<string[]>();
				foreach (IGroupMember pn in M(r.getPuntiNoti()))
				{
					IGroupMember p = M(r.getPunti()).FirstOrDefault(x => V(x, 25130) == V(pn, 25070));
					if (p != null && DialogoRilievo.Numero(V(pn, 25073), out double e0) && DialogoRilievo.Numero(V(p, 25133), out double e1)
						&& DialogoRilievo.Numero(V(pn, 25074), out double n0) && DialogoRilievo.Numero(V(p, 25134), out double n1))
						diff.Add(new[] { V(pn, 25070), (e1 - e0).ToString("0.000"), (n1 - n0).ToString("0.000") });
				}
				if (diff.Count > 0)
				{
					Testo(diz.TrMsg("Differenze sui punti noti"), Sottotitolo1, Sottotitolo1_color);
					Tabella(new[] { diz.TrMsg("Punto"), "dE", "dN" }, diff);
				}
			}
			foreach (var (att, tit, g, cod, figli) in new[] { (Linee, "Linea ", r.getLinee(), 25840, 0), (Poligonali, "Poligonale ", r.getPoligonali(), 25090, 1), (Contorni, "Contorno ", r.getContorni(), 25941, 2) })
				if (att)
					foreach (IGroupMember l in M(g))
					{
						object o = l.getContenuto();
						IGroup v = figli == 0 ? ((ITO_Linea)o).getVertici_linea() : figli == 1 ? ((ITO_Poligonale)o).getVertici_poligonale() : ((ITO_Contorno)o).getVertici_contorno();
						Testo(diz.TrMsg(tit) + V(l, cod) + ": " + string.Join(", ", M(v).Select(x => V(x, 25843))), Corpo, Corpo_color);
					}
			if (InfoCalc || Empirica)
			{
				var msg = M(r.getMessaggi()).Select(m => V(m, 26040)).ToList();
				if (msg.Count > 0)
				{
					Testo(diz.TrMsg("Informazioni di calcolo"), Sottotitolo1, Sottotitolo1_color);
					foreach (string m in msg)
						Testo(m, Corpo, Corpo_color);
				}
			}
			rtf.Append("}");
			string file = Path.ChangeExtension(ril.fileName, ".rtf");
			File.WriteAllText(file, rtf.ToString(), Encoding.ASCII);
			try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file) { UseShellExecute = true }); }
			catch { }
		}
	}
}
