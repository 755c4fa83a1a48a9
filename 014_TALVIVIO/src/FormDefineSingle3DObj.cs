/*
 * Edits the BIM definition of the first object in an Objects3D collection: its type, predefined
 * enum type, user-defined type, name, description, classification element, material, length,
 * reference alignment and linear-placement flag. The constructor embeds an ObjDefinition control,
 * routes its callbacks to this form's handlers and fills the classification, material and
 * alignment lists. SetObjectDefinitionData then selects the object's current values in those
 * lists. The class, style and object-type handlers keep the dependent lists and the IDS button in
 * step while the user edits. Nothing is written back to the object until FormClosing runs with
 * DialogResult.OK, and the caller then reads the extension choice and alignment index through the
 * two public getters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Extensions;
using Attribute = QuataniaIng.IDSDomain.Entities.Attribute;
using Classification = Quatania.CDBIM_Classifications.Classification;

namespace TALVIVIO
{
	/// <summary>
	/// Only Objs3D[0] of the collection passed in is read and written. Every edit stays in the
	/// controls until the dialog closes with OK.
	/// </summary>
	public class FormDefineSingle3DObj : Form
	{
		/// <summary>
		/// Dictionary whose TrMsg supplies every text the user sees, including the placeholder that
		/// FormClosing compares against.
		/// </summary>
		IDizionarioMgd diz;

		/// <summary>
		/// Embedded editor that holds the object, classification and material controls; its
		/// delegate properties call back into this form.
		/// </summary>
		ObjDefinition od;

		Objects3D o3d;
		Obj3D ob;

		/// <summary>
		/// The enum value that shows the free-text user-defined type box, and the only value for
		/// which ObjUserDefType is kept on save.
		/// </summary>
		const string USERDEFINED = "USERDEFINED";

		// dati di classificazione
		CdClassificationManager clsMgr;
		CDMaterialManager matMgr;
		/// <summary>
		/// Set by the class and style callbacks; OnUC_Style_Changed does nothing while currentCls
		/// is null.
		/// </summary>
		Classification currentCls;
		UserStyle currentStyle;

		// alcune informazioni
		private ToolTip tp = new ToolTip();
		/// <summary>
		/// Culture used to format the quantities; the Double.TryParse on save also uses the current
		/// culture, so the length text parses back.
		/// </summary>
		System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;

		/// <summary>
		/// Parallel lists whose entries share an index, with the "none" entry at index 0; cb_trac
		/// shows nomiAssi, so its SelectedIndex also indexes nomiInterniAssi.
		/// </summary>
		List<string> nomiAssi = new List<string>();
		List<string> nomiInterniAssi = new List<string>();

		/// <summary>
		/// Last accepted combo indexes, with -1 meaning no selection; they are used to restore the
		/// combos after a class with no styles is chosen or a non-zero type is picked again.
		/// </summary>
		int lastCB_class_index = -1;
		int lastCB_stili_index = -1;

		/// <summary>
		/// Classification and style names to preselect when the object's own names are not found in
		/// the combos.
		/// </summary>
		string curCls = "";
		string curStyle = "";

		/// <summary>
		/// Always the first item of CB_class, so index 0 means "no classification".
		/// </summary>
		private string nessunaClassificazione = "--- Nessuna ---";

		List<ITracciato> assi;
		/// <summary>
		/// Stays null until a point pick succeeds; until then the hover tooltip shows the entity's
		/// extents centre instead.
		/// </summary>
		Point3DMgd objPosition;

		/// <summary>
		/// Count of type picks that differ from the previous one; a non-zero count makes
		/// FormClosing ask for confirmation.
		/// </summary>
		private int numTypeChanges = 0;
		/// <summary>
		/// The value -9999 means no type has been picked yet.
		/// </summary>
		private int precType = -9999;
		/// <summary>
		/// Copied to ob.Reset on save; it is true only when a type change was confirmed.
		/// </summary>
		private bool resetObj = false;

		/// <summary>
		/// When null, the IDS button is hidden and GetObjIdsSpecification returns null.
		/// </summary>
		List<Specification> specs;

		private IContainer components = null;
		private SplitContainer splitContainer1;
		private Button button2;
		private Button button1;
		private Label l_matCad;
		private TextBox tb_volume;
		private Label label3;
		private TextBox tb_area;
		private Label label2;
		private TextBox tb_lung;
		private Label label1;
		private Button b_help;
		private Label l_pos;
		private Button b_xyz;
		private ComboBox cb_trac;
		private ComboBox cb_ext;
		private Label l_ext;
		private Button b_xy;
		private Button b_z;
		private GroupBox gb_trac;
		private CheckBox ck_linearPlacement;

		public FormDefineSingle3DObj(IDizionarioMgd _diz, Objects3D _o3d, CdClassificationManager _clsMgr, CDMaterialManager _matMgr, List<ITracciato> _assi, bool showQuantities = true, List<Specification> _specs = null)
		{
			// The designer controls must exist before the embedded editor is added to Panel1 and
			// before the lists are filled.
			InitializeComponent();

			diz = _diz;

			o3d = _o3d;
			clsMgr = _clsMgr;
			matMgr = _matMgr;

			assi = _assi;

			specs = _specs;

			l_matCad.Visible = false;

			// Throws if the collection holds no objects.
			ob = o3d.Objs3D[0];

			// inizializzazione del control
			od = new ObjDefinition(diz);

			od.Dock = System.Windows.Forms.DockStyle.Fill;

			splitContainer1.Panel1.Controls.Add(od);

			// The callbacks are assigned before SetObjectDefinitionData sets any selection, so the
			// handlers are in place for those changes.
			od.GetClassNameDelegateCallback = new ObjDefinition.GetClassNameDelegate(OnUC_Class_Changed);
			od.GetStyleNameDelegateCallback = new ObjDefinition.GetStyleNameDelegate(OnUC_Style_Changed);
			od.GetObjTypeDelegateCallback = new ObjDefinition.GetObjTypeDelegate(OnUC_TypeEnum_Changed);
			od.ObjDelegateCallback = new ObjDefinition.BObjDelegate(OnUC_Obj_Click);

			od.IdsDelegateCallback = new ObjDefinition.BIdsDelegate(OnUC_Ids_Click);

			if (specs == null) {
				od.B_Ids.Visible = false;
			}

			// impostazione nuove dimensioni del control
			int heightGBClass = splitContainer1.Panel1.Height;

			// The classification group takes half of the top panel's height.
			od.GB_class.Height = heightGBClass / 2;

			this.Text = diz.TrMsg("Definizione singolo Oggetto 3D");
			od.L_obj.Text = diz.TrMsg("Oggetto");

			if (ob.ObjTypeEnum != USERDEFINED)
			{
				od.TB_UserDef.Visible = false;
			}

			od.CB_class.DrawMode = od.CB_stili.DrawMode = od.CB_objEnum.DrawMode = DrawMode.Normal;

			// caricamento classificazione attuale se esiste
			if (ob.ClassificationElement == null) {
				clsMgr.LoadCurrent(ref curCls, ref curStyle);
			} else {
				curCls = ob.ClassificationName;
				curStyle = ob.UserStyleName;
			}

			// popolo combobox classificazioni
			od.CB_class.Items.Add(diz.TrMsg(this.nessunaClassificazione));
			clsMgr.Classifications.ForEach(t => od.CB_class.Items.Add(t.Name));

			// popolo i materiali
			List<string> labs = matMgr.GetAllCategories();

			// One collapsible group is added per material category.
			if (labs.Count > 0) {
				labs.ForEach(t => {
					ListViewGroup gr = new ListViewGroup(t, HorizontalAlignment.Left);
					od.LV_materiali.Groups.Add(gr);
				});
			}
			 
			// Each material goes into the group whose header equals its category; if several
			// headers match, the last one wins, and a material with no match is left ungrouped.
			// Tag keeps the CDMaterial so that SetObjectDefinitionData and FormClosing can match
			// it.
			matMgr.Materials.ForEach(t => {
				ListViewItem lvi = od.LV_materiali.Items.Add(t.Name);
				lvi.SubItems.Add(t.Descriprion);
				lvi.Tag = t;
				foreach (ListViewGroup gp in od.LV_materiali.Groups) {
					if (gp.Header == t.Category) lvi.Group = gp;
				}
			});

			// impostazione verifica e visualizzazione materiale CAD
			if (ob.HasCADMaterial) {
				od.SC_1.Panel2Collapsed = true;
				l_matCad.Visible = true;
				l_matCad.Text = diz.TrMsg("All'entità è assegnato un materiale CAD");
			}

			// impostazione delle dimensioni dei controlli dei tipi
			od.LV_class.Columns[0].Width = 100;
			od.LV_class.Columns[1].Width = od.LV_class.Width - 110;
			od.LV_materiali.Columns[0].Width = od.LV_materiali.Width - 150;
			od.LV_materiali.Columns[1].Width = 120;

			// adatto il control della classificazione
			od.LV_materiali.SetGroupState(ListViewGroupCollapse.ListViewGroupState.Collapsible, "");

			// inizializzazione del valore del tipo
			this.SetObjectDefinitionData();

			// modifiche su interfaccia generale
			if (showQuantities)
			{
				double area = 0.0;
				double volume = 0.0;

				CADFactory.GetModelingUtils().GetQuantities(ob.EntId, ref area, ref volume);

				tb_lung.Text = ob.Length.ToString("N3", ci);
				tb_area.Text = area.ToString("N3", ci);
				tb_volume.Text = volume.ToString("N3", ci);
			}
			else
			{
				// With the quantities hidden, tb_lung stays empty, so the TryParse on save fails
				// and ob.Length is kept.
				label1.Visible = label2.Visible = label3.Visible = false;
				tb_lung.Visible = tb_area.Visible = tb_volume.Visible = false;

				gb_trac.Visible = false;
				l_ext.Visible = false;
				cb_ext.Visible = false;

				splitContainer1.SplitterDistance = 590;
			}

			l_pos.Text = "";
			b_xyz.Visible = b_xy.Visible = b_z.Visible = l_pos.Visible = false;

			// Without alignments, both name lists stay empty, so the save skips NomeInteroTrac;
			// cb_trac keeps index -1, so ExportLinearPlacement takes the checkbox's unchecked
			// state.
			if (assi == null)
			{
				cb_trac.Enabled = false;
				this.ck_linearPlacement.Enabled = false;
			}
			else 
			{
				nomiAssi.Add(diz.TrMsg("Nessuno"));
				nomiInterniAssi.Add(diz.TrMsg(""));

				// The same DatoMgd is reused for both reads: the string read with 22400 goes into
				// the visible list and the one read with 22403 into the internal list.
				assi.ForEach(t =>
				{
					DatoMgd dato = new DatoMgd();
					t.getDato(22400, dato);
					nomiAssi.Add(dato.stringa);
					t.getDato(22403, dato);
					nomiInterniAssi.Add(dato.stringa);
				});

				this.cb_trac.Items.AddRange(nomiAssi.ToArray());

				// FindIndex returns -1 when nothing matches, and the ind > 0 test maps both -1 and
				// 0 to "none". For example, a match on the second alignment gives ind 2, which
				// selects that alignment.
				int ind = nomiInterniAssi.FindIndex(t => t == ob.NomeInteroTrac);

				this.cb_trac.SelectedIndex = ind > 0 ? ind : 0;

				this.ck_linearPlacement.Checked = ob.ExportLinearPlacement;
			}
		
			// The order of these items is the contract read through GetEstendiDefinizione, where 0
			// means the definition is not extended.
			cb_ext.Items.Add(diz.TrMsg("Non estendere la definizione"));
			cb_ext.Items.Add(diz.TrMsg("Oggetto, Classificazione e Materiale"));
			cb_ext.Items.Add(diz.TrMsg("Classificazione e Materiale"));
			cb_ext.Items.Add(diz.TrMsg("Oggetto"));
			cb_ext.Items.Add(diz.TrMsg("Classificazione"));
			cb_ext.Items.Add(diz.TrMsg("Materiale"));
			cb_ext.Items.Add(diz.TrMsg("Rif. a questo tracciato"));
			cb_ext.Items.Add(diz.TrMsg("Rif. al proprio tracciato"));

			cb_ext.SelectedIndex = 0;

			tp.IsBalloon = true;

			// The visibility is decided again here, because L_Ifc_Class has now been set from the
			// object's type.
			if (GetObjIdsSpecification() == null)
			{
				od.B_Ids.Visible = false;
			}
			else 
			{
				od.B_Ids.Visible = true;
			}

			this.Translate();
		}

		/// <summary>
		/// Passes the designer texts of this form's own controls through the dictionary.
		/// </summary>
		void Translate()
		{
			this.Text = diz.TrMsg(this.Text);

			this.label1.Text = diz.TrMsg(this.label1.Text);
			this.label2.Text = diz.TrMsg(this.label2.Text);
			this.label3.Text = diz.TrMsg(this.label3.Text);

			this.cb_ext.Text = diz.TrMsg(this.cb_ext.Text);
			this.l_ext.Text = diz.TrMsg(this.l_ext.Text);
			this.gb_trac.Text = diz.TrMsg(this.gb_trac.Text);
			this.b_xyz.Text = diz.TrMsg(this.b_xyz.Text);
			this.button2.Text = diz.TrMsg(this.button2.Text);
		}

		/// <summary>
		/// The previous indexes are saved first, so that a class with no styles can revert both
		/// combos to them.
		/// </summary>
		void OnUC_Class_Changed(string className)
		{
			int lastCB_class_index_tmp = lastCB_class_index;
			int lastCB_stili_index_tmp = lastCB_stili_index;

			lastCB_class_index = od.CB_class.SelectedIndex; od.CB_stili.Items.Clear();

			// Index 0 is the placeholder: the element list is cleared and the style index is
			// reset, but currentCls is left as it was.
			if (od.CB_class.SelectedIndex == 0)
			{
				od.LV_class.Items.Clear(); lastCB_stili_index = -1; return;
			}

			// An unknown name leaves currentCls null and the style combo empty.
			currentCls = clsMgr.Classifications.FirstOrDefault(t => t.Name == className);

			if (currentCls != null)
			{
				currentCls.UserStyles.ForEach(t => od.CB_stili.Items.Add(t.Name));

				od.CB_stili.SelectedIndex = -1;
				od.LV_class.Items.Clear();

				if (currentCls.UserStyles.Count == 0) {
					od.CB_class.SelectedIndex   = lastCB_class_index_tmp;
					od.CB_stili.SelectedIndex   = lastCB_stili_index_tmp;
				}
			}
		}

		/// <summary>
		/// Fills LV_class with code, description and layer for each element of the chosen style.
		/// Tag holds the ClassificationElement that FormClosing stores when its row is checked.
		/// </summary>
		void OnUC_Style_Changed(string styleName)
		{
			if (currentCls == null) return;

			lastCB_stili_index = od.CB_stili.SelectedIndex; od.LV_class.Items.Clear();

			currentStyle = currentCls.UserStyles.FirstOrDefault(t => t.Name == styleName);

			if (currentStyle != null)
			{
				currentStyle.Elements.ForEach(t => {
					
					ListViewItem lvi = od.LV_class.Items.Add(t.Code);
					lvi.SubItems.Add(t.Description);
					lvi.SubItems.Add(t.ObjectLayer);
					lvi.Tag = t;
					lvi.Selected = false;
				});
			}
		}

		void OnUC_TypeEnum_Changed(string type)
		{
			if (type == USERDEFINED) od.TB_UserDef.Visible = true; else od.TB_UserDef.Visible = false;
		}

		void OnUC_Obj_Changed() { }
		
		/// <summary>
		/// Opens the object-type tree just below B_Obj and, after OK, updates the type tag, the
		/// enum list, the IFC class label and the IDS button.
		/// </summary>
		void OnUC_Obj_Click()
		{
			FormTreeObj ftd = new FormTreeObj(od.B_Obj.Text, 4);

			Point pt = od.B_Obj.Location;
			int height = od.B_Obj.Height;

			Point topLeft = od.Parent.PointToScreen(pt);
			// Adding the button height moves the popup's top-left corner under B_Obj.
			topLeft.Y += height;

			ftd.StartPosition = FormStartPosition.Manual;
			ftd.Location = topLeft;

			if (ftd.ShowDialog() == DialogResult.OK) {

				BimObj selObj = ftd.SelectedObject;

				// The count is never decremented: for an original type 5, picking 7 counts 1, and
				// picking 5 again counts 2, because 5 differs from the previous pick of 7.
				int newObjType = CdObjectsManager.GetObjectType(selObj.Name);

				// precType starts at -9999, meaning "no pick yet". The first pick is compared with
				// the object's original type, and from the second pick on, each pick that differs
				// from the previous one is counted.
				if (newObjType != (precType != -9999 ? precType : ob.ObjType)) {
					numTypeChanges++;
				}

				// B_Obj.Tag holds the boxed int type that FormClosing casts and saves.
				od.B_Obj.Tag = newObjType;
				od.B_Obj.Text = selObj.Name;

				// Type 0 selects "none" for classification and disables the classification and
				// material groups.
				if (newObjType == 0) {

					od.CB_class.SelectedIndex = 0; lastCB_class_index = 0;
					od.CB_stili.SelectedIndex = -1; lastCB_stili_index = -1;
					od.GB_class.Enabled    = false;
					od.GB_materiali.Enabled = false;

					precType = newObjType;

					// Prima Abilitavamo solo la selezione degli enum
					// ma essendo un caso particolare tanto vale disabilitare
					// anche gli enum!

					od.CB_objEnum.Items.Clear();
					od.L_Ifc_Class.Text = "";

				} else {

					// Restores the classification and style chosen before a type-0 pick.
					od.CB_class.SelectedIndex = lastCB_class_index;
					od.CB_stili.SelectedIndex = lastCB_stili_index;

					od.GB_class.Enabled    = true;
					od.GB_materiali.Enabled = true;

					precType = newObjType;

					// riempimento tipi3D
					List<string> tiposDB3D = CdObjectsManager.GetObjectEnumTypes(newObjType);

					od.CB_objEnum.Enabled = true;
					od.CB_objEnum.Items.Clear();
					od.CB_objEnum.Items.AddRange(tiposDB3D.ToArray());

					// aggiorno informazioni tipo
					od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(newObjType);

					// A single enum is selected automatically; an object with no enum gets
					// NOTDEFINED when the list offers it; otherwise the object's own enum text is
					// reapplied.
					if (tiposDB3D.Count == 1)
					{
						od.CB_objEnum.SelectedIndex = 0;
					}
					else if (ob.ObjTypeEnum == "")
					{
						if (tiposDB3D.Contains("NOTDEFINED")) od.CB_objEnum.Text = "NOTDEFINED";
					}
					else
						od.CB_objEnum.Text = ob.ObjTypeEnum;
				}

				// Non esiste il dictionary oppure non ci sono requisiti per il tipo indicato.
				if (this.GetObjIdsSpecification() == null)
				{
					od.B_Ids.Visible = false;
				}
				else
				{
					od.B_Ids.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// Returns the first specification whose applicability entity name equals the IFC class
		/// label, compared after ToLower, so "IfcWall" matches "IFCWALL". It returns null when
		/// specs is null or nothing matches.
		/// </summary>
		QuataniaIng.IDSDomain.Entities.Specification GetObjIdsSpecification() {
			if (specs == null) { return null; }
			var ifcClass = od.L_Ifc_Class.Text;
			var spec = specs.FirstOrDefault(t => {
				if (t.Applicability.HasEntity() && t.Applicability.Entity.QName().ToLower() == ifcClass.ToLower()) {
					return true;
				}
				return false;
			});
			return spec;
		}

		/// <summary>
		/// Shows a tooltip beside the IDS button that lists the matching specification's
		/// attributes, classifications and materials, each merged from applicability and then
		/// requirements.
		/// </summary>
		void OnUC_Ids_Click()
		{

			var spec = this.GetObjIdsSpecification();

			if (spec != null)
			{
				ToolTip tt = new ToolTip();

				tt.ToolTipIcon = ToolTipIcon.Info;
				tt.ToolTipTitle = diz.TrMsg("IDS corrente: ") + System.IO.Path.GetFileNameWithoutExtension(Program.GetIDSPath());
				tt.AutoPopDelay = 10000;
				tt.IsBalloon = false;

				// Places the tooltip 5 pixels to the right of the button's right edge.
				Point spostamento = new Point(od.B_Ids.Width + 5, 0);

				List<Attribute> Attributes = new List<Attribute>();
				List<QuataniaIng.IDSDomain.Entities.Classification> Classifications = new List<QuataniaIng.IDSDomain.Entities.Classification>();
				List<Material> Materials = new List<Material>();

				Attributes.AddRange(spec.Applicability.Attributes);
				Attributes.AddRange(spec.Requirements.Attributes);
				Classifications.AddRange(spec.Applicability.Classifications);
				Classifications.AddRange(spec.Requirements.Classifications);
				Materials.AddRange(spec.Applicability.Materials);
				Materials.AddRange(spec.Requirements.Materials);

				string info = "\n";
				info += diz.TrMsg("Tipo = ") + spec.Applicability.Entity.QPredefinedType() + "\n\n";
				// A section header is added only when its list is not empty; attributes and
				// classifications with an empty name or system are skipped.
				if (Attributes.Count > 0) info += "○) " + diz.TrMsg("ATTRIBUTI") + "\n";

				foreach (var attr in Attributes)
				{
					if (!String.IsNullOrEmpty(attr.QName()))
					{
						info += " •) " + attr.QName() + "\n";

						if (attr is AttributeEx at)
						{
							info += "\t" + diz.TrMsg("Cardinalità = ") + at.Cardinality + "\n";
						}

						if (!String.IsNullOrEmpty(attr.QValue()))
						{
							info += "\t" + diz.TrMsg("Valore = ") + attr.QValue() + "\n";
						}

						if (attr.QValueRestriction() != null)
						{
							info += "\t" + diz.TrMsg("Restrizioni:") + "\n";
							// Remove(0, 3) drops the first three characters of the base type, so
							// "xs:double" shows as "double".
							info += "\t\t" + diz.TrMsg("Tipo = ") + attr.QValueRestriction().Base.Remove(0, 3) + "\n\t\t";
							attr.QValueRestriction().Facets.ForEach(t => { info += t.Name + " -> " + t.Value + "\n\t\t"; });
							if (attr.QValueRestriction().HasAnnotation())
							{
								info += attr.QValueRestriction().Annotation.Documentation + "\n";
							}
						}
					}
				}

				info += "\n";
				if (Classifications.Count > 0) info += "○) " + diz.TrMsg("CLASSIFICAZIONE") + "\n";

				foreach (QuataniaIng.IDSDomain.Entities.Classification clas in Classifications)
				{
					if (!String.IsNullOrEmpty(clas.QSystem()))
					{
						info += " •) " + clas.QSystem() + "\n";

						if (clas is ClassificationEx at)
						{
							info += "\t" + diz.TrMsg("Cardinalità = ") + at.Cardinality + "\n";
						}

						if (!String.IsNullOrEmpty(clas.QValue()))
						{
							info += "\t" + diz.TrMsg("Valore = ") + clas.QValue() + "\n";
						}

						if (clas.QValueRestriction() != null)
						{
							info += "\t" + diz.TrMsg("Restrizioni:") + "\n";
							info += "\t\t" + diz.TrMsg("Tipo = ") + clas.QValueRestriction().Base.Remove(0, 3) + "\n\t\t";
							clas.QValueRestriction().Facets.ForEach(t => { info += t.Name + " -> " + t.Value + "\n\t\t"; });
							if (clas.QValueRestriction().HasAnnotation())
							{
								info += clas.QValueRestriction().Annotation.Documentation + "\n";
							}
						}
					}
				}

				info += "\n";
				if (Materials.Count > 0) info += "○) " + diz.TrMsg("MATERIALE") + "\n";

				foreach (Material mat in Materials)
				{
					if (!String.IsNullOrEmpty(mat.QValue()))
					{
						info += " •) " + mat.QValue() + "\n";
					}
					else
					{
						// Unlike attributes, every material gets a line, with "Vari" when it has
						// no value.
						info += " •) " + diz.TrMsg("Vari") + "\n";
					}

					if (mat is MaterialEx at)
					{
						info += "\t" + diz.TrMsg("Cardinalità = ") + at.Cardinality + "\n";
					}

					if (mat.QValueRestriction() != null)
					{
						info += "\t" + diz.TrMsg("Restrizioni:") + "\n";
						info += "\t\t" + diz.TrMsg("Tipo = ") + mat.QValueRestriction().Base.Remove(0, 3) + "\n\t\t";
						mat.QValueRestriction().Facets.ForEach(t => { info += t.Name + " -> " + t.Value + "\n\t\t"; });
						if (mat.QValueRestriction().HasAnnotation())
						{
							info += mat.QValueRestriction().Annotation.Documentation + "\n";
						}
					}
				}

				tt.Show(info, od.B_Ids, spostamento);
			}
		}

		/// <summary>
		/// od is created only after InitializeComponent, so the null check covers any size event
		/// raised before then. For example, a 500-pixel-wide LV_class gets a 390-pixel second
		/// column.
		/// </summary>
		void FormDefineSingle3DObj_SizeChanged(object sender, EventArgs e)
		{
			if (od != null)
			{
				od.LV_class.Columns[0].Width = 100;
				od.LV_class.Columns[1].Width = od.LV_class.Width - 110;
				od.LV_materiali.Columns[0].Width = od.LV_materiali.Width - 150;
				od.LV_materiali.Columns[1].Width = 120;
			}
		}

		/// <summary>
		/// Copies the object's values into the editor controls.
		/// </summary>
		void SetObjectDefinitionData()
		{
			od.B_Obj.Text = CdObjectsManager.GetObjectName(ob.ObjType);
			od.B_Obj.Tag = ob.ObjType;

			// riempimento tipi3D
			od.CB_objEnum.Items.Clear();
			od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(ob.ObjType).ToArray()); 
			od.CB_objEnum.Text = ob.ObjTypeEnum;

			od.TB_UserDef.Text = ob.ObjUserDefType;

			od.TB_Nome.Text = ob.Name;
			od.TB_Desc.Text = ob.Description;

			od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(ob.ObjType);

			// classificazioni attive
			int classIndex = od.CB_class.FindStringExact(ob.ClassificationName);

			// If the object's classification is not in the combo, curCls is tried; if that is also
			// absent, FindStringExact gives -1 and nothing is selected.
			if (classIndex == -1) {
				od.CB_class.SelectedIndex = od.CB_class.FindStringExact(curCls);
			} else {
				od.CB_class.SelectedIndex = classIndex;
			}

			// With an element, the object's style is selected, and the first row whose code
			// matches is checked, scrolled into view and highlighted.
			if (ob.ClassificationElement != null)
			{
				classIndex = od.CB_stili.FindStringExact(ob.UserStyleName);
				od.CB_stili.SelectedIndex = classIndex;

				// aggiorno il tipo da mostrare e utilizzare
				if (ob.ObjType == 0) od.B_Obj.Tag = ob.ClassificationElement.ObjectType;

				foreach (ListViewItem li in od.LV_class.Items)
				{
					if (li.Text == ob.ClassificationElement.Code)
					{
						li.Checked = true;
						od.LV_class.EnsureVisible(li.Index);
						li.BackColor = Color.LightGreen;
						break;
					}
				}
			}
			else
			{
				// Without an element, the default style is preselected and every check is cleared.
				classIndex = od.CB_stili.FindStringExact(curStyle);
				od.CB_stili.SelectedIndex = classIndex;
				od.lv_class_ClearChecks();
			}

			// Collapses all material groups, expands the group of the item whose Tag equals the
			// object's material, and checks and highlights that item.
			if (ob.Material != null)
			{
				foreach (ListViewItem li in od.LV_materiali.Items)
				{
					if ((CDMaterial)li.Tag == ob.Material)
					{
						string gname = li.Group.Header;

						od.LV_materiali.SetGroupState(ListViewGroupCollapse.ListViewGroupState.Collapsed | ListViewGroupCollapse.ListViewGroupState.Collapsible, "");
						od.LV_materiali.SetGroupState(ListViewGroupCollapse.ListViewGroupState.Collapsible, gname);

						li.Checked = true;
						li.EnsureVisible();
						li.BackColor = Color.LightSkyBlue;
						break;
					}
				}
			}
			else
			{
				od.LV_materiali.SelectedItems.Clear();
			}

			// specializzo alcuni parametri da MAble
			if (ob.Layer.StartsWith("BIM_SEWER3D-")) {
				if (ob.Layer.Contains("-C-") || ob.Layer.Contains("-J-")) {
					// impedisce la modifica del materiale sui tronchi e giunti
					od.GB_materiali.Enabled = false;
				}
			}

			if (ob.Layer == "BIM_CULVERT3D") {
				// impedire modifica materiali su questo layer 
				od.GB_materiali.Enabled = false;
			}
		}

		/// <summary>
		/// Writes the controls back to ob only when the dialog closes with OK; any other close
		/// leaves the object unchanged.
		/// </summary>
		void FormDefineSingle3DObj_FormClosing(object sender, FormClosingEventArgs e)
		{
			// salvataggio parametri
			if (this.DialogResult == DialogResult.OK)
			{
				// Answering No cancels the close and keeps the dialog open; numTypeChanges is not
				// reset, so the next OK asks again.
				if (numTypeChanges > 0) {
					if (MessageBox.Show(
							this,
							diz.TrMsg("E' stato cambiato il tipo di oggetto!\nSaranno perse le sue seguenti informazioni:\n\nGUID\nProprietà\nQuantità\n\nProcedere?"),
							diz.TrMsg("Attenzione"), 
							MessageBoxButtons.YesNo, 
							MessageBoxIcon.Warning) == DialogResult.No) {

						od.B_Obj.Tag = precType;

						e.Cancel = true;

						return;
					}

					this.resetObj = true;

				} else {

					this.resetObj = false;
				}

				ob.ObjType = (int)od.B_Obj.Tag;
				ob.ObjTypeEnum = od.CB_objEnum.Text;

				if (ob.ObjTypeEnum == USERDEFINED)
				{
					ob.ObjUserDefType = od.TB_UserDef.Text;
				}
				else
				{
					ob.ObjUserDefType = "";
				}

				ob.Name = od.TB_Nome.Text;
				ob.Description = od.TB_Desc.Text;

				// classificazioni
				ob.ClassificationName = od.CB_class.Text;

				// The combo text is compared with the translated placeholder; a match clears the
				// name, style and element together.
				if (ob.ClassificationName != diz.TrMsg(nessunaClassificazione))
				{
					ob.UserStyleName = od.CB_stili.Text;

					// The last checked row wins; with no row checked, the element becomes null
					// while the names are kept.
					ob.ClassificationElement = null;

					foreach (ListViewItem li in od.LV_class.Items)
					{
						if (li.Checked)
						{
							ClassificationElement ce = (ClassificationElement)li.Tag;

							ob.ClassificationElement = ce;
						}
					}
				}
				else
				{
					ob.ClassificationName = ""; ob.UserStyleName = ""; ob.ClassificationElement = null;
				}

				// When the material list is disabled, the object's material is left as it was.
				// Otherwise the last checked item wins, and with none checked the material becomes
				// null.
				if (od.LV_materiali.Enabled)
				{
					ob.Material = null;

					foreach (ListViewItem li in od.LV_materiali.Items)
					{
						if (li.Checked)
						{
							CDMaterial mat = (CDMaterial)li.Tag;

							ob.Material = mat;
						}
					}
				}

				// dimensioni
				double d = 0;

				// The parse uses the current culture, the same one used to format the value; a
				// failed parse keeps the old length.
				if (Double.TryParse(tb_lung.Text, out d))
				{
					ob.Length = d;
				}
				
				// nome interno asse
				if (nomiInterniAssi.Count > 0)
				{
					ob.NomeInteroTrac = nomiInterniAssi[cb_trac.SelectedIndex];
				}

				// Index 0 is "none", so linear placement is never exported without an alignment.
				if (this.cb_trac.SelectedIndex == 0)
				{
					ob.ExportLinearPlacement = false;
				}
				else 
				{
					ob.ExportLinearPlacement = ck_linearPlacement.Checked;
				}

				ob.Reset = this.resetObj;
			}
		}

		/// <summary>
		/// Launches cdhelp.exe from the CD path with a quoted "path|topic" argument; any failure to
		/// start it is ignored.
		/// </summary>
		void b_help_Click(object sender, System.EventArgs e)
		{
			string cdPath = CADFactory.GetGeneralUtils().GetCDPath();

			string param = "\"" + cdPath + "|Comando_Definizione_singolo_oggetto_3D_cddef3dobj_.htm\"";

			try
			{
				System.Diagnostics.Process.Start(cdPath + "cdhelp.exe", param);
			}
			catch { }
		}

		void cb_trac_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Hides the dialog and gives the CAD main window control while a point is picked, then
		/// restores the dialog. A result of 0 or less keeps the previous position; otherwise XYZ,
		/// XY or Z are copied from the point, depending on the button.
		/// </summary>
		void B_pos_click(object sender, EventArgs e)
		{
			CadUtility._EnableMainWindow(true);

			CadUtility._SetActiveMainWindow();
			this.Visible = false;
			CadUtility._SetFocusMainWindow();

			string msg = "";

			if (sender == b_xyz) msg = diz.TrMsg("\nSelezionare un punto per la posizione XYZ dell'oggetto...");
			else if (sender == b_xy) msg = diz.TrMsg("\nSelezionare un punto per la posizione XY dell'oggetto...");
			else if (sender == b_z) msg = diz.TrMsg("\nSelezionare un punto per la posizione Z dell'oggetto...");

			Point3DMgd point3D = null;

			int res = CADFactory.GetGeneralUtils().GetPoint(null, msg, out point3D);

			this.Visible = true;
			CadUtility._EnableMainWindow(false);

			if (res <= 0) return;

			if (objPosition == null)
			{
				objPosition = new Point3DMgd();
			}

			if (sender == b_xyz)
			{
				objPosition.x = point3D.x;
				objPosition.y = point3D.y;
				objPosition.z = point3D.z;
			}
			else if (sender == b_xy)
			{
				objPosition.x = point3D.x;
				objPosition.y = point3D.y;
			}
			else if (sender == b_z)
			{
				objPosition.z = point3D.z;
			}

			cb_trac_SelectedIndexChanged(null, new EventArgs());
		}

		/// <summary>
		/// Before any pick, shows the centre of the entity's extents; for example, min (0,0,0) and
		/// max (10,4,2) give (5.000, 2.000, 1.000).
		/// </summary>
		void B_pos_MouseHover(object sender, EventArgs e)
		{
			string s = "";

			if (objPosition == null)
			{
				Point3DMgd min;
				Point3DMgd max;

				ob.EntId.GetGeomExtents(out min, out max);

				double x = (max.x + min.x) / 2.0;
				double y = (max.y + min.y) / 2.0;
				double z = (max.z + min.z) / 2.0;

				s = String.Format("({0:N3}, {1:N3}, {2:N3})", x, y, z);

				this.tp.Show(s, b_xyz, 3000);
			}
			else 
			{
				double x = objPosition.x;
				double y = objPosition.y;
				double z = objPosition.z;

				s = String.Format("({0:N3}, {1:N3}, {2:N3})", x, y, z);

				this.tp.Show(s, b_xyz, 4000);
			}
		}

		/// <summary>
		/// The index follows the order of the items added to cb_ext in the constructor.
		/// </summary>
		public int GetEstendiDefinizione()
		{
			return cb_ext.SelectedIndex;
		}

		/// <summary>
		/// 0 is the "none" entry, and -1 is returned when no alignments were supplied.
		/// </summary>
		public int GetTracSelectedIndex()
		{
			return cb_trac.SelectedIndex;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The OK and Cancel buttons carry the DialogResult that FormClosing checks.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.l_pos = new System.Windows.Forms.Label();
			this.l_matCad = new System.Windows.Forms.Label();
			this.b_z = new System.Windows.Forms.Button();
			this.b_xyz = new System.Windows.Forms.Button();
			this.b_xy = new System.Windows.Forms.Button();
			this.cb_ext = new System.Windows.Forms.ComboBox();
			this.gb_trac = new System.Windows.Forms.GroupBox();
			this.ck_linearPlacement = new System.Windows.Forms.CheckBox();
			this.cb_trac = new System.Windows.Forms.ComboBox();
			this.b_help = new System.Windows.Forms.Button();
			this.tb_volume = new System.Windows.Forms.TextBox();
			this.l_ext = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tb_area = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_lung = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.gb_trac.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.l_pos);
			this.splitContainer1.Panel1.Controls.Add(this.l_matCad);
			this.splitContainer1.Panel1.Controls.Add(this.b_z);
			this.splitContainer1.Panel1.Controls.Add(this.b_xyz);
			this.splitContainer1.Panel1.Controls.Add(this.b_xy);
			this.splitContainer1.Panel2.Controls.Add(this.cb_ext);
			this.splitContainer1.Panel2.Controls.Add(this.gb_trac);
			this.splitContainer1.Panel2.Controls.Add(this.b_help);
			this.splitContainer1.Panel2.Controls.Add(this.tb_volume);
			this.splitContainer1.Panel2.Controls.Add(this.l_ext);
			this.splitContainer1.Panel2.Controls.Add(this.label3);
			this.splitContainer1.Panel2.Controls.Add(this.tb_area);
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.tb_lung);
			this.splitContainer1.Panel2.Controls.Add(this.label1);
			this.splitContainer1.Panel2.Controls.Add(this.button2);
			this.splitContainer1.Panel2.Controls.Add(this.button1);
			this.splitContainer1.Size = new System.Drawing.Size(534, 743);
			this.splitContainer1.SplitterDistance = 542;
			this.splitContainer1.SplitterWidth = 5;
			this.splitContainer1.TabIndex = 0;
			// 
			// l_pos
			// 
			this.l_pos.AutoSize = true;
			this.l_pos.Location = new System.Drawing.Point(50, 318);
			this.l_pos.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_pos.Name = "l_pos";
			this.l_pos.Size = new System.Drawing.Size(21, 13);
			this.l_pos.TabIndex = 2;
			this.l_pos.Text = "res";
			// 
			// l_matCad
			// 
			this.l_matCad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.l_matCad.AutoSize = true;
			this.l_matCad.Location = new System.Drawing.Point(10, 518);
			this.l_matCad.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_matCad.Name = "l_matCad";
			this.l_matCad.Size = new System.Drawing.Size(43, 13);
			this.l_matCad.TabIndex = 1;
			this.l_matCad.Text = "matCad";
			// 
			// b_z
			// 
			this.b_z.Location = new System.Drawing.Point(136, 273);
			this.b_z.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.b_z.Name = "b_z";
			this.b_z.Size = new System.Drawing.Size(26, 23);
			this.b_z.TabIndex = 1;
			this.b_z.Text = "Z";
			this.b_z.UseVisualStyleBackColor = true;
			// 
			// b_xyz
			// 
			this.b_xyz.Location = new System.Drawing.Point(52, 273);
			this.b_xyz.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.b_xyz.Name = "b_xyz";
			this.b_xyz.Size = new System.Drawing.Size(38, 23);
			this.b_xyz.TabIndex = 1;
			this.b_xyz.Text = "XYZ";
			this.b_xyz.UseVisualStyleBackColor = true;
			// 
			// b_xy
			// 
			this.b_xy.Location = new System.Drawing.Point(94, 273);
			this.b_xy.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.b_xy.Name = "b_xy";
			this.b_xy.Size = new System.Drawing.Size(34, 23);
			this.b_xy.TabIndex = 1;
			this.b_xy.Text = "XY";
			this.b_xy.UseVisualStyleBackColor = true;
			// 
			// cb_ext
			// 
			this.cb_ext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_ext.FormattingEnabled = true;
			this.cb_ext.Location = new System.Drawing.Point(308, 108);
			this.cb_ext.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.cb_ext.Name = "cb_ext";
			this.cb_ext.Size = new System.Drawing.Size(216, 21);
			this.cb_ext.TabIndex = 7;
			// 
			// gb_trac
			// 
			this.gb_trac.Controls.Add(this.ck_linearPlacement);
			this.gb_trac.Controls.Add(this.cb_trac);
			this.gb_trac.Location = new System.Drawing.Point(220, 7);
			this.gb_trac.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.gb_trac.Name = "gb_trac";
			this.gb_trac.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.gb_trac.Size = new System.Drawing.Size(304, 87);
			this.gb_trac.TabIndex = 6;
			this.gb_trac.TabStop = false;
			this.gb_trac.Text = "Tracciato di riferimento";
			// 
			// ck_linearPlacement
			// 
			this.ck_linearPlacement.AutoSize = true;
			this.ck_linearPlacement.Location = new System.Drawing.Point(20, 52);
			this.ck_linearPlacement.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.ck_linearPlacement.Name = "ck_linearPlacement";
			this.ck_linearPlacement.Size = new System.Drawing.Size(199, 17);
			this.ck_linearPlacement.TabIndex = 1;
			this.ck_linearPlacement.Text = "Esporta riferimento asse-profilo in IFC";
			this.ck_linearPlacement.UseVisualStyleBackColor = true;
			// 
			// cb_trac
			// 
			this.cb_trac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_trac.FormattingEnabled = true;
			this.cb_trac.Location = new System.Drawing.Point(20, 18);
			this.cb_trac.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.cb_trac.Name = "cb_trac";
			this.cb_trac.Size = new System.Drawing.Size(267, 21);
			this.cb_trac.TabIndex = 0;
			// 
			// b_help
			// 
			this.b_help.Location = new System.Drawing.Point(308, 154);
			this.b_help.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.b_help.Name = "b_help";
			this.b_help.Size = new System.Drawing.Size(74, 27);
			this.b_help.TabIndex = 5;
			this.b_help.Text = "?";
			this.b_help.UseVisualStyleBackColor = true;
			this.b_help.Click += new System.EventHandler(this.b_help_Click);
			// 
			// tb_volume
			// 
			this.tb_volume.Location = new System.Drawing.Point(94, 68);
			this.tb_volume.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.tb_volume.Name = "tb_volume";
			this.tb_volume.ReadOnly = true;
			this.tb_volume.Size = new System.Drawing.Size(114, 20);
			this.tb_volume.TabIndex = 3;
			// 
			// l_ext
			// 
			this.l_ext.AutoSize = true;
			this.l_ext.Location = new System.Drawing.Point(8, 111);
			this.l_ext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_ext.Name = "l_ext";
			this.l_ext.Size = new System.Drawing.Size(181, 13);
			this.l_ext.TabIndex = 2;
			this.l_ext.Text = "Estendi definizione ad altri oggetti 3D";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 69);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Volume";
			// 
			// tb_area
			// 
			this.tb_area.Location = new System.Drawing.Point(94, 40);
			this.tb_area.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.tb_area.Name = "tb_area";
			this.tb_area.ReadOnly = true;
			this.tb_area.Size = new System.Drawing.Size(114, 20);
			this.tb_area.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Area";
			// 
			// tb_lung
			// 
			this.tb_lung.Location = new System.Drawing.Point(94, 12);
			this.tb_lung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.tb_lung.Name = "tb_lung";
			this.tb_lung.Size = new System.Drawing.Size(114, 20);
			this.tb_lung.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Lunghezza";
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(230, 154);
			this.button2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(74, 27);
			this.button2.TabIndex = 0;
			this.button2.Text = "Annulla";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(152, 154);
			this.button1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(74, 27);
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// FormDefineSingle3DObj
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 743);
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDefineSingle3DObj";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDefineSingle3DObj_FormClosing);
			this.SizeChanged += new System.EventHandler(this.FormDefineSingle3DObj_SizeChanged);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.gb_trac.ResumeLayout(false);
			this.gb_trac.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
