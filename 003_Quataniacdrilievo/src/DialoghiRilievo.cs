using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CDTOPOGRAFIA_MGD;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.cdrilievo
{
	/// <summary>One value asked by caption.</summary>
	public class singleDatoForm : DialogoRilievo
	{
		TextBox dato;
		Label etichetta;
		public singleDatoForm() : base("", false)
		{
			dato = Campo("");
			etichetta = (Label)righe.Controls[0];
		}
		public void setTitle(string titolo) { Text = titolo; }
		public void setLabel(string testo) { etichetta.Text = testo; }
		public string GetTextBoxDato => dato.Text;
	}

	/// <summary>Translation (m) and rotation (gon) of the coordinates.</summary>
	public class ParametriRototraslazione : DialogoRilievo
	{
		TextBox tx, ty, tz, ang;
		public ParametriRototraslazione() : base("Rototraslazione", false)
		{
			tx = Campo("Traslazione Est [m]");
			ty = Campo("Traslazione Nord [m]");
			tz = Campo("Traslazione quota [m]");
			ang = Campo("Rotazione antioraria [gon]");
			SoloNumeri(tx, ty, tz, ang);
		}
		public double Tx { get => Val(tx); set => tx.Text = value.ToString(CultureInfo.InvariantCulture); }
		public double Ty { get => Val(ty); set => ty.Text = value.ToString(CultureInfo.InvariantCulture); }
		public double Tz { get => Val(tz); set => tz.Text = value.ToString(CultureInfo.InvariantCulture); }
		public double Angolo { get => Val(ang); set => ang.Text = value.ToString(CultureInfo.InvariantCulture); }
	}

	/// <summary>Origin of the 3D frame, radius and reference height of the projections.</summary>
	public class ParametriProiezioni3D : DialogoRilievo
	{
		TextBox x, y, z, r, q;
		Label da, a;
		public ParametriProiezioni3D() : base("", false)
		{
			da = new Label { AutoSize = true };
			a = new Label { AutoSize = true };
			righe.Controls.Add(da);
			righe.SetColumnSpan(da, 2);
			righe.Controls.Add(a);
			righe.SetColumnSpan(a, 2);
			x = Campo("Origine Est [m]");
			y = Campo("Origine Nord [m]");
			z = Campo("Origine quota [m]");
			r = Campo("Raggio terrestre [m]");
			q = Campo("Quota di riferimento [m]");
			Height += 40;
			SoloNumeri(x, y, z, r, q);
		}
		public void setStrings(string titolo, string riferimentoDa, string riferimentoA) { Text = titolo; da.Text = riferimentoDa; a.Text = riferimentoA; }
		public double Ascissa { get => Val(x); set => x.Text = value.ToString(CultureInfo.InvariantCulture); }
		public double Ordinata { get => Val(y); set => y.Text = value.ToString(CultureInfo.InvariantCulture); }
		public double Quota { get => Val(z); set => z.Text = value.ToString(CultureInfo.InvariantCulture); }
		public double Raggio { get => Val(r); set => r.Text = value.ToString(CultureInfo.InvariantCulture); }
		public double Qrif { get => Val(q); set => q.Text = value.ToString(CultureInfo.InvariantCulture); }
	}

	/// <summary>The increment (gon) added to the horizontal angles of a station's readings.</summary>
	public class OrientaLetture : DialogoRilievo
	{
		TextBox incremento;
		public OrientaLetture() : base("Orienta Letture", false)
		{
			incremento = Campo("Incremento angolare [gon]", "0");
			SoloNumeri(incremento);
		}
		public void setData(ITO_Stazione stazione)
		{
			DatoMgd d = new DatoMgd();
			stazione.getDato(STAZIONI.NOME, d);
			Text = _diz1.TrMsg("Orienta Letture") + " - " + d.stringa;
		}
		public double Incremento => Val(incremento);
	}

	/// <summary>Picks one station of the survey (the current one first selected).</summary>
	public class FormElencoStazioni : DialogoRilievo
	{
		ListBox lista = new ListBox { Dock = DockStyle.Fill };
		List<ITO_Stazione> stazioni = new List<ITO_Stazione>();
		public FormElencoStazioni() : base("Seleziona stazione di destinazione", true) { panel.Controls.Add(lista); Size = new System.Drawing.Size(320, 360); }
		public void setStazioni(IGroup gruppo, ITO_Stazione corrente)
		{
			foreach (IGroupMember m in gruppo)
				if (m.getContenuto() is ITO_Stazione s)
				{
					DatoMgd d = new DatoMgd();
					s.getDato(STAZIONI.NOME, d);
					stazioni.Add(s);
					lista.Items.Add(d.stringa);
					if (s == corrente)
						lista.SelectedIndex = lista.Items.Count - 1;
				}
		}
		public ITO_Stazione StazioneSelezionata => lista.SelectedIndex < 0 ? null : stazioni[lista.SelectedIndex];
	}

	/// <summary>Hosts a grid to pick rows from (points, stations, codes).</summary>
	public class elencoPunti : DialogoRilievo
	{
		public elencoPunti() : base("Elenco punti", true) { }
		public string Caption { get => Text; set => Text = value; }
		public void addGridControl(CDGridControl grid) { grid.Dock = DockStyle.Fill; panel.Controls.Add(grid); }
	}

	/// <summary>The instrument table.</summary>
	public class Form_strumenti : DialogoRilievo
	{
		public Form_strumenti() : base("Strumenti", true, false) { bOk.Text = _diz1.TrMsg("Chiudi"); }
		public void addGridControl(CDGridControl grid) { grid.Dock = DockStyle.Fill; panel.Controls.Add(grid); }
	}

	/// <summary>Hosts the dictionary of the options that build lines or contours from codes.</summary>
	public class genAutomaticaDaCodici : DialogoRilievo
	{
		public genAutomaticaDaCodici() : base("Generazione automatica da codici", true) { Size = new System.Drawing.Size(560, 320); }
		public void setDictionary(CDDictionaryControl dizionario) { if (!panel.Controls.Contains(dizionario)) panel.Controls.Add(dizionario); }
	}

	/// <summary>The results of a computation, to accept (OK) or reject.</summary>
	public class FormAccettaCalcolo : DialogoRilievo
	{
		public FormAccettaCalcolo() : base("Risultati del calcolo", true)
		{
			bOk.Text = _diz1.TrMsg("Accetta");
			bAnnulla.Text = _diz1.TrMsg("Rifiuta");
		}
		string fileName = "";
		public string FileName { get => fileName; set { fileName = value ?? ""; Text = _diz1.TrMsg("Risultati del calcolo") + " - " + Path.GetFileName(fileName); } }
		public void SetOkButtonText(string testo) { bOk.Text = testo; }
	}

	/// <summary>The geodetic data the 3D reductions use, shown for a check before computing.</summary>
	public class FormOpzioniCalcoloPrimaDiCalcola : DialogoRilievo
	{
		CDDictionaryControl dati = new CDDictionaryControl { Dock = DockStyle.Fill };
		public FormOpzioniCalcoloPrimaDiCalcola() : base("Opzioni di calcolo", true, false) { panel.Controls.Add(dati); Size = new System.Drawing.Size(480, 260); }
		public void setData(ITO_Rilievo rilievo, ITO_Dati_Ambientali_Geodetici datiAmbGeo) { dati.setDictionaryData(datiAmbGeo, 7006); }
	}

	/// <summary>A text of the Pregeo documents (report, census data...), or a grid of them.</summary>
	public class FormRelazione : DialogoRilievo
	{
		TextBox testo = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, AcceptsReturn = true };
		public FormRelazione() : base("Relazione", true) { panel.Controls.Add(testo); }
		public string Title { get => Text; set => Text = _diz1.TrMsg(value); }
		public string TextRelazione => testo.Text;
		public void setData(string file) { if (File.Exists(file)) testo.Text = File.ReadAllText(file); }
		public void addCDGridControl(CDGridControl grid) { panel.Controls.Clear(); panel.Controls.Add(grid); }
	}

	public class FormProgress : DialogoRilievo
	{
		public ProgressBar ProgressBar1 = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee };
		public FormProgress() : base("Attendere...", false, false) { Controls.Add(ProgressBar1); }
	}

	/// <summary>Another survey to merge into the current one, and which of its elements.</summary>
	public class UnioneRilievi : DialogoRilievo
	{
		TextBox file;
		CheckBox st, al, gps, liv, pn, pol, con, lin, coord, inCoord;
		string corrente = "";
		public UnioneRilievi() : base("Importa e Unisci Rilievo", false)
		{
			file = Campo("Rilievo da importare");
			var sfoglia = new Button { Text = _diz1.TrMsg("Sfoglia..."), AutoSize = true };
			sfoglia.Click += (s, e) =>
			{
				var dlg = new OpenFileDialog { Filter = "Rilievo (*.lll)|*.lll|Rilievo (*.xml)|*.xml", RestoreDirectory = true };
				if (dlg.ShowDialog() == DialogResult.OK) file.Text = dlg.FileName;
			};
			righe.Controls.Add(sfoglia);
			righe.SetColumnSpan(sfoglia, 2);
			st = Spunta("Stazioni e letture"); al = Spunta("Allineamenti e squadri"); gps = Spunta("GPS"); liv = Spunta("Livellazione geometrica");
			pn = Spunta("Punti noti"); pol = Spunta("Poligonali"); con = Spunta("Contorni"); lin = Spunta("Linee"); coord = Spunta("Coordinate");
			inCoord = Spunta("Coordinate come coordinate (altrimenti come punti noti)");
			Height += 30;
			FormClosing += (s, e) =>
			{
				if (DialogResult != DialogResult.OK) return;
				string errore = !File.Exists(RilievoDaImportare) ? "Rilievo da importare non trovato!" :
					string.Equals(Path.GetFullPath(RilievoDaImportare), corrente == "" ? "" : Path.GetFullPath(corrente), StringComparison.OrdinalIgnoreCase) ? "Il rilievo da importare è quello corrente!" : null;
				if (errore == null) return;
				MessageBox.Show(this, _diz1.TrMsg(errore), _diz1.TrMsg("Attenzione!"));
				e.Cancel = true;
			};
		}
		public void setData(string rilievoCorrente) { corrente = rilievoCorrente ?? ""; }
		public string RilievoDaImportare { get => file.Text; set => file.Text = value; }
		public bool StazioniLetture { get => st.Checked; set => st.Checked = value; }
		public bool AllineamentiSquadri { get => al.Checked; set => al.Checked = value; }
		public bool GPS { get => gps.Checked; set => gps.Checked = value; }
		public bool LivellazioneGeometrica { get => liv.Checked; set => liv.Checked = value; }
		public bool PuntiNoti { get => pn.Checked; set => pn.Checked = value; }
		public bool Poligonali { get => pol.Checked; set => pol.Checked = value; }
		public bool Contorni { get => con.Checked; set => con.Checked = value; }
		public bool Linee { get => lin.Checked; set => lin.Checked = value; }
		public bool Coordinate { get => coord.Checked; set => coord.Checked = value; }
		public bool InCoordinate { get => inCoord.Checked; set => inCoord.Checked = value; }
	}

	/// <summary>
	/// A field book from coordinates: the points chosen in the list become stations (instrument
	/// height Hs) reading every other point with prism height Hp.
	/// </summary>
	public class GeneraLibretto : DialogoRilievo
	{
		ListBox punti = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
		TextBox hs, hp;
		public GeneraLibretto() : base("Genera libretto", true)
		{
			panel.Controls.Add(punti);
			righe.Controls.Add(new Label { Text = _diz1.TrMsg("Stazioni (punti scelti):"), AutoSize = true });
			hs = Campo("Altezza strumento Hs [m]", "1.50");
			hp = Campo("Altezza prisma Hp [m]", "1.50");
			SoloNumeri(hs, hp);
			FormClosing += (s, e) =>
			{
				if (DialogResult == DialogResult.OK && !e.Cancel && punti.SelectedItems.Count == 0)
				{
					MessageBox.Show(this, _diz1.TrMsg("Scegliere almeno una stazione"), _diz1.TrMsg("Attenzione!"));
					e.Cancel = true;
				}
			};
		}
		public IGroup TablePunti { get; set; }
		public void aggiornaListBoxPunti()
		{
			punti.Items.Clear();
			foreach (IGroupMember m in TablePunti)
			{
				DatoMgd d = new DatoMgd();
				m.getDato(LIBRETTO.NOME, d);
				punti.Items.Add(d.stringa);
			}
		}
		public double HP => Val(hp);
		/// <summary>The stations to generate: one for each point chosen, with Hs.</summary>
		public IGroup TableStazioni
		{
			get
			{
				IGroup g = (IGroup)CDFoundationFactory.allocaICDObject((int)WFoundationFactoryID.Group_CDFactory_NET);
				foreach (string nome in punti.SelectedItems)
				{
					ICDObjectMgd s = new CDRilievoFactory().AllocaICDObject(CD_CLASS_MGD.CD_CLS_STAZIONE);
					s.setDato(new DatoMgd(STAZIONI.NOME) { stringa = nome });
					s.setDato(new DatoMgd(STAZIONI.HS) { reale = Val(hs) });
					g.addNew(s);
				}
				return g;
			}
		}
	}

	/// <summary>Code, note and symbol to give to the selected rows; a code of the table fills note and symbol.</summary>
	public class variaSimbolo : DialogoRilievo
	{
		public CheckBox CheckCodice, CheckNote, CheckSimbolo;
		public TextBox TextCodice, TextNote;
		TextBox simbolo;
		ITO_TabelleGlobali tabelle;
		public variaSimbolo() : base("Varia Punto", false)
		{
			CheckCodice = Spunta("Codice", false);
			TextCodice = Campo("Codice");
			CheckNote = Spunta("Note", false);
			TextNote = Campo("Note");
			CheckSimbolo = Spunta("Simbolo", false);
			simbolo = Campo("Simbolo");
			var scegli = new Button { Text = _diz1.TrMsg("Simbolo..."), AutoSize = true };
			scegli.Click += (s, e) =>
			{
				var fs = new FormSimboli();
				if (fs.ShowDialog() == DialogResult.OK) { simbolo.Text = fs.TextSimbolo; CheckSimbolo.Checked = true; }
			};
			righe.Controls.Add(scegli);
			Height += 30;
			TextCodice.Leave += (s, e) => DaTabella();
		}
		public void setTabellaCodici(ITO_TabelleGlobali t) { tabelle = t; }
		public void setNoCodice() { CheckCodice.Checked = CheckCodice.Enabled = TextCodice.Enabled = false; }
		public string TextSimbolo => simbolo.Text;

		/// <summary>The code's note and symbol from the code table, when the code is there.</summary>
		void DaTabella()
		{
			if (tabelle == null) return;
			foreach (IGroupMember m in tabelle.getListaCodici())
			{
				DatoMgd d = new DatoMgd();
				m.getDato(26093, d);
				if (!string.Equals(d.stringa, TextCodice.Text, StringComparison.OrdinalIgnoreCase)) continue;
				m.getDato(26095, d);
				TextNote.Text = d.stringa;
				m.getDato(26094, d);
				simbolo.Text = Path.GetFileNameWithoutExtension(d.stringa.Replace('\\', '/'));
				CheckCodice.Checked = true;
			}
		}
	}

	/// <summary>The station, alignment or GPS station that measures a point, with the heights.</summary>
	public class CambiaStazAllPunto : DialogoRilievo
	{
		ListBox da = new ListBox { Dock = DockStyle.Fill };
		TextBox ha, hp;
		List<IGroupMember> membri = new List<IGroupMember>();
		ITO_Rilievo rilievo;
		string punto;
		public CambiaStazAllPunto() : base("Cambia stazione/allineamento", true)
		{
			panel.Controls.Add(da);
			ha = Campo("Altezza antenna [m]", "0");
			hp = Campo("Altezza prisma [m]", "0");
			SoloNumeri(ha, hp);
			Size = new System.Drawing.Size(360, 400);
			FormClosing += (s, e) =>
			{
				if (DialogResult != DialogResult.OK || e.Cancel) return;
				if (da.SelectedIndex < 0 || rilievo.PNT_CambiaStAll(0, punto, null, membri[da.SelectedIndex], Val(ha), Val(hp)) == 0)
				{
					MessageBox.Show(this, _diz1.TrMsg("Punto non collegato: scegliere una stazione o un allineamento calcolati"), _diz1.TrMsg("Attenzione!"));
					e.Cancel = true;
				}
			};
		}
		public void setRilievo(ITO_Rilievo r, string nomePunto)
		{
			rilievo = r;
			punto = nomePunto;
			Text = _diz1.TrMsg("Cambia stazione/allineamento") + " - " + nomePunto;
			foreach (var (g, c1, c2) in new[] { (r.getStazioni(), STAZIONI.NOME, 0), (r.getAllineamenti(), 25050, 25051), (r.getStazioniGps(), STAZIONIGPS.NOME, 0) })
				foreach (IGroupMember m in g)
				{
					DatoMgd d = new DatoMgd(), d2 = new DatoMgd();
					m.getDato(c1, d);
					if (c2 != 0) m.getDato(c2, d2);
					membri.Add(m);
					da.Items.Add(c2 != 0 ? d.stringa + " - " + d2.stringa : d.stringa);
				}
		}
	}

	/// <summary>The distances between every two known points.</summary>
	public class MutueDistanze : DialogoRilievo
	{
		ListView lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
		public MutueDistanze() : base("Mutue distanze", true, false)
		{
			bOk.Text = _diz1.TrMsg("Chiudi");
			lista.Columns.Add(_diz1.TrMsg("Da"), 120);
			lista.Columns.Add(_diz1.TrMsg("A"), 120);
			lista.Columns.Add(_diz1.TrMsg("Distanza [m]"), 140);
			panel.Controls.Add(lista);
		}
		public void setData(ITO_Rilievo rilievo, ITO_Dati_Generali_Pregeo datiPregeo)
		{
			var p = new List<(string n, double e, double no)>();
			foreach (IGroupMember m in rilievo.getPuntiNoti())
			{
				DatoMgd n = new DatoMgd(), e = new DatoMgd(), no = new DatoMgd();
				m.getDato(PDIS.NOME, n);
				m.getDato(PDIS.EST, e);
				m.getDato(PDIS.NORD, no);
				if (Numero(e.stringa, out double ve) && Numero(no.stringa, out double vn))
					p.Add((n.stringa, ve, vn));
			}
			for (int i = 0; i < p.Count; i++)
				for (int j = i + 1; j < p.Count; j++)
					lista.Items.Add(new ListViewItem(new[] { p[i].n, p[j].n, Math.Sqrt(Math.Pow(p[j].e - p[i].e, 2) + Math.Pow(p[j].no - p[i].no, 2)).ToString("0.000") }));
		}
		public ListView Distanze => lista;
	}

	/// <summary>A preview of the text to import as TXT (one point a line: name, east, north, height, code).</summary>
	public class FormAsciiImport : DialogoRilievo
	{
		public FormAsciiImport(string testo, string cartellaTransfer) : base("Importazione file di testo", true)
		{
			panel.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Text = string.Join("\r\n", (testo ?? "").Split('\n').Take(50)) });
			righe.Controls.Add(new Label { Text = _diz1.TrMsg("Colonne: nome, est, nord, quota, codice"), AutoSize = true });
		}
	}

	/// <summary>The TXT2 settings of the Transfer folder, shown before the import.</summary>
	public class FormAscii2Import : DialogoRilievo
	{
		public FormAscii2Import(string cartellaTransfer) : base("Importazione file di testo", true)
		{
			string f = Path.Combine(cartellaTransfer ?? "", "TXT2.ll2");
			panel.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Text = File.Exists(f) ? File.ReadAllText(f) : _diz1.TrMsg("Nessuna impostazione") });
		}
	}
}
