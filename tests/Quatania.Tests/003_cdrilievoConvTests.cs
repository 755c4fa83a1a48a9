using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CDTOPOGRAFIA_MGD;
using Quatania.cdrilievo;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Xunit;

namespace Quatania.Tests
{
	/// <summary>003's import and export through the converters of support/Transfer/Formati.set (TXT, TXT2, Pregeo) and the Pregeo tab.</summary>
	public partial class cdrilievoTests
	{
		/// <summary>The import/export dialog: the format picked by its place in the list, the file through Sfoglia (answered by the next action).</summary>
		static System.Func<Form, bool> Formato(int indice) => Ok<FormImportExport>(d =>
		{
			((ComboBox)F(d, "cb_formati")).SelectedIndex = indice;
			((Button)F(d, "b_sfoglia")).PerformClick();
		});
		static Rilievo Corrente(Sessione s) => (Rilievo)F(s.Form, "rilievo_corrente");

		[Fact]
		public void EsportaImportaTxt_ComputedPoints_BackWithTheSameCoordinates()
		{
			using (var s = new Sessione())
			{
				s.Calcola();
				Click(s.Form, "SalvaRilievo_Click");
				string txt = Path.Combine(Cd, "punti.txt");
				var msg = new List<string>();
				using (new Risposte(Formato(0), FileScelto(txt), Messaggio(msg)))
					Click(s.Form, "esportaRilievoToolStripMenuItem_Click");
				Assert.Equal(new[] { "Esportazione terminata!" }, msg);
				Assert.Contains("P1,1080.000,1020.000,101.234,MURO\r\n", File.ReadAllText(txt));

				using (new Risposte(Formato(0), FileScelto(txt), Ok<FormAsciiImport>()))
					Click(s.Form, "Importazione_Click");
				Rilievo r = Corrente(s);
				Assert.Equal(Path.Combine(Cd, "punti.lll"), r.fileName.Replace('\\', '/'));
				Coordinate(r.rilievo.getPunti(), "P1", 1080, 1020, 101.234);
				Coordinate(r.rilievo.getPunti(), "P3", 1220, 1130, 100.5);
			}
		}

		[Fact]
		public void EsportaImportaTxt2_SettingsEdited_ColumnsFollowThem()
		{
			using (var s = new Sessione())
			{
				s.Calcola();
				Click(s.Form, "SalvaRilievo_Click");
				string txt = Path.Combine(Cd, "colonne.txt");
				using (new Risposte(Ok<FormImportExport>(d =>
					{
						((ComboBox)F(d, "cb_formati")).SelectedIndex = 1;
						((Button)F(d, "b_settings")).PerformClick();
						((Button)F(d, "b_sfoglia")).PerformClick();
					}), Ok<Form>(d => d.Controls.OfType<TextBox>().First().Text = "Separatore=TAB\r\nColonne=Quota Nome Est Nord"),
					FileScelto(txt), Messaggio(null)))
					Click(s.Form, "esportaRilievoToolStripMenuItem_Click");
				Assert.Contains("101.234\tP1\t1080.000\t1020.000\r\n", File.ReadAllText(txt));

				using (new Risposte(Formato(1), FileScelto(txt), Ok<FormAscii2Import>()))
					Click(s.Form, "Importazione_Click");
				Coordinate(Corrente(s).rilievo.getPunti(), "P2", 980, 1090, 99.876);
				File.Copy(Path.Combine(Dati, "../../../support/Transfer/TXT2.ll2"), Path.Combine(Cd, "Transfer/TXT2.ll2"), true);
			}
		}

		[Fact]
		public void ImportaPregeo_BookMade_StationsReadingsReport_ExportWritesTheSameBook()
		{
			using (var s = new Sessione(null))
			{
				using (new Risposte(Formato(2), FileScelto(Path.Combine(Dati, "pregeo.dat"))))
					Click(s.Form, "Importazione_Click");
				Rilievo r = Corrente(s);
				Assert.Equal(Path.Combine(Cd, "Surveys/Frazionamento.lll"), r.fileName.Replace('\\', '/'));
				ITO_Rilievo ril = r.rilievo;
				Assert.Equal(new[] { "200", "300" }, Nomi(Stazione(ril, "100").getLetture(), 25020));
				Assert.Equal(99.5, N(Punto(Stazione(ril, "100").getLetture(), "300", 25020), 25022), 4);
				Assert.Equal(new[] { "200" }, Nomi(ril.getPuntiNoti(), 25070));
				Assert.Equal("Catania", V(r.datiPregeo, 25101));
				string relazione = null;
				using (new Risposte(Ok<FormRelazione>(d => relazione = d.TextRelazione)))
					Call(s.Form, "dictionaryDatiGenPregeo_CDButtonClick", null, new DatiDictionaryEventArgs(new DatoMgd(25112) { stringa = V(r.datiPregeo, 25112) }));
				Assert.Equal("Rilievo eseguito con stazione totale.", relazione.Trim());

				string dat = Path.Combine(Cd, "esportato.dat");
				using (new Risposte(Formato(2), FileScelto(dat), Messaggio(null)))
					Click(s.Form, "esportaRilievoToolStripMenuItem_Click");
				Assert.Equal(File.ReadAllLines(Path.Combine(Dati, "pregeo.dat")).Where(l => !l.StartsWith("9|")), File.ReadAllLines(dat));
			}
		}

		[Fact]
		public void Importa_NoFileChosen_TheDialogSaysSoAndStaysOpen()
		{
			using (var s = new Sessione())
			{
				var msg = new List<string>();
				using (new Risposte(Ok<FormImportExport>(d => ((ComboBox)F(d, "cb_formati")).SelectedIndex = 0), Messaggio(msg), Chiudi<FormImportExport>(DialogResult.Cancel)))
					Click(s.Form, "Importazione_Click");
				Assert.Equal(new[] { "Scegliere un file da importare!" }, msg);
				Assert.Single(s.Albero.Nodes);
			}
		}

		[Fact]
		public void PregeoTab_BookShown_RelWrappedAt70_CenWritten_DisPicked_MeanHeight()
		{
			using (var s = new Sessione())
			{
				((TabControl)F(s.Form, "tabControl1")).SelectedIndex = 2;
				RichTextBox libretto = (RichTextBox)F(s.Form, "richTextBoxLibrettoDat");
				Assert.Contains("1|A|1.550||", libretto.Text);
				Set(Corrente(s).datiPregeo, 25101, "Catania");
				Assert.StartsWith("0|Prova|Catania|", libretto.Text);

				DatiDictionaryEventArgs Pulsante(int codice, string valore = "")
				{
					var e = new DatiDictionaryEventArgs(new DatoMgd(codice) { stringa = valore });
					Call(s.Form, "dictionaryDatiGenPregeo_CDButtonClick", null, e);
					return e;
				}
				string parole = string.Join(" ", Enumerable.Range(1, 40).Select(i => "parola" + i));
				DatiDictionaryEventArgs rel;
				using (new Risposte(Ok<FormRelazione>(d => d.panel.Controls[0].Text = parole)))
					rel = Pulsante(25112);
				string[] righe = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(s.Ril.fileName), rel.Dato.stringa));
				Assert.True(righe.Length > 1 && righe.All(l => l.Length <= 70));
				Assert.Equal(parole, string.Join(" ", righe));

				DatiDictionaryEventArgs cen;
				using (new Risposte(Ok<FormRelazione>(d => d.panel.Controls[0].Text = "Foglio 12\r\nparticella 34")))
					cen = Pulsante(25113);
				Assert.EndsWith(".cen", cen.Dato.stringa);
				string titolo = null;
				using (new Risposte(Ok<FormRelazione>(d => titolo = d.Text)))
					Pulsante(25113, cen.Dato.stringa);
				Assert.Equal("Dati censuari", titolo);
				Assert.Equal(new[] { "Foglio 12", "particella 34", "" }, File.ReadAllLines(Path.Combine(Path.GetDirectoryName(s.Ril.fileName), cen.Dato.stringa)));

				string dis = Path.Combine(Cd, "mappa.dis");
				File.WriteAllText(dis, "");
				using (new Risposte(FileScelto(dis)))
					Assert.Equal(dis, Pulsante(25116).Dato.stringa);
				Assert.Equal(101, Pulsante(25108).Dato.reale, 3);
			}
		}
	}
}
