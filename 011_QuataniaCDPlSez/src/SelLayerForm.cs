using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDPlSez
{
	/// <summary>Picks a layer of the drawing.</summary>
	public class SelLayerForm : Form
	{
		private readonly ListBox listaLayer = new ListBox { Dock = DockStyle.Fill };

		public string NomeLayer => listaLayer.SelectedItem as string ?? "";

		public SelLayerForm(IDizionarioMgd diz)
		{
			Text = diz.TrMsg("Seleziona layer");
			ClientSize = new System.Drawing.Size(240, 300);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Button ok = new Button { Text = diz.TrMsg("Ok"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(listaLayer);
			Controls.Add(ok);
			AcceptButton = ok;
			listaLayer.DoubleClick += (s, e) => { if (listaLayer.SelectedItem != null) DialogResult = DialogResult.OK; };
		}

		public void caricaListaLayer()
		{
			CADDatoArrayMgd nomi = new CADDatoArrayMgd();
			CADFactory.GetTableUtils().FindLayerNamesByNamePrefix("", nomi);
			listaLayer.Items.Clear();
			foreach (CADDatoArrayMgd.CADDato n in nomi)
				listaLayer.Items.Add(n.GetStringa());
			listaLayer.Sorted = true;
		}
	}
}
