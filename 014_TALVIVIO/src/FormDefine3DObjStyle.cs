/*
 * A modal editor for a DefinitionStyle. The left tree lists the style's layers, and each layer is
 * matched by name to an Obj3D in defStyle.Elements. The right side hosts an ObjDefinition control
 * that edits the chosen layer's object type, predefined type, name, description, classification
 * element and material. Selecting a layer node loads its Obj3D into the control
 * (treeObjs_AfterSelect). Leaving a layer node writes the control back into that Obj3D
 * (treeObjs_BeforeSelect), and closing with OK forces that write for the open layer. The context
 * menu adds or removes layers, keeping the tree nodes and defStyle.Elements in step. The two
 * classification combos share state through the remembered indices and currentCls/currentStyle.
 */
using Quatania.CADFactoryMgd;
using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuataniaIng.IDSDomain.Entities;
using System.IO;
using QuataniaIng.IDSDomain.Extensions;
using AttributeEx = QuataniaIng.IDSDomain.Entities.AttributeEx;
using Classification = Quatania.CDBIM_Classifications.Classification;

namespace TALVIVIO
{
    public partial class FormDefine3DObjStyle : Form
    {
        /// <summary>
        /// CB_class index from before the latest class change; -1 means none yet.
        /// OnUC_Class_Changed restores it when the chosen classification has no user styles, and
        /// OnUC_Obj_Click re-applies it when a non-zero object type is picked.
        /// </summary>
        private int lastCB_class_index = -1;
        /// <summary>
        /// CB_stili index remembered alongside the class index. It is reset to -1 whenever index 0
        /// is picked in CB_class or object type 0 is chosen.
        /// </summary>
        private int lastCB_stili_index = -1;
        /// <summary>
        /// Filled by clsMgr.LoadCurrent in the constructor. SetFormClassification falls back to it
        /// when a layer's stored classification name is not in CB_class.
        /// </summary>
        private string curCls = "";
        /// <summary>
        /// Also filled by LoadCurrent. It is the fallback style name used when a layer has no
        /// stored ClassificationElement.
        /// </summary>
        private string curStyle = "";
        /// <summary>
        /// Text of CB_class entry 0. It is added through diz.TrMsg, so BeforeSelect compares the
        /// combo text with the translated form, not with this raw value.
        /// </summary>
        private string nessunaClassificazione = "--- Nessuna ---";
        /// <summary>
        /// Predefined-type value for which the user-defined type text box is shown and its text is
        /// stored in ObjUserDefType. Every other value stores an empty string.
        /// </summary>
        const string USERDEFINED = "USERDEFINED";

        private IDizionarioMgd diz = null;
        /// <summary>
        /// Tree root (level 0). Selecting it hides the editor, and FormClosing selects it to flush
        /// edits.
        /// </summary>
        private TreeNode styleNode = null;
        /// <summary>
        /// Level-1 parent of all layer nodes. Layer nodes sit at level 2, and the handlers use
        /// Level to tell these apart.
        /// </summary>
        private TreeNode layersNode = null;
        private ObjDefinition od = null;
        /// <summary>
        /// Elements is changed in place by this form: layers are added and removed, and
        /// BeforeSelect copies edits into the matching Obj3D.
        /// </summary>
        private DefinitionStyle defStyle;
        private CdClassificationManager clsMgr;
        private CDMaterialManager matMgr;
        /// <summary>
        /// Set only by OnUC_Class_Changed. OnUC_Style_Changed does nothing while it is null.
        /// </summary>
        private Classification currentCls = null;
        /// <summary>
        /// Set only by OnUC_Style_Changed. SetFormClassification reads it to suggest an element for
        /// a layer that has none stored.
        /// </summary>
        private UserStyle currentStyle = null;
        /// <summary>
        /// AfterSelect checks layer names against this list; a listed layer gets its material panel
        /// collapsed and a notice shown.
        /// </summary>
        private List<string> cadLayer;
        /// <summary>
        /// Names offered in the tscb_lay drop-down and added in full by Tsmi_AddLayAll_Click.
        /// </summary>
        private List<string> layers3d;
        /// <summary>
        /// Optional. While it is null, GetObjIdsSpecification returns null and the IDS button stays
        /// hidden.
        /// </summary>
        private List<Specification> specs = null;

        /// <summary>
        /// The order of steps matters. od must exist before InitializeTreeObj, because setting
        /// SelectedNode there raises AfterSelect, which uses od and reads od.L_Ifc_Class.
        /// BeforeSelect returns early on that first selection because SelectedNode is still null.
        /// </summary>
        public FormDefine3DObjStyle(IDizionarioMgd _diz, DefinitionStyle _defStyle, CdClassificationManager _clsMgr, CDMaterialManager _matMgr, List<string> _cadLayers, List<string> _lays3d, List<Specification> _specs = null)
        {
            InitializeComponent();

            diz = _diz;
            defStyle = _defStyle;
            clsMgr = _clsMgr;
            matMgr = _matMgr;
            cadLayer = _cadLayers;
            layers3d = _lays3d;
            specs = _specs;

            // Hidden until AfterSelect picks a layer that needs the notice.
            l_mat.Visible = false;

            od = new ObjDefinition(diz);
            od.Dock = DockStyle.Fill;
            splitContainer2.Panel2.Controls.Add(od);
            // ObjDefinition reports changes through these delegates, so the logic for class,
            // style, object type, object button and IDS button lives in this form.
            od.GetClassNameDelegateCallback = OnUC_Class_Changed;
            od.GetStyleNameDelegateCallback = OnUC_Style_Changed;
            od.GetObjTypeDelegateCallback = OnUC_Obj_Changed;
            od.ObjDelegateCallback = OnUC_Obj_Click;
            od.IdsDelegateCallback = OnUC_Ids_Click;

            this.Text = diz.TrMsg("Stile Definizione Oggetti 3D");
            od.L_obj.Text = diz.TrMsg("Oggetto");

            InitializeTreeObj();

            // Hidden after the tree is built, because the style node (level 0) is the current
            // selection and has nothing to edit.
            od.Visible = false;

            od.CB_class.DrawMode = od.CB_stili.DrawMode = od.CB_objEnum.DrawMode = DrawMode.Normal;

            // Fills curCls and curStyle by reference. They are used later as defaults for layers
            // that lack their own classification.
            clsMgr.LoadCurrent(ref curCls, ref curStyle);

            // Entry 0 means no classification. Code elsewhere treats SelectedIndex 0 as that case,
            // so real classifications start at index 1.
            od.CB_class.Items.Add(diz.TrMsg(nessunaClassificazione));

            clsMgr.Classifications.ForEach(t =>
            {
                od.CB_class.Items.Add(t.Name);
            });

            // Groups are created before the items so each material can be placed in the group
            // whose header equals its category.
            List<string> cats = matMgr.GetAllCategories();
            if (cats.Count > 0)
            {
                cats.ForEach(t =>
                {
                    ListViewGroup g = new ListViewGroup(t, HorizontalAlignment.Left);
                    od.LV_materiali.Groups.Add(g);
                });
            }

            // Each item's Tag holds its CDMaterial, which AfterSelect and BeforeSelect cast back.
            // A material whose category matches no group header stays ungrouped.
            matMgr.Materials.ForEach(t =>
            {
                ListViewItem lvi = od.LV_materiali.Items.Add(t.Name);
                lvi.SubItems.Add(t.Descriprion);
                lvi.Tag = t;
                foreach (ListViewGroup g in od.LV_materiali.Groups)
                {
                    if (g.Header == t.Category)
                    {
                        lvi.Group = g;
                    }
                }
            });

            // Columns 0 and 1 get fixed widths, and the last column takes what is left. For
            // example, LV_class 500 wide gives 100, 110 and 290. LV_materiali 400 wide gives 250
            // and 120.
            od.LV_class.Columns[0].Width = 100;
            od.LV_class.Columns[1].Width = 110;
            od.LV_class.Columns[2].Width = od.LV_class.Width - 210;
            od.LV_materiali.Columns[0].Width = od.LV_materiali.Width - 150;
            od.LV_materiali.Columns[1].Width = 120;

            // Fills the drop-down used by the "add layer" submenu. Picking an entry or pressing
            // Enter adds the layer.
            tscb_lay.Items.AddRange(layers3d.ToArray());

            Translate();

            // These handlers are wired here rather than in the designer, after all lists are
            // filled.
            tsmi_addLayAll.Click += Tsmi_AddLayAll_Click;
            tsmi_deleteLay.Click += Tsmi_DeleteLayer_Click;
            tscb_lay.SelectedIndexChanged += Tscb_SelectedIndexChanged;
            tscb_lay.KeyDown += Tscb_KeyDown;
            treeObjs.MouseDown += TreeObjs_MouseDown;
        }

        /// <summary>
        /// Passes the form caption and the cancel button text through the dictionary once, at the
        /// end of construction.
        /// </summary>
        private void Translate()
        {
            this.Text = diz.TrMsg(this.Text);
            b_cancel.Text = diz.TrMsg(b_cancel.Text);
        }

        /// <summary>
        /// The previous indices are copied before lastCB_class_index is overwritten, so they can
        /// still be restored below. Index 0 clears the element list and forgets the style. Any
        /// other index looks up the classification by name and lists its user styles with no style
        /// selected.
        /// </summary>
        private void OnUC_Class_Changed(string className)
        {
            int tmp_cb_class = lastCB_class_index;
            int tmp_cb_stili = lastCB_stili_index;

            lastCB_class_index = od.CB_class.SelectedIndex;

            od.CB_stili.Items.Clear();

            if (od.CB_class.SelectedIndex == 0)
            {
                od.LV_class.Items.Clear();
                lastCB_stili_index = -1;
                return;
            }

            // If no classification has this name, currentCls becomes null and CB_stili stays
            // empty.
            currentCls = clsMgr.Classifications.FirstOrDefault(t => t.Name == className);

            if (currentCls != null)
            {
                currentCls.UserStyles.ForEach(t =>
                {
                    od.CB_stili.Items.Add(t.Name);
                });

                od.CB_stili.SelectedIndex = -1;

                // A classification without user styles cannot be used, so the combos go back to
                // the indices held before this change.
                if (currentCls.UserStyles.Count == 0)
                {
                    od.CB_class.SelectedIndex = tmp_cb_class;
                    od.CB_stili.SelectedIndex = tmp_cb_stili;
                }
            }
        }

        /// <summary>
        /// Does nothing until a classification is chosen. Otherwise it lists the chosen style's
        /// elements in LV_class as code, description and object layer. Each item's Tag holds the
        /// ClassificationElement, which SetFormClassification and BeforeSelect cast back.
        /// </summary>
        private void OnUC_Style_Changed(string styleName)
        {
            if (currentCls == null)
            {
                return;
            }

            lastCB_stili_index = od.CB_stili.SelectedIndex;

            od.LV_class.Items.Clear();

            currentStyle = currentCls.UserStyles.FirstOrDefault(t => t.Name == styleName);
            if (currentStyle != null)
            {
                currentStyle.Elements.ForEach(t =>
                {
                    ListViewItem lvi = od.LV_class.Items.Add(t.Code);
                    lvi.SubItems.Add(t.Description);
                    lvi.SubItems.Add(t.ObjectLayer);
                    lvi.Tag = t;
                    lvi.Selected = false;
                });
            }
        }

        /// <summary>
        /// The user-defined type box is shown only for the USERDEFINED value.
        /// </summary>
        private void OnUC_Obj_Changed(string typeEnum)
        {
            if (typeEnum == USERDEFINED)
            {
                od.TB_UserDef.Visible = true;
            }
            else
            {
                od.TB_UserDef.Visible = false;
            }
        }

        /// <summary>
        /// Opens FormTreeObj just below the object button. The button's location is converted to
        /// screen coordinates through its parent and shifted down by its height. For example, a
        /// button at (10,40), 23 high, in a parent whose client origin is at screen (300,200),
        /// opens the dialog at (310,263).
        /// </summary>
        private void OnUC_Obj_Click()
        {
            FormTreeObj f = new FormTreeObj(od.B_Obj.Text, 4);

            Point P = od.B_Obj.Location;
            int h = od.B_Obj.Height;
            Point P1 = od.Parent.PointToScreen(P);
            P1.Y += h;
            f.StartPosition = FormStartPosition.Manual;
            f.Location = P1;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The type number is derived from the chosen object's name and stored in the
                // button's Tag. BeforeSelect later casts that Tag to int as the layer's ObjType.
                BimObj bo = f.SelectedObject;
                int type = CdObjectsManager.GetObjectType(bo.Name);
                od.B_Obj.Tag = type;
                od.B_Obj.Text = bo.Name;

                // Type 0 means no typed object. Classification is forced to entry 0, the
                // classification and material groups are disabled, and the predefined-type list
                // and IFC class label are cleared.
                if (type == 0)
                {
                    od.CB_class.SelectedIndex = 0;
                    lastCB_class_index = 0;
                    od.CB_stili.SelectedIndex = -1;
                    lastCB_stili_index = -1;
                    od.GB_class.Enabled = false;
                    od.GB_materiali.Enabled = false;
                    od.CB_objEnum.Items.Clear();
                    od.L_Ifc_Class.Text = "";
                }
                else
                {
                    // A real type restores the classification and style remembered before any
                    // switch to type 0, re-enables both groups and offers that type's predefined
                    // values.
                    od.CB_class.SelectedIndex = lastCB_class_index;
                    od.CB_stili.SelectedIndex = lastCB_stili_index;
                    od.GB_class.Enabled = true;
                    od.GB_materiali.Enabled = true;

                    List<string> list = CdObjectsManager.GetObjectEnumTypes(type);
                    od.CB_objEnum.Enabled = true;
                    od.CB_objEnum.Items.Clear();
                    od.CB_objEnum.Items.AddRange(list.ToArray());
                    // Looks up the Obj3D of the selected layer node. The IFC class label is
                    // refreshed only when one exists.
                    Obj3D ob = defStyle.Elements.FirstOrDefault(t => t.Layer == treeObjs.SelectedNode.Text);

                    if (ob != null)
                    {
                        od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(type);
                    }

                    // A type with exactly one predefined value gets it selected. Otherwise the
                    // stored value is shown, or "NOTDEFINED" when the stored value is empty and
                    // that value is offered.
                    if (list.Count == 1)
                    {
                        od.CB_objEnum.SelectedIndex = 0;
                    }
                    else
                    {
                        if (ob.ObjTypeEnum == "")
                        {
                            if (list.Contains("NOTDEFINED"))
                            {
                                od.CB_objEnum.Text = "NOTDEFINED";
                            }
                        }
                        else
                        {
                            od.CB_objEnum.Text = ob.ObjTypeEnum;
                        }
                    }
                }

                // The IDS button is shown only when a specification matches the IFC class now in
                // the label.
                if (GetObjIdsSpecification() == null)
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
        /// Returns the first specification whose applicability names an entity equal to the IFC
        /// class label, ignoring case through ToLower on both sides. For example, "IfcWall" matches
        /// "IFCWALL". It returns null when specs is null or nothing matches.
        /// </summary>
        private Specification GetObjIdsSpecification()
        {
            if (specs == null)
            {
                return null;
            }

            var IfcClass = od.L_Ifc_Class.Text;

            return specs.FirstOrDefault(t =>
            {
                if (t.Applicability.HasEntity())
                {
                    if (t.Applicability.Entity.QName().ToLower() == IfcClass.ToLower())
                    {
                        return true;
                    }
                }

                return false;
            });
        }

        /// <summary>
        /// Builds a tooltip describing the matching specification in three sections: attributes,
        /// classifications and materials. Each section merges the applicability facets followed by
        /// the requirement facets. The tip stays up for 10000 ms and is placed 5 pixels right of
        /// the IDS button.
        /// </summary>
        private void OnUC_Ids_Click()
        {
            Specification s = GetObjIdsSpecification();
            if (s != null)
            {
                ToolTip tip = new ToolTip();
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = diz.TrMsg("IDS corrente: ") + Path.GetFileNameWithoutExtension(Program.GetIDSPath());
                tip.AutoPopDelay = 10000;
                tip.IsBalloon = false;
                Point P1 = new Point(od.B_Ids.Width + 5, 0);
                string info = "\n";


                List<QuataniaIng.IDSDomain.Entities.Attribute> atts = new List<QuataniaIng.IDSDomain.Entities.Attribute>();
                List<QuataniaIng.IDSDomain.Entities.Classification> cls = new List<QuataniaIng.IDSDomain.Entities.Classification>();
                List<QuataniaIng.IDSDomain.Entities.Material> mats = new List<QuataniaIng.IDSDomain.Entities.Material>();

                atts.AddRange(s.Applicability.Attributes);
                atts.AddRange(s.Requirements.Attributes);
                cls.AddRange(s.Applicability.Classifications);
                cls.AddRange(s.Requirements.Classifications);
                mats.AddRange(s.Applicability.Materials);
                mats.AddRange(s.Requirements.Materials);

                // Applicability.Entity is present here, because GetObjIdsSpecification only
                // returns specifications whose applicability has an entity.
                info += diz.TrMsg("Tipo = ") + s.Applicability.Entity.QPredefinedType() + "\n\n";

                if (atts.Count > 0)
                {
                    info += "○) " + diz.TrMsg("ATTRIBUTI") + "\n";
                }

                // Attributes with an empty name are skipped entirely. Cardinality is shown only
                // when the object is the AttributeEx subtype.
                foreach (var a in atts)
                {
                    if (!string.IsNullOrEmpty(a.QName()))
                    {
                        info += " •) " + a.QName() + "\n";

                        AttributeEx ae = a as AttributeEx;
                        if (ae != null)
                        {
                            info += "\t" + diz.TrMsg("Cardinalità = ") + ae.Cardinality + "\n";
                        }

                        if (!string.IsNullOrEmpty(a.QValue()))
                        {
                            info += "\t" + diz.TrMsg("Valore = ") + a.QValue() + "\n";
                        }

                        if (a.QValueRestriction() != null)
                        {
                            info += "\t" + diz.TrMsg("Restrizioni:") + "\n";
                            // Remove(0, 3) drops the first three characters of the restriction
                            // base, so "xs:string" is shown as "string".
                            info += "\t\t" + diz.TrMsg("Tipo = ") + a.QValueRestriction().Base.Remove(0, 3) + "\n\t\t";
                            // Each facet adds one "name -> value" line. The trailing "\n\t\t"
                            // keeps the next line indented under the restriction.
                            a.QValueRestriction().Facets.ForEach(t =>
                            {
                                info += t.Name + " -> " + t.Value + "\n\t\t";
                            });
                        }
                    }
                }

                info += "\n";

                if (cls.Count > 0)
                {
                    info += "○) " + diz.TrMsg("CLASSIFICAZIONE") + "\n";
                }

                // Classifications are listed by system name, and entries with an empty system are
                // skipped. Cardinality is shown only for the ClassificationEx subtype.
                foreach (var c in cls)
                {
                    if (!string.IsNullOrEmpty(c.QSystem()))
                    {
                        info += " •) " + c.QSystem() + "\n";

                        var ce = c as ClassificationEx;
                        if (ce != null)
                        {
                            info += "\t" + diz.TrMsg("Cardinalità = ") + ce.Cardinality + "\n";
                        }

                        if (!string.IsNullOrEmpty(c.QValue()))
                        {
                            info += "\t" + diz.TrMsg("Valore = ") + c.QValue() + "\n";
                        }

                        if (c.QValueRestriction() != null)
                        {
                            info += "\t" + diz.TrMsg("Restrizioni:") + "\n";
                            info += "\t\t" + diz.TrMsg("Tipo = ") + c.QValueRestriction().Base.Remove(0, 3) + "\n\t\t";
                            c.QValueRestriction().Facets.ForEach(t =>
                            {
                                info += t.Name + " -> " + t.Value + "\n\t\t";
                            });
                        }
                    }
                }

                info += "\n";

                if (mats.Count > 0)
                {
                    info += "○) " + diz.TrMsg("MATERIALE") + "\n";
                }

                // Materials are never skipped. An empty value is listed as the translated "Vari"
                // entry instead.
                foreach (var m in mats)
                {
                    if (!string.IsNullOrEmpty(m.QValue()))
                    {
                        info += " •) " + m.QValue() + "\n";
                    }
                    else
                    {
                        info += " •) " + diz.TrMsg("Vari") + "\n";
                    }

                    var me = m as MaterialEx;
                    if (me != null)
                    {
                        info += "\t" + diz.TrMsg("Cardinalità = ") + me.Cardinality + "\n";
                    }

                    if (m.QValueRestriction() != null)
                    {
                        info += "\t" + diz.TrMsg("Restrizioni:") + "\n";
                        info += "\t\t" + diz.TrMsg("Tipo = ") + m.QValueRestriction().Base.Remove(0, 3) + "\n\t\t";
                        m.QValueRestriction().Facets.ForEach(t =>
                        {
                            info += t.Name + " -> " + t.Value + "\n\t\t";
                        });
                    }
                }

                // The position is relative to B_Ids, so the tip appears just to the right of the
                // button's top edge.
                tip.Show(info, od.B_Ids, P1);
            }
        }

        /// <summary>
        /// Builds a three-level tree: the style name in upper case, the layers parent, then one
        /// node per Obj3D. The node key and text are the layer name, and that text is what every
        /// handler uses to find the Obj3D. Image 0 is used for the style node and image 1 for layer
        /// nodes.
        /// </summary>
        private void InitializeTreeObj()
        {
            styleNode = treeObjs.Nodes.Add("Style", defStyle.StyleName.ToUpper(), 0, 0);
            layersNode = styleNode.Nodes.Add("Layers", diz.TrMsg("Layer Oggetti 3D"), 1, 1);

            List<string> layers = defStyle.Elements.Select(t => t.Layer).ToList();

            foreach (string lj in layers)
            {
                layersNode.Nodes.Add(lj, lj, 1, 1);
            }

            treeObjs.SelectedNode = styleNode;
            treeObjs.ExpandAll();
        }

        /// <summary>
        /// Nodes at level 0 or 1 hide the editor. A layer node (level 2) falls into one of two
        /// kinds. Names with the sewer "-C-"/"-J-" patterns or the culvert prefix have predefined
        /// materials, so their material panel is collapsed and a notice is shown. All other layers
        /// show the material panel and also load the stored material.
        /// </summary>
        private void treeObjs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level < 2)
            {
                od.Visible = false;
            }
            else
            {
                if (e.Node.Text.StartsWith("BIM_SEWER3D-") && e.Node.Text.Contains("-C-"))
                {
                    od.Visible = true;
                    od.SC_1.Panel2Collapsed = true;
                    l_mat.Visible = true;
                    l_mat.Text = diz.TrMsg("Il layer contiene oggetti con materiali predefiniti.");
                    Obj3D ob = defStyle.Elements.FirstOrDefault(t => t.Layer == e.Node.Text);

                    od.B_Obj.Text = CdObjectsManager.GetObjectName(ob.ObjType);
                    od.B_Obj.Tag = ob.ObjType;

                    od.CB_objEnum.Items.Clear();
                    od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(ob.ObjType).ToArray());
                    // Index 0 is selected first so the combo has a default before the stored
                    // predefined-type text is applied.
                    if (od.CB_objEnum.Items.Count > 0)
                    {
                        od.CB_objEnum.SelectedIndex = 0;
                    }

                    od.CB_objEnum.Text = ob.ObjTypeEnum;

                    od.TB_UserDef.Text = ob.ObjUserDefType;
                    // The user-defined box follows the stored predefined type, matching
                    // OnUC_Obj_Changed.
                    od.TB_UserDef.Visible = ob.ObjTypeEnum == USERDEFINED ? true : false;

                    od.TB_Nome.Text = ob.Name;
                    od.TB_Desc.Text = ob.Description;
                    od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(ob.ObjType);

                    if (ob != null)
                    {
                        SetFormClassification(ob);
                    }
                }
                else if (e.Node.Text.StartsWith("BIM_SEWER3D-") && e.Node.Text.Contains("-J-"))
                {
                    od.Visible = true;
                    od.SC_1.Panel2Collapsed = true;
                    l_mat.Visible = true;
                    l_mat.Text = diz.TrMsg("Il layer contiene oggetti con materiali predefiniti.");
                    Obj3D ob = defStyle.Elements.FirstOrDefault(t => t.Layer == e.Node.Text);

                    od.B_Obj.Text = CdObjectsManager.GetObjectName(ob.ObjType);
                    od.B_Obj.Tag = ob.ObjType;

                    od.CB_objEnum.Items.Clear();
                    od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(ob.ObjType).ToArray());
                    if (od.CB_objEnum.Items.Count > 0)
                    {
                        od.CB_objEnum.SelectedIndex = 0;
                    }

                    od.CB_objEnum.Text = ob.ObjTypeEnum;

                    od.TB_UserDef.Text = ob.ObjUserDefType;
                    od.TB_UserDef.Visible = ob.ObjTypeEnum == USERDEFINED ? true : false;

                    od.TB_Nome.Text = ob.Name;
                    od.TB_Desc.Text = ob.Description;
                    od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(ob.ObjType);

                    if (ob != null)
                    {
                        SetFormClassification(ob);
                    }
                }
                else if (e.Node.Text.StartsWith("BIM_CULVERT3D"))
                {
                    od.Visible = true;
                    od.SC_1.Panel2Collapsed = true;
                    l_mat.Visible = true;
                    l_mat.Text = diz.TrMsg("Il layer contiene oggetti con materiali predefiniti.");
                    Obj3D ob = defStyle.Elements.FirstOrDefault(t => t.Layer == e.Node.Text);

                    od.B_Obj.Text = CdObjectsManager.GetObjectName(ob.ObjType);
                    od.B_Obj.Tag = ob.ObjType;

                    od.CB_objEnum.Items.Clear();
                    od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(ob.ObjType).ToArray());
                    if (od.CB_objEnum.Items.Count > 0)
                    {
                        od.CB_objEnum.SelectedIndex = 0;
                    }

                    od.CB_objEnum.Text = ob.ObjTypeEnum;

                    od.TB_UserDef.Text = ob.ObjUserDefType;
                    od.TB_UserDef.Visible = ob.ObjTypeEnum == USERDEFINED ? true : false;

                    od.TB_Nome.Text = ob.Name;
                    od.TB_Desc.Text = ob.Description;
                    od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(ob.ObjType);

                    if (ob != null)
                    {
                        SetFormClassification(ob);
                    }
                }
                else
                {
                    od.Visible = true;
                    od.SC_1.Panel2Collapsed = false;
                    // A layer node without a matching Obj3D leaves the editor fields as the
                    // previous layer left them.
                    Obj3D ob = defStyle.Elements.FirstOrDefault(t => t.Layer == e.Node.Text);
                    if (ob != null)
                    {
                        od.B_Obj.Text = CdObjectsManager.GetObjectName(ob.ObjType);
                        od.B_Obj.Tag = ob.ObjType;

                        od.CB_objEnum.Items.Clear();
                        od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(ob.ObjType).ToArray());
                        if (od.CB_objEnum.Items.Count > 0)
                        {
                            od.CB_objEnum.SelectedIndex = 0;
                        }

                        od.CB_objEnum.Text = ob.ObjTypeEnum;

                        od.TB_UserDef.Text = ob.ObjUserDefType;
                        od.TB_UserDef.Visible = ob.ObjTypeEnum == USERDEFINED ? true : false;

                        od.TB_Nome.Text = ob.Name;
                        od.TB_Desc.Text = ob.Description;
                        od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(ob.ObjType);

                        SetFormClassification(ob);

                        // Earlier checks are cleared before marking the stored material. The match
                        // needs both name and category, and the matched item is scrolled into view
                        // and tinted LightSkyBlue.
                        od.lv_materiali_ClearChecks();
                        if (ob.Material != null)
                        {
                            foreach (ListViewItem lvi in od.LV_materiali.Items)
                            {
                                CDMaterial mat = (CDMaterial)lvi.Tag;
                                if (mat.Name == ob.Material.Name && mat.Category == ob.Material.Category)
                                {
                                    lvi.Checked = true;
                                    od.LV_materiali.EnsureVisible(lvi.Index);
                                    lvi.BackColor = Color.LightSkyBlue;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            od.LV_materiali.SelectedItems.Clear();
                        }

                        // A layer listed in cadLayer gets its material panel collapsed. Because
                        // BeforeSelect only gathers and writes Material while that panel is shown,
                        // the stored material of such a layer is left unchanged.
                        if (defStyle.Elements.FirstOrDefault(t => t.Layer == e.Node.Text && cadLayer.Contains(t.Layer)) != null)
                        {
                            od.SC_1.Panel2Collapsed = true;
                            l_mat.Visible = true;
                            l_mat.Text = diz.TrMsg("Il layer selezionato contiene un oggetto con materiale CAD associato");
                        }
                        else
                        {
                            l_mat.Visible = false;
                        }
                    }

                    // A Tag of 0 means no typed object, so classification and material editing are
                    // disabled and the classification is reset to entry 0.
                    if ((int)od.B_Obj.Tag == 0)
                    {
                        od.GB_class.Enabled = false;
                        od.GB_materiali.Enabled = false;
                        od.CB_class.SelectedIndex = 0;
                        od.CB_stili.SelectedIndex = -1;
                    }
                    else
                    {
                        od.GB_class.Enabled = true;
                        od.GB_materiali.Enabled = true;
                    }
                }
            }

            // Runs for every node, including levels 0 and 1, using whatever IFC class the label
            // holds.
            if (GetObjIdsSpecification() == null)
            {
                od.B_Ids.Visible = false;
            }
            else
            {
                od.B_Ids.Visible = true;
            }
        }

        /// <summary>
        /// Selects the stored classification. A name missing from CB_class (a new layer) falls back
        /// to curCls. With a stored element, it selects the stored style and checks the list item
        /// with the same code and object layer. Without one, it falls back to curStyle and checks
        /// the element of currentStyle whose ObjectLayer equals this layer. For example, layer
        /// "BIM_X" with a current-style element "A1" whose ObjectLayer is "BIM_X" gets "A1"
        /// checked.
        /// </summary>
        private void SetFormClassification(Obj3D ob)
        {
            int i = od.CB_class.FindStringExact(ob.ClassificationName);
            if (i == -1) // nuovo layer
            {
                od.CB_class.SelectedIndex = od.CB_class.FindStringExact(curCls);
            }
            else
            {
                od.CB_class.SelectedIndex = i;
            }

            if (ob.ClassificationElement != null)
            {
                // Style names are looked up in CB_stili, which only OnUC_Class_Changed fills in
                // this file.
                i = od.CB_stili.FindStringExact(ob.UserStyleName);
                od.CB_stili.SelectedIndex = i;

                foreach (ListViewItem elm in od.LV_class.Items)
                {
                    ClassificationElement elmO = (ClassificationElement)elm.Tag;
                    if (ob.ClassificationElement.Code == elmO.Code && ob.ClassificationElement.ObjectLayer == elmO.ObjectLayer)
                    {
                        elm.Checked = true;
                        od.LV_class.EnsureVisible(elm.Index);
                        elm.BackColor = Color.LightGreen;
                        break;
                    }
                }
            }
            else
            {
                i = od.CB_stili.FindStringExact(curStyle);
                od.CB_stili.SelectedIndex = i;
                od.lv_class_ClearChecks();
                if (currentStyle != null)
                {
                    ClassificationElement ce = currentStyle.Elements.FirstOrDefault(t => t.ObjectLayer == ob.Layer);
                    if (ce != null)
                    {
                        foreach (ListViewItem li in od.LV_class.Items)
                        {
                            if (li.Text == ce.Code)
                            {
                                li.Checked = true;
                                od.LV_class.EnsureVisible(li.Index);
                                li.BackColor = Color.LightGreen;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the selection moves, while SelectedNode is still the node being left, and
        /// copies the editor state into that layer's Obj3D. It returns at once when nothing is
        /// selected yet or when the node being left is at level 0 or 1, since those have no editor
        /// data.
        /// </summary>
        private void treeObjs_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeObjs.SelectedNode == null)
            {
                return;
            }

            if (treeObjs.SelectedNode.Level < 2)
            {
                return;
            }

            Obj3D ob = new Obj3D();

            ob.Layer = treeObjs.SelectedNode.Text;
            ob.ObjType = (int)od.B_Obj.Tag;
            ob.ClassificationName = od.CB_class.Text;
            ob.ObjTypeEnum = od.CB_objEnum.Text;
            ob.ObjUserDefType = ob.ObjTypeEnum == USERDEFINED ? od.TB_UserDef.Text : "";
            ob.Name = od.TB_Nome.Text;
            ob.Description = od.TB_Desc.Text;
            // Entry 0 was added in translated form, so it is compared in the same form. Choosing
            // it clears the classification name, style and element.
            if (ob.ClassificationName != diz.TrMsg(nessunaClassificazione))
            {
                ob.UserStyleName = od.CB_stili.Text;
                ob.ClassificationElement = null;

                // Among the checked items, only elements whose ObjectType equals the object's type
                // count, and the last such item wins. With none, the element stays null.
                foreach (ListViewItem item in od.LV_class.Items)
                {
                    if (item.Checked)
                    {
                        ClassificationElement ceEl = (ClassificationElement)item.Tag;
                        if (ceEl.ObjectType == ob.ObjType)
                        {
                            ob.ClassificationElement = ceEl;
                        }
                    }
                }
            }
            else
            {
                ob.ClassificationName = "";
                ob.UserStyleName = "";
                ob.ClassificationElement = null;
            }

            // Materials are gathered only while the panel is shown, and the last checked item
            // wins. A shown panel with nothing checked gives a null material.
            if (!od.SC_1.Panel2Collapsed)
            {
                ob.Material = null;
                foreach (ListViewItem item in od.LV_materiali.Items)
                {
                    if (item.Checked)
                    {
                        CDMaterial mat = (CDMaterial)item.Tag;
                        ob.Material = mat;
                    }
                }
            }

            // The collected values are copied into the existing Obj3D for the layer. If the layer
            // has none, they are dropped.
            Obj3D obj = defStyle.Elements.FirstOrDefault(t => t.Layer == treeObjs.SelectedNode.Text);
            if (obj != null)
            {
                obj.ClassificationElement = ob.ClassificationElement;
                obj.ClassificationName = ob.ClassificationName;
                obj.ClassificationElement = ob.ClassificationElement;
                obj.UserStyleName = ob.UserStyleName;

                // Reset is raised only when the object type changed during this edit. It is never
                // cleared here.
                if (ob.ObjType != obj.ObjType)
                {
                    obj.Reset = true;
                }

                obj.ObjType = ob.ObjType;
                obj.ObjTypeEnum = ob.ObjTypeEnum;
                obj.ObjUserDefType = ob.ObjUserDefType;
                obj.Name = ob.Name;
                obj.Description = ob.Description;

                // A collapsed material panel leaves the stored material as it was.
                if (!od.SC_1.Panel2Collapsed)
                {
                    obj.Material = ob.Material;
                }
            }
        }

        /// <summary>
        /// Re-applies the constructor's column sizing after a resize, so the last column keeps
        /// filling the remaining width. The null check covers any resize raised before the
        /// constructor creates od.
        /// </summary>
        private void FormDefine3DObj_SizeChanged(object sender, EventArgs e)
        {
            if (od != null)
            {
                od.LV_class.Columns[0].Width = 100;
                od.LV_class.Columns[1].Width = 110;
                od.LV_class.Columns[2].Width = od.LV_class.Width - 210;
                od.LV_materiali.Columns[0].Width = od.LV_materiali.Width - 150;
                od.LV_materiali.Columns[1].Width = 120;
            }
        }

        /// <summary>
        /// On OK, selecting the style node raises BeforeSelect for the open layer, so its edits
        /// reach defStyle before the dialog closes. On Cancel this write is skipped. Layers left
        /// earlier were already written when they were deselected.
        /// </summary>
        private void FormDefine3DObj_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                treeObjs.SelectedNode = styleNode;
            }
        }

        private void SetCombos(bool enabled)
        { }

        /// <summary>
        /// Starts cdhelp.exe from the program folder, passing a quoted "folder|topic page"
        /// argument. Any failure to start it is ignored.
        /// </summary>
        private void b_help_Click(object sender, EventArgs e)
        {
            string str = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|Comando_Definizione_globale_Oggetti_3D_cddef3dobjs_.htm\"";

            try
            {
                System.Diagnostics.Process.Start(
                    CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe",
                    str);
            }
            catch { }
        }

        /// <summary>
        /// Adds each name from layers3d that is not already a layer node. Each added name gets both
        /// a tree node and a new Obj3D with only Layer set. Existing names are found by a linear
        /// scan of the child nodes.
        /// </summary>
        private void Tsmi_AddLayAll_Click(object sender, EventArgs e)
        {
            foreach (string l10 in layers3d)
            {
                bool exist = false;
                foreach (TreeNode tn in layersNode.Nodes)
                {
                    if (tn.Text == l10)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    layersNode.Nodes.Add(l10, l10, 1, 1);
                    Obj3D ob = new Obj3D();
                    ob.Layer = l10;
                    defStyle.Elements.Add(ob);
                }
            }
        }

        /// <summary>
        /// Removes the selected layer node and its Obj3D. MouseDown offers this item only when a
        /// level-2 node is selected.
        /// </summary>
        private void Tsmi_DeleteLayer_Click(object sender, EventArgs e)
        {
            TreeNode node = treeObjs.SelectedNode;
            string lay = treeObjs.SelectedNode.Text;
            Obj3D ob3D = defStyle.Elements.FirstOrDefault(t => t.Layer == lay);
            if (ob3D != null)
            {
                defStyle.Elements.Remove(ob3D);
            }
            layersNode.Nodes.Remove(node);
        }

        /// <summary>
        /// Prefixes the chosen or typed name with "BIM_" unless it already has it: "WALL" becomes
        /// "BIM_WALL". A name already in the tree shows a message and adds nothing. Otherwise it
        /// adds a node plus an Obj3D with only Layer set.
        /// </summary>
        private void Tscb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string layer3D = tscb_lay.Text;
            if (!layer3D.StartsWith("BIM_"))
            {
                layer3D = "BIM_" + tscb_lay.Text;
            }
            foreach (TreeNode tn in layersNode.Nodes)
            {
                if (tn.Text == layer3D)
                {
                    MessageBox.Show(null, diz.TrMsg("Layer già definito"), "CIVIl Design");
                    return;
                }
            }
            layersNode.Nodes.Add(layer3D, layer3D, 1, 1);
            Obj3D ob = new Obj3D();
            ob.Layer = layer3D;
            defStyle.Elements.Add(ob);
        }

        /// <summary>
        /// Pressing Enter in the combo reuses the selection handler, so a typed name can be added
        /// too.
        /// </summary>
        private void Tscb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Tscb_SelectedIndexChanged(sender, new EventArgs());
            }
        }

        /// <summary>
        /// The menu is detached on every mouse press and reattached only for a right click. It uses
        /// the currently selected node, not the node under the pointer. Level 1 offers "add", level
        /// 2 offers "delete", and other levels get no menu.
        /// </summary>
        private void TreeObjs_MouseDown(object sender, MouseEventArgs e)
        {
            treeObjs.ContextMenuStrip = null;
            if (e.Button == MouseButtons.Right)
            {
                if (treeObjs.SelectedNode.Level == 1)
                {
                    treeObjs.ContextMenuStrip = cms_layer;
                    tsmi_addLay.Visible = true;
                    tsmi_deleteLay.Visible = false;
                }
                else if (treeObjs.SelectedNode.Level == 2)
                {
                    treeObjs.ContextMenuStrip = cms_layer;
                    tsmi_addLay.Visible = false;
                    tsmi_deleteLay.Visible = true;
                }
            }
        }
    }
}
