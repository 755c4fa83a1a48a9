using System.Drawing;
using System.Windows.Forms;
using Quatania.CDFoundationMix;
using Quatania.CDTranslatorMgd;
using Quatania.GenericForms;

namespace Quatania.CDLabels
{
	/// <summary>Edits a format (decimals, prefix, suffix) in a sheet; the caller keeps it only on OK.</summary>
	public class FormatoDato_Form : Form
	{
		private readonly CDDictionaryControl datiFormato = new CDDictionaryControl();
		private readonly Button buttonOK = new Button();
		private readonly Button buttonCanc = new Button();

		public FormatoDato_Form(ref ICDObjectMgd dato, IDizionarioMgd diz)
		{
			Text = diz.TrMsg("Formato");
			ClientSize = new Size(320, 160);
			StartPosition = FormStartPosition.CenterParent;
			ShowIcon = false;
			datiFormato.Dock = DockStyle.Fill;
			Panel pulsanti = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			buttonOK.Text = diz.TrMsg("OK");
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(155, 3);
			buttonCanc.Text = diz.TrMsg("Annulla");
			buttonCanc.DialogResult = DialogResult.Cancel;
			buttonCanc.Location = new Point(237, 3);
			pulsanti.Controls.Add(buttonOK);
			pulsanti.Controls.Add(buttonCanc);
			Controls.Add(datiFormato);
			Controls.Add(pulsanti);
			AcceptButton = buttonOK;
			CancelButton = buttonCanc;
			datiFormato.setDictionaryData(dato as IDatiDictionary, 0);
		}
	}
}
