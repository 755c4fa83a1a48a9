/*
 * Plain closable dialog whose public panel callers fill with their own content; it translates its
 * close button label when created.
 */
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.cdrilievo {
	public partial class FormOk : Form {
		public Panel panel;
		private IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");

		public FormOk() {
			InitializeComponent();
			traduciStringhe();
		}
		private void traduciStringhe() {
			buttonOk.Text = _diz1.TrMsg("Chiudi");
		}
	}
}
