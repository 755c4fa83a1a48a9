/*
 * Lets the user set, for each layer of 3D objects, an object type and its predefined enum value, a
 * name, a description, a classification element and a material. The constructor fills the hosted
 * ObjDefinition editor with classifications and materials from the two managers and wires its
 * callbacks to the OnUC_ handlers. Selecting a tree node drives the form: BeforeSelect writes the
 * editor's values onto every Obj3D on the layer being left, then AfterSelect loads the first Obj3D
 * of the new layer into the editor. The class and style handlers share lastCB_class_index,
 * lastCB_stili_index, currentCls and currentStyle, which SetFormClassification and OnUC_Obj_Click
 * read back. Closing with OK reselects the root so that the last layer's edits are also saved.
 */
using Quatania.CADFactoryMgd;
using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TALVIVIO
{
    public partial class FormDefine3DObj : Form
    {
        /// <summary>
        /// Enum value that shows the user-defined type text box; BeforeSelect keeps TB_UserDef's
        /// text only when the enum combo holds exactly this value.
        /// </summary>
        private const string USERDEFINED = "USERDEFINED";
        /// <summary>
        /// Translation dictionary; its TrMsg gives the labels, messages and the "none"
        /// classification entry shown in the form.
        /// </summary>
        private IDizionarioMgd diz = null;
        /// <summary>
        /// Root node of the tree; selecting it hides the editor, and BeforeSelect does not save
        /// anything when the node being left is this one.
        /// </summary>
        private TreeNode root = null;
        /// <summary>
        /// Editor control built in the constructor and docked into splitContainer2.Panel2; every
        /// per-layer value is loaded into and read back from its controls.
        /// </summary>
        ObjDefinition od = null;
        /// <summary>
        /// Supplies the layer names for the tree and the Obj3D records, which BeforeSelect changes
        /// in place.
        /// </summary>
        Objects3D o3d = null;
        CdClassificationManager clsMgr = null;
        CDMaterialManager matMgr = null;
        /// <summary>
        /// Optional; when null, GetObjIdsSpecification returns null and the IDS button stays
        /// hidden.
        /// </summary>
        List<Specification> specs = null;
        // Vere variabili da gestire
        Quatania.CDBIM_Classifications.Classification currentCls = null;
        /// <summary>
        /// Style picked in the style combo; SetFormClassification uses its elements to match a
        /// classification element by layer.
        /// </summary>
        UserStyle currentStyle = null;
        /// <summary>
        /// Combo indexes from before the latest change (-1 = none); they let a class with no styles
        /// be rolled back and let OnUC_Obj_Click restore the selection after leaving an INROOT
        /// object.
        /// </summary>
        int lastCB_class_index = -1;
        int lastCB_stili_index = -1;
        /// <summary>
        /// Current classification and style names filled by clsMgr.LoadCurrent;
        /// SetFormClassification falls back to them when an object has no match of its own.
        /// </summary>
        string curCls = "";
        string curStyle = "";
        /// <summary>
        /// Untranslated text of the first class combo entry; BeforeSelect compares the combo text
        /// against its translation, so both places must go through TrMsg the same way.
        /// </summary>
        string nessunaClassificazione = "--- Nessuna ---";

        /// <summary>
        /// Expects non-null dictionary, objects and managers; only _specs may be null. od must be
        /// created before InitializeTreeObj, because selecting the root there raises AfterSelect,
        /// which uses od.
        /// </summary>
        public FormDefine3DObj(IDizionarioMgd _diz, Objects3D _o3d, CdClassificationManager _clsMgr, CDMaterialManager _matMgr, List<Specification> _specs = null)
        {
            InitializeComponent();
            diz = _diz;
            o3d = _o3d;
            clsMgr = _clsMgr;
            matMgr = _matMgr;
            specs = _specs;
            // Hidden until a layer with predefined or CAD-assigned materials is selected.
            l_mat.Visible = false;
            // 
            // od
            // 
            od = new ObjDefinition(diz);
            od.Dock = DockStyle.Fill;
            splitContainer2.Panel2.Controls.Add(od);
            // The editor calls these when its class, style or enum combo changes and when its
            // object or IDS button is clicked.
            od.GetClassNameDelegateCallback = new ObjDefinition.GetClassNameDelegate(OnUC_Class_Changed);
            od.GetStyleNameDelegateCallback = new ObjDefinition.GetStyleNameDelegate(OnUC_Style_Changed);
            od.GetObjTypeDelegateCallback = new ObjDefinition.GetObjTypeDelegate(OnUC_Obj_Changed);
            od.ObjDelegateCallback = new ObjDefinition.BObjDelegate(OnUC_Obj_Click);
            od.IdsDelegateCallback = new ObjDefinition.BIdsDelegate(OnUC_Ids_Click);
            // TRADUZIONI
            Text = diz.TrMsg("Definizione Oggetti 3D");
            od.L_obj.Text = diz.TrMsg("Oggetto");
            // TreeObjs
            InitializeTreeObj();
            // Form ObjDefinition
            od.Visible = false;
            // CLASSIFICAZIONI
            od.CB_class.DrawMode = od.CB_stili.DrawMode = od.CB_objEnum.DrawMode = DrawMode.Normal;
            // Both names are passed by ref and are read back as the fallback class and style.
            clsMgr.LoadCurrent(ref curCls, ref curStyle);
            // Index 0 is always the "none" entry, so classification names start at index 1;
            // OnUC_Class_Changed and SetFormClassification rely on this.
            od.CB_class.Items.Add(diz.TrMsg(nessunaClassificazione));
            clsMgr.Classifications.ForEach(t =>
            {
                od.CB_class.Items.Add(t.Name);
            });
            // MATERIALI
            List<string> cats = matMgr.GetAllCategories();
            if(cats.Count > 0)
            {
                cats.ForEach(t =>
                {
                    ListViewGroup lvg = new ListViewGroup(t, HorizontalAlignment.Left);
                    od.LV_materiali.Groups.Add(lvg);
                });
            }
            matMgr.Materials.ForEach(t =>
            {
                ListViewItem lvItem = od.LV_materiali.Items.Add(t.Name);
                // Descriprion is the property name as it exists on the material type.
                lvItem.SubItems.Add(t.Descriprion);
                // The Tag holds the material object itself; AfterSelect finds the checked item by
                // comparing references, and BeforeSelect reads the material back from here.
                lvItem.Tag = t;
                // Assegno gruppo
                foreach (ListViewGroup g in od.LV_materiali.Groups)
                {
                    if (g.Header == t.Category)
                    {
                        lvItem.Group = g;
                    }
                }
            });
            // 
            // Form Dimensioni iniziali
            // 
            od.LV_class.Columns[0].Width = 100;
            // Same widths as in FormDefine3DObj_SizeChanged: e.g. LV_class 500 px wide gives a 390
            // px second column, and LV_materiali 400 px wide gives 250 px and 120 px.
            od.LV_class.Columns[1].Width = od.LV_class.Width - 110;
            od.LV_materiali.Columns[0].Width = od.LV_materiali.Width - 150;
            od.LV_materiali.Columns[1].Width = 120;
            Translate();
        }

        /// <summary>
        /// Runs the form title and the Cancel caption through TrMsg; the OK and help captions are
        /// not translated here.
        /// </summary>
        private void Translate()
        {
            Text = diz.TrMsg(Text);
            b_cancel.Text = diz.TrMsg(b_cancel.Text);
        }

        /// <summary>
        /// Handles a class combo change. It keeps the previous indexes, records the new one and
        /// empties the style combo. Index 0 ("none") clears the element list and the style index
        /// and returns without changing currentCls. Otherwise it fills the styles of the
        /// classification with the same name, with none selected. If that classification has no
        /// styles, both combos are set back to the previous indexes. Example: class 2 with style 1
        /// was shown and the user picks class 3 with no styles, so the class combo goes back to 2
        /// and the style index to 1.
        /// </summary>
        private void OnUC_Class_Changed(string className)
        {
            int initClassCBIndex = lastCB_class_index, initStiliCBIndex = lastCB_stili_index;
            lastCB_class_index = od.CB_class.SelectedIndex;
            od.CB_stili.Items.Clear();
            if (od.CB_class.SelectedIndex == 0)
            {
                // Nessuna
                od.LV_class.Items.Clear();
                lastCB_stili_index = -1;
                return;
            }
            currentCls = clsMgr.Classifications.FirstOrDefault(t => t.Name == className);
            if (currentCls != null)
            {
                currentCls.UserStyles.ForEach(t =>
                {
                    od.CB_stili.Items.Add(t.Name);
                });
                od.CB_stili.SelectedIndex = -1;
                if (currentCls.UserStyles.Count == 0)
                {
                    od.CB_class.SelectedIndex = initClassCBIndex;
                    od.CB_stili.SelectedIndex = initStiliCBIndex;
                }
            }
        }

        /// <summary>
        /// Ignored until a classification has been chosen. Records the style index, then lists the
        /// elements of the style with this name as Code plus Description, with each element in its
        /// item's Tag and all items unselected. An unknown name leaves the list empty and
        /// currentStyle null.
        /// </summary>
        private void OnUC_Style_Changed(string styleName)
        {
            if(currentCls == null)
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
                    ListViewItem lvItem = od.LV_class.Items.Add(t.Code);
                    lvItem.SubItems.Add(t.Description);
                    lvItem.Tag = t;
                    lvItem.Selected = false;
                });
            }
        }

        /// <summary>
        /// The user-defined text box is shown only for the USERDEFINED enum value.
        /// </summary>
        private void OnUC_Obj_Changed(string enumType)
        {
            if (enumType == USERDEFINED)
            {
                od.TB_UserDef.Visible = true;
            }
            else
            {
                od.TB_UserDef.Visible = false;
            }
        }

        /// <summary>
        /// Opens the object picker just below the object button: the button's location is converted
        /// to screen coordinates through the editor's parent and moved down by the button's height.
        /// On OK the object type goes into B_Obj.Tag as an int, which BeforeSelect and AfterSelect
        /// cast back. INROOT objects reset the classification to "none" and disable classification
        /// and materials. Any other type restores the last class and style, enables both groups,
        /// fills the enum combo and picks a default enum value. Finally it shows the IDS button
        /// only if a specification matches the IFC class.
        /// </summary>
        private void OnUC_Obj_Click()
        {
            FormTreeObj fto = new FormTreeObj(od.B_Obj.Text, 4);
            var loc = od.B_Obj.Location;
            var h1 = od.B_Obj.Height;
            var p = od.Parent.PointToScreen(loc);
            p.Y += h1;
            fto.StartPosition = FormStartPosition.Manual;
            fto.Location = p;
            if (fto.ShowDialog() == DialogResult.OK)
            {
                BimObj selectedBim = fto.SelectedObject;
                int objType = CdObjectsManager.GetObjectType(selectedBim.Name);
                od.B_Obj.Tag = objType;
                od.B_Obj.Text = selectedBim.Name;
                if (objType == (int)CDBIM_OBJECT.INROOT)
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
                    od.CB_class.SelectedIndex = lastCB_class_index;
                    od.CB_stili.SelectedIndex = lastCB_stili_index;
                    od.GB_class.Enabled = true;
                    od.GB_materiali.Enabled = true;
                    List<string> lstr = CdObjectsManager.GetObjectEnumTypes(objType);
                    od.CB_objEnum.Enabled = true;
                    od.CB_objEnum.Items.Clear();
                    od.CB_objEnum.Items.AddRange(lstr.ToArray());
                    // Attualizzo le eventuali modifiche di oggetto
                    Obj3D selected = o3d.Objs3D.Where(t => t.Layer == treeObjs.SelectedNode.Text).FirstOrDefault();
                    if (selected != null)
                    {
                        od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(objType);
                    }
                    // FINE
                    if (lstr.Count == 1)
                    {
                        od.CB_objEnum.SelectedIndex = 0;
                    }
                    else
                    {
                        if (selected == null || selected.ObjTypeEnum == "")
                        {
                            if (lstr.Contains("NOTDEFINED"))
                            {
                                od.CB_objEnum.Text = "NOTDEFINED";
                            }
                        }
                        else
                        {
                            od.CB_objEnum.Text = selected.ObjTypeEnum;
                        }
                    }
                    if(GetObjIdsSpecification() == null)
                    {
                        od.B_Ids.Visible = false;
                    }
                    else
                    {
                        od.B_Ids.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first specification whose applicability has an entity whose name equals the
        /// IFC class label, ignoring case: "IfcPipeSegment" matches "IFCPIPESEGMENT". It returns
        /// null when specs is null or nothing matches. It reads od.L_Ifc_Class, so callers set that
        /// label before calling it.
        /// </summary>
        private Specification GetObjIdsSpecification()
        {
            if(specs == null)
            {
                return null;
            }
            string ifcClass = od.L_Ifc_Class.Text;
            return specs.FirstOrDefault(t => {
                if(t.Applicability.HasEntity())
                {
                    if(t.Applicability.Entity.QName().ToLower() == ifcClass.ToLower())
                    {
                        return true;
                    }
                }
                return false;
            });
        }

        private void OnUC_Ids_Click()
        {
            // This local hides the specs field and holds only the matched specification.
            Specification specs = GetObjIdsSpecification();
            if (specs != null)
            {
                ToolTip tt = new ToolTip();
                tt.ToolTipIcon = ToolTipIcon.Info;
                // The title shows the IDS file name without folder or extension.
                tt.ToolTipTitle = "IDS corrente: " + Path.GetFileNameWithoutExtension(Program.GetIDSPath());
                tt.AutoPopDelay = 10000;
                tt.IsBalloon = false;
                // Position relative to the IDS button: 5 px past its right edge, level with its
                // top.
                Point p = new Point(od.B_Ids.Width + 5, 0);
                 List<QuataniaIng.IDSDomain.Entities.Attribute> lat = new List<QuataniaIng.IDSDomain.Entities.Attribute>();
                     List<QuataniaIng.IDSDomain.Entities.Classification> ltcl = new List<QuataniaIng.IDSDomain.Entities.Classification>();
                     List<QuataniaIng.IDSDomain.Entities.Material> ltmt = new List<QuataniaIng.IDSDomain.Entities.Material>();
                         // Applicability and requirement entries are merged, so the tooltip lists
                         // both without telling them apart.
                         lat.AddRange(specs.Applicability.Attributes);
                         lat.AddRange(specs.Requirements.Attributes);
                         ltcl.AddRange(specs.Applicability.Classifications);
                         ltcl.AddRange(specs.Requirements.Classifications);
                         ltmt.AddRange(specs.Applicability.Materials);
                         ltmt.AddRange(specs.Requirements.Materials);
                // The text has up to three sections (attributes, classifications, materials), each
                // with a header only when its list is non-empty, a bullet for each entry, and
                // tab-indented cardinality, value and restriction lines.
                string info = "\n";
                info += diz.TrMsg("Tipo = ") + specs.Applicability.Entity.QPredefinedType() + "\n\n";
                if(lat.Count > 0)
                {
                    info += "○) " + diz.TrMsg("ATTRIBUTI") + "\n";
                }
                foreach (QuataniaIng.IDSDomain.Entities.Attribute a in lat)
                {
                    // An attribute with an empty name is skipped along with its value and
                    // restrictions.
                    if (!string.IsNullOrEmpty(a.QName()))
                    {
                        info += " •) " + a.QName() + "\n";
                        // Only the extended entity types carry a cardinality; plain attributes
                        // print none.
                        if (a is AttributeEx aat)
                        {
                            info += "\t" + diz.TrMsg("Cardinalità = ") + aat.Cardinality + "\n";
                        }
                        if (!string.IsNullOrEmpty(a.QValue()))
                        {
                            info += "\t" + diz.TrMsg("Valore = ") + a.QValue() + "\n";
                        }
                        if (a.QValueRestriction() != null)
                        {
                            info += "\t" + diz.TrMsg("Restrizioni:") + "\n";
                            // Remove(0, 3) drops the first three characters of the restriction's
                            // base type, so a base of "xs:string" shows as "string"; a base
                            // shorter than three characters makes Remove throw.
                            info += "\t\t" + diz.TrMsg("Tipo = ") + a.QValueRestriction().Base.Remove(0, 3) + "\n\t\t";
                            // Each facet gets its own "name -> value" line, and each line ends
                            // with the indent for the next one.
                            a.QValueRestriction().Facets.ForEach(t =>
                            {
                                info += t.Name + " -> " + t.Value + "\n\t\t";
                            });
                            if (a.QValueRestriction().HasAnnotation())
                            {
                                info += a.QValueRestriction().Annotation.Documentation + "\n";
                            }
                        }
                    }
                }
                info += "\n";
                if(ltcl.Count > 0)
                {
                    info += "○) " + diz.TrMsg("CLASSIFICAZIONE") + "\n";
                }
                foreach (QuataniaIng.IDSDomain.Entities.Classification c in ltcl)
                {
                    // Classifications are listed by system name; entries with an empty system are
                    // skipped.
                    if (!string.IsNullOrEmpty(c.QSystem()))
                    {
                        info += " •) " + c.QSystem() + "\n";
                        if (c is ClassificationEx cex)
                        {
                            info += "\t" + diz.TrMsg("Cardinalità = ") + cex.Cardinality + "\n";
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
                            if (c.QValueRestriction().HasAnnotation())
                            {
                                info += c.QValueRestriction().Annotation.Documentation + "\n";
                            }
                        }
                    }
                }
                info += "\n";
                if(ltmt.Count > 0)
                {
                    info += "○) " + diz.TrMsg("MATERIALE") + "\n";
                }
                foreach (QuataniaIng.IDSDomain.Entities.Material m in ltmt)
                {
                    // Every material gets a bullet; one with no value is labelled with the
                    // translated "Vari".
                    if (!string.IsNullOrEmpty(m.QValue()))
                    {
                        info += " •) " + m.QValue() + "\n";
                    }
                    else
                    {
                        info += " •) " + diz.TrMsg("Vari") + "\n";
                    }
                    if (m is MaterialEx mex)
                    {
                        info += "\t" + diz.TrMsg("Cardinalità = ") + mex.Cardinality + "\n";
                    }
                    if (m.QValueRestriction() != null)
                    {
                        info += "\t" + diz.TrMsg("Restrizioni:") + "\n";
                        info += "\t\t" + diz.TrMsg("Tipo = ") + m.QValueRestriction().Base.Remove(0, 3) + "\n\t\t";
                        m.QValueRestriction().Facets.ForEach(t =>
                        {
                            info += t.Name + " -> " + t.Value + "\n\t\t";
                        });
                        if (m.QValueRestriction().HasAnnotation())
                        {
                            info += m.QValueRestriction().Annotation.Documentation + "\n";
                        }
                    }
                }
                // AutoPopDelay keeps the tip up for 10000 ms, i.e. 10 seconds.
                tt.Show(info, od.B_Ids, p);
            }
        }
        /// <summary>
        /// Inizializza l'albero degli oggetti 3D conntenuti nel dizionario dati
        /// </summary>
        private void InitializeTreeObj()
        {
            // The root uses image 0 and each layer uses image 1 of imageList1.
            root = treeObjs.Nodes.Insert(0, "Layer Oggetti 3D", diz.TrMsg("Layer Oggetti 3D"), 0, 0);
            foreach (string s in o3d.LayerList)
            {
                // The first layer goes to index 0 and every later one to index 1, so layers after
                // the first come out in reverse: A, B, C is shown as A, C, B.
                treeObjs.Nodes[0].Nodes.Insert(Math.Min(1, treeObjs.Nodes[0].Nodes.Count), s, s, 1, 1);
            }
            // BeforeSelect returns at once because no node was selected yet, and AfterSelect hides
            // the editor for the root.
            treeObjs.SelectedNode = root;
            treeObjs.ExpandAll();
        }

        /// <summary>
        /// Loads the newly selected layer into the editor. Layers named like sewer collectors or
        /// joints, or starting with BIM_CULVERT3D, go through the same steps with the material
        /// panel collapsed and a predefined-materials note. Any other layer shows the material
        /// panel, checks the object's material and collapses the panel again if any object on the
        /// layer has a CAD material. The IDS button's visibility is set last for every node.
        /// </summary>
        private void treeObjs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == root)
            {
                od.Visible = false;
            }
            else
            {
                if (e.Node.Text.StartsWith("BIM_SEWER3D-" ) && e.Node.Text.Contains("-C-"))
                {
                    //Node collettori
                    od.Visible = true;
                    // Collapsing the material panel also stops BeforeSelect from writing a
                    // material onto this layer's objects.
                    od.SC_1.Panel2Collapsed = true;
                    l_mat.Visible = true;
                    l_mat.Text = diz.TrMsg("Il layer contiene oggetti con materiali predefiniti.");
                    // Attualizzo le eventuali modifiche di oggetto
                    Obj3D selected = o3d.Objs3D.Where(t => t.Layer == e.Node.Text).FirstOrDefault();
                    if (selected != null)
                    {
                        od.B_Obj.Text = CdObjectsManager.GetObjectName(selected.ObjType);
                        od.B_Obj.Tag = selected.ObjType;
                        od.CB_objEnum.Items.Clear();
                        od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(selected.ObjType).ToArray());
                        // The enum value is set as combo text after the combo has been refilled
                        // with the type's values.
                        od.CB_objEnum.Text = selected.ObjTypeEnum;
                        od.TB_UserDef.Text = selected.ObjUserDefType;
                        od.TB_UserDef.Visible = selected.ObjTypeEnum == USERDEFINED ? true : false;
                        od.TB_Nome.Text = selected.Name;
                        od.TB_Desc.Text = selected.Description;
                        od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(selected.ObjType);
                        // FINE
                        SetFormClassification(selected);
                    }
                } // Node Collettore
                else if (e.Node.Text.StartsWith("BIM_SEWER3D-") && e.Node.Text.Contains("-J-"))
                {
                    //Node Giunto
                    od.Visible = true;
                    od.SC_1.Panel2Collapsed = true;
                    l_mat.Visible = true;
                    l_mat.Text = diz.TrMsg("Il layer contiene oggetti con materiali predefiniti.");
                    // Attualizzo le eventuali modifiche di oggetto
                    Obj3D selected = o3d.Objs3D.Where(t => t.Layer == e.Node.Text).FirstOrDefault();
                    if (selected != null)
                    {
                        od.B_Obj.Text = CdObjectsManager.GetObjectName(selected.ObjType);
                        od.B_Obj.Tag = selected.ObjType;
                        od.CB_objEnum.Items.Clear();
                        od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(selected.ObjType).ToArray());
                        od.CB_objEnum.Text = selected.ObjTypeEnum;
                        od.TB_UserDef.Text = selected.ObjUserDefType;
                        od.TB_UserDef.Visible = selected.ObjTypeEnum == USERDEFINED ? true : false;
                        od.TB_Nome.Text = selected.Name;
                        od.TB_Desc.Text = selected.Description;
                        od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(selected.ObjType);
                        // FINE
                        SetFormClassification(selected);
                    }
                }// Node Giunto
                else if (e.Node.Text.StartsWith("BIM_CULVERT3D"))
                {
                    //Node Tombini
                    od.Visible = true;
                    od.SC_1.Panel2Collapsed = true;
                    l_mat.Visible = true;
                    l_mat.Text = diz.TrMsg("Il layer contiene oggetti con materiali predefiniti.");
                    // Attualizzo le eventuali modifiche di oggetto
                    Obj3D selected = o3d.Objs3D.Where(t => t.Layer == e.Node.Text).FirstOrDefault();
                    if (selected != null)
                    {
                        od.B_Obj.Text = CdObjectsManager.GetObjectName(selected.ObjType);
                        od.B_Obj.Tag = selected.ObjType;
                        od.CB_objEnum.Items.Clear();
                        od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(selected.ObjType).ToArray());
                        od.CB_objEnum.Text = selected.ObjTypeEnum;
                        od.TB_UserDef.Text = selected.ObjUserDefType;
                        od.TB_UserDef.Visible = selected.ObjTypeEnum == USERDEFINED ? true : false;
                        od.TB_Nome.Text = selected.Name;
                        od.TB_Desc.Text = selected.Description;
                        od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(selected.ObjType);
                        // FINE
                        SetFormClassification(selected);
                    }
                }// Node Tombini
                else
                {
                    od.Visible = true;
                    od.SC_1.Panel2Collapsed = false;
                    // Attualizzo le eventuali modifiche di oggetto
                    Obj3D selected = o3d.Objs3D.Where(t => t.Layer == e.Node.Text).FirstOrDefault();
                    if (selected != null)
                    {
                        od.B_Obj.Text = CdObjectsManager.GetObjectName(selected.ObjType);
                        od.B_Obj.Tag = selected.ObjType;
                        od.CB_objEnum.Items.Clear();
                        od.CB_objEnum.Items.AddRange(CdObjectsManager.GetObjectEnumTypes(selected.ObjType).ToArray());
                        od.CB_objEnum.Text = selected.ObjTypeEnum;
                        od.TB_UserDef.Text = selected.ObjUserDefType;
                        od.TB_UserDef.Visible = selected.ObjTypeEnum == USERDEFINED ? true : false;
                        od.L_Ifc_Class.Text = CdObjectsManager.GetObjectIfcClass(selected.ObjType);
                        od.TB_Nome.Text = selected.Name;
                        od.TB_Desc.Text = selected.Description;
                        SetFormClassification(selected);
                        // Clears earlier checks, then checks, scrolls to and highlights the item
                        // whose Tag is the same material object.
                        od.lv_materiali_ClearChecks();
                        if (selected.Material != null)
                        {
                            foreach (ListViewItem lvItem in od.LV_materiali.Items)
                            {
                                if ((lvItem.Tag as CDMaterial) == selected.Material)
                                {
                                    lvItem.Checked = true;
                                    od.LV_materiali.EnsureVisible(lvItem.Index);
                                    lvItem.BackColor = Color.LightSkyBlue;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Non selezioni negli oggetti ris.
                            od.LV_materiali.SelectedItems.Clear();
                        }
                        // Abilito l'utilizzo dei materiali se non ho oggetti con materiale CAD
                        if (o3d.Objs3D.Where(t => t.HasCADMaterial && t.Layer == e.Node.Text).FirstOrDefault() != null)
                        {
                            // Disabilito l'utilizzo dei materiali
                            od.SC_1.Panel2Collapsed = true;
                            // A CAD material on any object of the layer hides the material list,
                            // so BeforeSelect leaves those materials as they are.
                            l_mat.Visible = true;
                            l_mat.Text = diz.TrMsg("Il layer selezionato contiene un oggetto con materiale CAD associato");
                        }
                        else
                        {
                            l_mat.Visible = false;
                        }
                    }
                    // B_Obj.Tag must hold an int here; INROOT objects cannot take a classification
                    // or material.
                    if ((int)od.B_Obj.Tag == (int)CDBIM_OBJECT.INROOT)
                    {
                        od.GB_class.Enabled = false;
                        od.GB_materiali.Enabled = false;
                        od.CB_class.SelectedIndex = 0;
                        od.CB_stili.SelectedIndex = -1;
                    }
                }
            }

            // Uses the IFC class label set above, so this runs after every branch.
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
        /// Inizializza la form 1 a seconda della classificazione dell'oggetto ricevuto
        /// </summary>
        /// <param name="ob"></param>
        private void SetFormClassification(Obj3D ob)
        {
            // Picks the object's classification by exact name, else the current one; if neither is
            // in the combo, the index becomes -1. The style and element lookups below need
            // CB_stili and LV_class to already hold the entries of the chosen class.
            int retVal = od.CB_class.FindStringExact(ob.ClassificationName);
            if (retVal == -1)
            {
                // Non è stata trovata nessuna corrispondenza. Vado sulla classificazione corrente.
                od.CB_class.SelectedIndex = od.CB_class.FindStringExact(curCls);
            }
            else
            {
                // Seleziono la classificazione
                od.CB_class.SelectedIndex = retVal;
            }
            // Seleziono gli stili e la classification element
            if (ob.ClassificationElement != null)
            {
                // Seleziono lo stile
                retVal = od.CB_stili.FindStringExact(ob.UserStyleName);
                // FindStringExact gives -1 for an unknown style, which clears the selection.
                od.CB_stili.SelectedIndex = retVal;
                // Seleziono il class element
                foreach (ListViewItem lvItem in od.LV_class.Items)
                {
                    // Compared by reference, so only the same element object is checked and
                    // highlighted.
                    if (ob.ClassificationElement == (lvItem.Tag as ClassificationElement))
                    {
                        lvItem.Checked = true;
                        od.LV_class.EnsureVisible(lvItem.Index);
                        lvItem.BackColor = Color.LightGreen;
                        break;
                    }
                }
            }
            else
            {
                //Stile Corrente
                retVal = od.CB_stili.FindStringExact(curStyle);
                // With no stored element, the current style is selected and the element is matched
                // by layer instead.
                od.CB_stili.SelectedIndex = retVal;
                // Nessuna Corrispondenza. Deseleziono tutto
                od.lv_class_ClearChecks();
                // Controllo la corrispondenza per Layer
                if (currentStyle != null)
                {
                    // First element of the current style bound to this object's layer; its list
                    // item is found by matching Code text.
                    ClassificationElement ce = currentStyle.Elements.FirstOrDefault(t => t.ObjectLayer == ob.Layer);
                    if (ce != null)
                    {
                        foreach (ListViewItem lvItem in od.LV_class.Items)
                        {
                            if (lvItem.Text == ce.Code)
                            {
                                lvItem.Checked = true;
                                od.LV_class.EnsureVisible(lvItem.Index);
                                lvItem.BackColor = Color.LightGreen;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Salvataggio di tutti i dati inseriti nell'albero
        /// </summary>
        private void treeObjs_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Saves the editor into the node being left, since SelectedNode still holds the old
            // node during BeforeSelect. There is nothing to save on the first selection (null) or
            // when leaving the root.
            if (treeObjs.SelectedNode == null)
            {
                return;
            }
            if (treeObjs.SelectedNode == root)
            {
                return;
            }
            Obj3D ob = new Obj3D();
            // Relies on B_Obj.Tag having been set to an int by AfterSelect or OnUC_Obj_Click.
            ob.ObjType = (int)od.B_Obj.Tag;
            
            ob.ClassificationName = od.CB_class.Text;
            ob.ObjTypeEnum = od.CB_objEnum.Text;
            // The user-defined text is kept only for the USERDEFINED enum and is otherwise
            // cleared.
            ob.ObjUserDefType = ob.ObjTypeEnum == USERDEFINED ? od.TB_UserDef.Text : "";
            ob.Name = od.TB_Nome.Text;
            ob.Description = od.TB_Desc.Text;
            // The "none" entry clears the classification name, style and element.
            if (ob.ClassificationName != diz.TrMsg(nessunaClassificazione) )
            {
                ob.UserStyleName = od.CB_stili.Text;
                ob.ClassificationElement = null;
                foreach (ListViewItem lvItem in od.LV_class.Items)
                {
                    // Among the checked elements only those whose ObjectType equals the chosen
                    // type count, and the last one wins: with checked elements of types 3 and 5
                    // and object type 5, the type-5 element is stored. If none matches, the
                    // element is null.
                    if (lvItem.Checked == true)
                    {
                        ClassificationElement ce = (lvItem.Tag as ClassificationElement);
                        if (ce.ObjectType == ob.ObjType)
                        {
                            ob.ClassificationElement = ce;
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
            // Materiale
            if (od.SC_1.Panel2Collapsed == false)
            {
                ob.Material = null;
                foreach (ListViewItem lvItem in od.LV_materiali.Items)
                {
                    if (lvItem.Checked == true)
                    {
                        CDMaterial mat = (lvItem.Tag as CDMaterial);
                        ob.Material = mat;
                    }
                }
            }
            // Every object on the layer gets the same values.
            List<Obj3D> l_o3d = o3d.Objs3D.Where(t => t.Layer == treeObjs.SelectedNode.Text).ToList();
            foreach (Obj3D lob in l_o3d)
            {
                lob.ClassificationElement = ob.ClassificationElement;
                lob.ClassificationName = ob.ClassificationName;
                lob.UserStyleName = ob.UserStyleName;
                // A changed object type sets Reset on that object; nothing here clears it.
                if (ob.ObjType != lob.ObjType)
                {
                    lob.Reset = true;
                }
                lob.ObjType = ob.ObjType;
                lob.ObjTypeEnum = ob.ObjTypeEnum;
                lob.ObjUserDefType = ob.ObjUserDefType;
                lob.Name = ob.Name;
                lob.Description = ob.Description;
                // With the material panel collapsed, each object keeps its own material.
                if (od.SC_1.Panel2Collapsed == false)
                {
                    lob.Material = ob.Material;
                }
            }
        }

        private void FormDefine3DObj_SizeChanged(object sender, EventArgs e)
        {
            // The null check covers size changes raised before the constructor assigns od.
            if (od != null)
            {
                od.LV_class.Columns[0].Width = 100;
                od.LV_class.Columns[1].Width = od.LV_class.Width - 110;
                od.LV_materiali.Columns[0].Width = od.LV_materiali.Width - 150;
                od.LV_materiali.Columns[1].Width = 120;
            }
        }

        private void FormDefine3DObj_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reselecting the root raises BeforeSelect, which saves the layer still open in the
            // editor. With Cancel, values saved by earlier layer switches stay on the objects and
            // only the open layer's edits are lost.
            if (DialogResult == DialogResult.OK)
            {
                treeObjs.SelectedNode = root;
            }
        }

        private void SetCombos(bool enabled)
        {
        }

        private void b_help_Click(object sender, EventArgs e)
        {
            // The argument is one quoted string made of the program path, a '|' and the help page
            // name.
            string body = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|Comando_Definizione_globale_Oggetti_3D_cddef3dobjs_.htm\"";
            try
            {
                // Any exception from starting the help program is caught and ignored, so the click
                // then does nothing visible.
                System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", body);
            }
            catch
            {
            }
        }

       

    }
}
