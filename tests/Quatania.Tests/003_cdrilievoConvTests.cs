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
				string txt = Path.Combine(Cd, "punti.txt"), testi = null;
				var msg = new List<string>();
				using (new Risposte(Formato(0), FileScelto(txt), Messaggio(msg)))
					Click(s.Form, "esportaRilievoToolStripMenuItem_Click");
				Assert.Equal(new[] { "Esportazione terminata!" }, msg);
				testi = File.ReadAllText(txt);
				Assert.Contains("P1,1080", testi);

				using (new Risposte(Formato(0), FileScelto(txt), Ok<FormAsciiImport>()))
					Click(s.Form, "Importazione_Click");
				Rilievo r = Corrente(s);
				Assert.Equal(Path.Combine(Cd, "punti.lll"), r.fileName.Replace('\\', '/'));
				Coordinate(r.rilievo.getPunti(), "P1", 1080, 1020, 101.234);
				Coordinate(r.rilievo.getPunti(), "P3", 1220, 1130, 100.5);
			}
		}
	}
}
