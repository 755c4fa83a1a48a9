using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PointCloudLoader;
using PointCloudModel;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace PointCloudForm
{
	/// <summary>
	/// The triangulator options dialog: a cloud model in memory, the selection (the whole model or
	/// the polyline bounding it), its triangulation, and the contour lines over that triangulation.
	/// The triangulation and contour dialogs disable it while they run.
	/// </summary>
	public class CTriangulatorForm : System.Windows.Forms.Form
	{
		private IDizionarioMgd diz;
		private CLoader modelLoader = new CLoader();
		// "" the whole model, else the handle of the polyline bounding the selection.
		private string selectionName = "";
		private Point3DMgd legendPt;

		private ComboBox comboBox_Model;
		private TextBox textBox_Selection;
		private Button button_Selection;
		private Button button_Triangulate;
		private GroupBox groupBox_Curves;
		private TextBox textBox_Layer;
		private Button button_Layer;
		private NumericUpDown nud_MinElev;
		private NumericUpDown nud_MaxElev;
		private NumericUpDown nud_Equidist;
		private CheckBox checkBox_Princ;
		private CheckBox checkBox_CurveA;
		private NumericUpDown nud_PassoA;
		private CheckBox checkBox_CurveB;
		private NumericUpDown nud_PassoB;
		private CheckBox checkBox_Colors;
		private NumericUpDown nud_Classes;
		private Button button_Legend;
		private Button button_Curves;
		private Button button_Close;

		/// <summary>The triangulator, once the product's licence is accepted.</summary>
		public static void Start()
		{
			if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
				return;
			new CTriangulatorForm().ShowDialog();
		}

		public CTriangulatorForm()
		{
			diz = IDizionarioFactoryMgd.getFactory().getDizionario("PointCloudInterface.dll");
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			comboBox_Model = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			textBox_Selection = new TextBox { ReadOnly = true, Text = diz.TrMsg("Intero modello") };
			button_Selection = new Button { Text = diz.TrMsg("Polilinea...") };
			button_Triangulate = new Button { Text = diz.TrMsg("Triangola") };
			groupBox_Curves = new GroupBox { Text = diz.TrMsg("Curve di livello"), Location = new Point(8, 100), Size = new Size(396, 190) };
			textBox_Layer = new TextBox { Text = "CURVE" };
			button_Layer = new Button { Text = "..." };
			nud_MinElev = Numero(3, -100000, 100000, 0);
			nud_MaxElev = Numero(3, -100000, 100000, 0);
			nud_Equidist = Numero(2, 0.01m, 1000, 1);
			checkBox_Princ = new CheckBox { Text = diz.TrMsg("Curve principali"), Checked = true };
			checkBox_CurveA = new CheckBox { Text = diz.TrMsg("Curve A (rosso) ogni") };
			nud_PassoA = Numero(0, 1, 1000, 5);
			checkBox_CurveB = new CheckBox { Text = diz.TrMsg("Curve B (blu) ogni") };
			nud_PassoB = Numero(0, 1, 1000, 10);
			checkBox_Colors = new CheckBox { Text = diz.TrMsg("Punti colorati, classi") };
			nud_Classes = Numero(0, 1, 100, 5);
			button_Legend = new Button { Text = diz.TrMsg("Legenda...") };
			button_Curves = new Button { Text = diz.TrMsg("Crea curve") };
			button_Close = new Button { Text = diz.TrMsg("Chiudi"), DialogResult = DialogResult.Cancel };

			Place(this, new Label { Text = diz.TrMsg("Modello") }, 8, 12, 90);
			Place(this, comboBox_Model, 100, 10, 300);
			Place(this, new Label { Text = diz.TrMsg("Selezione") }, 8, 42, 90);
			Place(this, textBox_Selection, 100, 40, 200);
			Place(this, button_Selection, 308, 38, 92);
			Place(this, button_Triangulate, 308, 68, 92);
			Controls.Add(groupBox_Curves);
			Place(groupBox_Curves, new Label { Text = diz.TrMsg("Layer") }, 8, 22, 90);
			Place(groupBox_Curves, textBox_Layer, 100, 20, 200);
			Place(groupBox_Curves, button_Layer, 308, 18, 30);
			Place(groupBox_Curves, new Label { Text = diz.TrMsg("Quota min.") }, 8, 50, 90);
			Place(groupBox_Curves, nud_MinElev, 100, 48, 90);
			Place(groupBox_Curves, new Label { Text = diz.TrMsg("Quota max.") }, 200, 50, 90);
			Place(groupBox_Curves, nud_MaxElev, 292, 48, 90);
			Place(groupBox_Curves, new Label { Text = diz.TrMsg("Equidistanza") }, 8, 78, 90);
			Place(groupBox_Curves, nud_Equidist, 100, 76, 90);
			Place(groupBox_Curves, checkBox_Princ, 200, 76, 180);
			Place(groupBox_Curves, checkBox_CurveA, 8, 104, 180);
			Place(groupBox_Curves, nud_PassoA, 200, 104, 60);
			Place(groupBox_Curves, checkBox_CurveB, 8, 130, 180);
			Place(groupBox_Curves, nud_PassoB, 200, 130, 60);
			Place(groupBox_Curves, checkBox_Colors, 8, 156, 190);
			Place(groupBox_Curves, nud_Classes, 200, 156, 60);
			Place(groupBox_Curves, button_Legend, 270, 154, 112);
			Place(this, button_Curves, 8, 300, 120);
			Place(this, button_Close, 312, 300, 92);

			comboBox_Model.SelectedIndexChanged += new EventHandler(comboBox_Model_SelectedIndexChanged);
			button_Selection.Click += new EventHandler(button_Selection_Click);
			button_Triangulate.Click += new EventHandler(button_Triangulate_Click);
			button_Layer.Click += new EventHandler(button_Layer_Click);
			button_Legend.Click += new EventHandler(button_Legend_Click);
			button_Curves.Click += new EventHandler(button_Curves_Click);
			Load += new EventHandler(CTriangulatorForm_Load);
			Closed += new EventHandler(CTriangulatorForm_Closed);

			CancelButton = button_Close;
			ClientSize = new Size(412, 334);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = diz.TrMsg("Triangolazione Nuvole Punti");
		}

		private static NumericUpDown Numero(int decimals, decimal min, decimal max, decimal value) =>
			new NumericUpDown { DecimalPlaces = decimals, Minimum = min, Maximum = max, Value = value, Increment = decimals > 0 ? 0.5m : 1 };

		private static void Place(Control parent, Control c, int x, int y, int width)
		{
			c.Location = new Point(x, y);
			c.Width = width;
			parent.Controls.Add(c);
		}

		private void CTriangulatorForm_Load(object sender, EventArgs e)
		{
			CRunningFormReference.triangulatorForm = this;
			ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
			if (modelList != null)
				foreach (CManagedModel mdl in modelList)
					comboBox_Model.Items.Add(mdl.Name);
			if (comboBox_Model.Items.Count > 0)
				comboBox_Model.SelectedIndex = 0;
		}

		private void CTriangulatorForm_Closed(object sender, EventArgs e)
		{
			CRunningFormReference.triangulatorForm = null;
		}

		/// <summary>The contour range starts as the model's elevations.</summary>
		private void comboBox_Model_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (CManagedModel mdl in modelLoader.GetModelsInMemoryMgd())
				if (mdl.Name == (string)comboBox_Model.SelectedItem)
				{
					nud_MinElev.Value = Math.Round((decimal)mdl.MinElev, 3);
					nud_MaxElev.Value = Math.Round((decimal)mdl.MaxElev, 3);
				}
		}

		/// <summary>The polyline bounding the selection; none picked, the whole model.</summary>
		private void button_Selection_Click(object sender, EventArgs e)
		{
			selectionName = "";
			if (CADFactory.GetEntityUtils().SelPolyline(diz.TrMsg("\nSelezionare la polilinea di contorno: "), out IPolylineIDMgd pl, out Point3DMgd pt) > 0)
				pl.GetAsciiHandle(ref selectionName);
			textBox_Selection.Text = selectionName == "" ? diz.TrMsg("Intero modello") : selectionName;
		}

		private bool ModelSelected()
		{
			if (comboBox_Model.SelectedItem != null)
				return true;
			MessageBox.Show(diz.TrMsg("E' necessario selezionare almeno un modello"), diz.TrMsg("CIVIL Design"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}

		private void button_Triangulate_Click(object sender, EventArgs e)
		{
			if (!ModelSelected())
				return;
			ArrayList indexList = new ArrayList();
			if (selectionName != "")
				indexList.Add(selectionName);
			new CTriangulatorThreadForm((string)comboBox_Model.SelectedItem, indexList).ShowDialog(this);
		}

		private void button_Layer_Click(object sender, EventArgs e)
		{
			using (PointCloud_LayerForm layerForm = new PointCloud_LayerForm())
				if (layerForm.ShowDialog(this) == DialogResult.OK)
					textBox_Layer.Text = layerForm.Selected_layer;
		}

		/// <summary>The legend's insertion point; none picked, no legend.</summary>
		private void button_Legend_Click(object sender, EventArgs e)
		{
			CADFactory.GetGeneralUtils().GetPoint(null, diz.TrMsg("\nPunto di inserimento legenda: "), out legendPt);
		}

		/// <summary>
		/// The contours of the selection's triangulation from the minimum to the maximum elevation;
		/// the coloured points take the classes that split that range evenly, blue to red.
		/// </summary>
		private void button_Curves_Click(object sender, EventArgs e)
		{
			if (!ModelSelected())
				return;
			double minElev = (double)nud_MinElev.Value, maxElev = (double)nud_MaxElev.Value;
			List<CDColorRangeMgd> colors = new List<CDColorRangeMgd>();
			int n = checkBox_Colors.Checked ? (int)nud_Classes.Value : 0;
			for (int i = 0; i < n; i++)
			{
				int red = n == 1 ? 255 : 255 * i / (n - 1);
				colors.Add(new CDColorRangeMgd { Color = Color.FromArgb(red, 0, 255 - red), Min = minElev + i * (maxElev - minElev) / n, Max = minElev + (i + 1) * (maxElev - minElev) / n });
			}
			new CIsoThreadForm((string)comboBox_Model.SelectedItem, selectionName, textBox_Layer.Text, minElev, maxElev, (double)nud_Equidist.Value,
				checkBox_Princ.Checked ? 1 : 0, checkBox_CurveA.Checked ? 1 : 0, (int)nud_PassoA.Value, checkBox_CurveB.Checked ? 1 : 0, (int)nud_PassoB.Value,
				checkBox_Colors.Checked ? 1 : 0, colors, legendPt).ShowDialog(this);
		}

		public void ControlAbilitation(bool abilitation)
		{
			foreach (Control c in Controls)
				c.Enabled = abilitation;
		}
	}
}
