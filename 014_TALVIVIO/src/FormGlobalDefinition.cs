/*
 * Dialog where the user chooses whether 3D objects are defined from a named definition style or
 * from the drawing, and where styles can be created or edited. The constructor fills the combo box
 * from the style manager's Styles and restores the previous choice. Two static fields keep the
 * chosen style name and the style/drawing mode across instances of the dialog. A new or edited
 * style goes through FormDefine3DObjStyle and is written to the scenario folder only when that
 * dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDTranslatorMgd;
using QuataniaIng.IDSDomain.Entities;
using System.Collections.Generic;

namespace TALVIVIO
{
	/// <summary>
	/// Interfaccia per gestire globalmente la definizione degli oggetti 3D
	/// </summary>
	public partial class FormGlobalDefinition : Form
	{
		/// <summary>
		/// Static so the last selected style outlives the dialog; it is stored on FormClosing, and
		/// only when the combo box has items.
		/// </summary>
		private static string lastStyle;
		private static bool usaStile = true;
		private IDizionarioMgd diz;
		private DefinitionStyleManager defStyleMgr;
		private CdClassificationManager clasMgr;
		private CDMaterialManager matMgr;
		private List<Specification> specs;
		public FormGlobalDefinition(IDizionarioMgd _diz, DefinitionStyleManager _defStyleMgr, CdClassificationManager _cm, CDMaterialManager _mm, List<Specification> _specs = null)
		{
			InitializeComponent();
			diz = _diz;
			defStyleMgr = _defStyleMgr;
			clasMgr = _cm;
			matMgr = _mm;
			specs = _specs;
			TraduciStringhe();
			foreach (DefinitionStyle style in defStyleMgr.Styles)
			{
				cb_stili.Items.Add(style.StyleName);
			}
			if (cb_stili.Items.Count > 0)
			{
				if (!String.IsNullOrEmpty(lastStyle))
				{
					int idx = cb_stili.Items.IndexOf(lastStyle);
					// A remembered name that is no longer listed makes IndexOf return -1, so
					// selection falls back to the first style.
					cb_stili.SelectedIndex = idx<0? 0: idx;
				}
				else
				{
					cb_stili.SelectedIndex = 0;
				}
			}
			rb_stile.Checked = usaStile;
			rb_dis.Checked = !usaStile;
			gb_stile.Enabled = usaStile;
			b_edit.Click += B_edit_Click;
			b_new.Click += B_new_Click;
			rb_stile.CheckedChanged += Rb_CheckedChanged;
			rb_dis.CheckedChanged += Rb_CheckedChanged;
			FormClosing += FormGlobalDefinition_FormClosing;
			// Runs after TraduciStringhe and replaces the group box title with a freshly
			// translated one plus the scenario name.
			gb_stile.Text = diz.TrMsg("Stile di definizione") + " - Scenario " + defStyleMgr.Scenario;
		}

		private void FormGlobalDefinition_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (cb_stili.Items.Count > 0)
			{
				lastStyle = cb_stili.Text;
			}
		}

		private void TraduciStringhe() {
			Text = diz.TrMsg(Text);
			rb_dis.Text =diz. TrMsg(rb_dis.Text);
			rb_stile.Text = diz.TrMsg(rb_stile.Text);
			gb_stile.Text = diz.TrMsg(gb_stile.Text);
			b_edit.Text = diz.TrMsg(b_edit.Text);
			b_new.Text = diz.TrMsg(b_new.Text);
			b_ok.Text = diz.TrMsg(b_ok.Text);
			b_cancel.Text = diz.TrMsg(b_cancel.Text);
		}

		private void Rb_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons share this handler, and it reads rb_stile, so the result is the
			// same whichever button fired.
			usaStile = rb_stile.Checked;
			gb_stile.Enabled = usaStile;
		}

		private void B_new_Click(object sender, EventArgs e)
		{
			FormAsk fa = new FormAsk(diz.TrMsg("Nuovo stile"), diz.TrMsg("Nome stile"));
			if (fa.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			// The name check ignores case, so "Base" clashes with an existing "base".
			DefinitionStyle now = defStyleMgr.Styles.FirstOrDefault(t => t.StyleName.ToLower() == fa.getAskText().ToLower());
			if (now != null)
			{
				MessageBox.Show(null, diz.TrMsg("Nome stile già esistente!"), "CIVIL Design");
				return;
			}
			DefinitionStyle ds = new DefinitionStyle(fa.getAskText(), defStyleMgr.DrawLayers);
			string curCls = "";
			string curClsStyle = "";
			clasMgr.LoadCurrent(ref curCls, ref curClsStyle);
			// Presets apply only when a current classification exists and its style is not
			// "default"; otherwise the new style keeps its initial elements.
			if (curCls != "" && curClsStyle != "default") {
				// If the classification or user style is not found this is null, so only materials
				// are assigned below.
				UserStyle usePredefinedStyle = clasMgr.Classifications.FirstOrDefault(t => t.Name == curCls)?.UserStyles.FirstOrDefault(t => t.Name == curClsStyle);
				foreach (Obj3D el in ds.Elements) {
					if (usePredefinedStyle != null) {
						el.ClassificationName = curCls;
						el.UserStyleName = curClsStyle;
						el.ClassificationElement=usePredefinedStyle.Elements.FirstOrDefault(t => t.ObjectLayer == el.Layer);
						if (el.ClassificationElement != null) {
							el.ObjType = el.ClassificationElement.ObjectType;
						}
					}
					// Every material whose layers contain the element's layer overwrites the
					// previous one, so the last match in the list wins.
					matMgr.Materials.ForEach(t => {
						if (t.Layers.Contains(el.Layer)) {
							el.Material = t;
						}
					});
				}
			}
			FormDefine3DObjStyle fg = new FormDefine3DObjStyle(diz, ds,clasMgr,matMgr, defStyleMgr.CadMaterialLayers,defStyleMgr.Layer_3D,specs);
			if (fg.ShowDialog() == DialogResult.OK)
			{
				// The style is saved and listed only on OK; cancelling discards it.
				ds.Write(Program.GetScenarioFolder());
				defStyleMgr.Styles.Add(ds);
				cb_stili.Items.Add(ds.StyleName);
			}
		}

		private void B_edit_Click(object sender, EventArgs e)
		{
			// Exact, case-sensitive match on the combo text; if nothing matches, the click does
			// nothing.
			DefinitionStyle ds = defStyleMgr.Styles.Find(t => t.StyleName == cb_stili.Text);
			if (ds != null)
			{
				FormDefine3DObjStyle fg = new FormDefine3DObjStyle(diz, ds,clasMgr,matMgr, defStyleMgr.CadMaterialLayers,defStyleMgr.Layer_3D,specs);
				if (fg.ShowDialog() == DialogResult.OK)
				{
					ds.Write(Program.GetScenarioFolder());
				}
			}
		}

		/// <summary>
		/// Returns the static flag, so it reflects the last choice made in any instance.
		/// </summary>
		public Boolean GetUsaStile()
		{
			return usaStile;
		}

		public String GetSelectedStyleName()
		{
			return cb_stili.Text;
		}
	}
}
