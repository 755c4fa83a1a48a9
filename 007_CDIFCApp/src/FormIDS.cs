/*
 * Compares the contents of an IDS document with what is loaded locally, and shows the result as a
 * tree whose nodes carry green, red or yellow icons. Construction only wires events. The Load
 * event fills the local CD_* name lists, parses the IDS file named by settings.CurrentIDS, and
 * collects the IDS_* name lists plus the pq property entries. It then calls InitForm, which builds
 * the tree through the LoadTV_* methods. Selecting a node shows its string Tag, or the formatted
 * text from GetPropertyInfo, in the read-only text box. The report button writes the same tree,
 * read back from node Text and Tag, to a text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;

using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Extensions;
using QuataniaIng.IDSDomain.Services;
using QuataniaIng.IDSEditorUI.Extensions;
using QuataniaIng.IDSInfrastructure.Services;

using BIM_OBJ;

using Attribute = QuataniaIng.IDSDomain.Entities.Attribute;
using Classification = QuataniaIng.IDSDomain.Entities.Classification;

namespace CDIFCApp
{
    /// <summary>
    /// Each CD_* list holds names loaded locally, and each IDS_* list holds names collected from
    /// the IDS document. The LoadTV_* methods compare these pairs, and the outcome is stored in
    /// node icons and Tags rather than in separate fields.
    /// </summary>
    public class FormIDS : Form
    {
        /// <summary>
        /// W, H and SP are static, so they outlive one form instance and carry the last closed size
        /// into the next one. The value 0 means the form has not been closed yet, and FormIDS_Load
        /// then falls back to 400, 480 and 300.
        /// </summary>
        private static int W = 0;
        private static int H = 0;
        private static int SP = 0;
        private string scenarioFolder = "";
        /// <summary>
        /// Holds the IFC class names returned by CdObjectsManager for ifcVer. LoadTV_Classes
        /// matches against it by exact equality, ignoring case.
        /// </summary>
        private List<string> CD_Classes = new List<string>();
        /// <summary>
        /// Holds the class names the IDS lists for ifcVer. Each name gets one class node per
        /// matching specification, so the same name can appear more than once.
        /// </summary>
        private List<string> IDS_Classes = new List<string>();

        /// <summary>
        /// Holds the names of the classifications loaded by clsMgr. LoadTV_Classifications treats
        /// each one as a substring to find inside the IDS system names.
        /// </summary>
        private List<string> CD_Classifications = new List<string>();
        /// <summary>
        /// Holds distinct classification system strings from applicabilities and requirements.
        /// Duplicates are checked with List.Contains, which is case-sensitive.
        /// </summary>
        private List<string> IDS_Classifications = new List<string>();

        /// <summary>
        /// Holds the local material names. LoadTV_Materials compares them with IDS names both for
        /// equality and for containment, ignoring case.
        /// </summary>
        private List<string> CD_Materials = new List<string>();
        /// <summary>
        /// Holds distinct material values and restriction facet values from every specification,
        /// deduplicated case-sensitively.
        /// </summary>
        private List<string> IDS_Materials = new List<string>();

        /// <summary>
        /// Holds the names of both enums, AggregationType and SpaceType, in one flat list. Each
        /// name acts as a substring pattern when matched in LoadTV_Aggregations.
        /// </summary>
        private List<string> CD_Aggregations = new List<string>();
        /// <summary>
        /// Holds distinct part-of entity names and restriction facet values taken from both
        /// applicability and requirements.
        /// </summary>
        private List<string> IDS_Aggregations = new List<string>();
        /// <summary>
        /// Gets one entry per property of every specification, with no deduplication. Each entry
        /// records the entity string computed in FormIDS_Load. LoadTV_Classes and LoadTV_Properties
        /// later filter these entries by Entity and group them by property set.
        /// </summary>
        private List<PQ> pq = new List<PQ>();

        private string ifcVer = "";

        private IDizionarioMgd diz;
        private IfcSettings settings;
        private IDS ids;

        /// <summary>
        /// Kept as a field because LoadTV_Classifications needs the full classification objects to
        /// show the edition date, not just the names copied into CD_Classifications.
        /// </summary>
        private CdClassificationManager clsMgr;

        /// <summary>
        /// Holds the specifications already filtered to ifcVer. LoadTV_Classes searches this list
        /// for every IDS class name.
        /// </summary>
        private List<Specification> IDS_specs;

        /// <summary>
        /// These are the category parents of the tree. SalvaReport walks their children directly,
        /// so it relies on InitForm having created them.
        /// </summary>
        private TreeNode root;
        private TreeNode classNode;
        private TreeNode classificationNode;
        private TreeNode materialNode;
        private TreeNode aggregationNode;

        // Mesage type
        private const string NOENTITY = "No Entity";

        /// <summary>
        /// sc1 keeps the buttons in a fixed bottom panel, and its top panel holds sc2. sc2 splits
        /// the tree, above, from the detail text box, below. SP saves sc2's splitter position.
        /// </summary>
        private SplitContainer sc1;
        private IContainer components;
        private ImageList imageList1;
        private Button b_ok;
        private SplitContainer sc2;
        private TreeView tv;
        private RichTextBox rtb;
        private Button b_report;

        /// <summary>
        /// Nothing is loaded here. All data loading happens in FormIDS_Load, after the handle
        /// exists and the saved size can be applied.
        /// </summary>
        public FormIDS(IDizionarioMgd _diz, IfcSettings _settings, string _scenarioFolder, string _ifcVer)
        {
            InitializeComponent();

            diz = _diz;
            settings = _settings;
            scenarioFolder = _scenarioFolder;
            ifcVer = _ifcVer;

            // InitializeComponent must run first, because it sets the original Text values that
            // are translated here.
            this.Text = diz.TrMsg(this.Text);
            this.b_report.Text = this.diz.TrMsg(this.b_report.Text);

            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tv_AfterSelect);
            this.Load += new EventHandler(this.FormIDS_Load);
            this.b_report.Click += new EventHandler(this.B_report_Click);

            // Saves the size when the form closes, so the next instance opens at the same
            // dimensions.
            FormClosing += FormIDS_FormClosing;
        }

        /// <summary>
        /// Needs every list filled by FormIDS_Load before it runs. Each LoadTV_* method only
        /// appends children under its own category node, so their order matters only for the order
        /// of the nodes. Image index 3 is the IDS icon in imageList1.
        /// </summary>
        private void InitForm()
        {
            tv.ImageList = imageList1;

            // The key "root" and the IFC version in the label identify the top node.
            // Tv_AfterSelect recognises it by reference, not by name.
            root = tv.Nodes.Add("root", "IDS (" + ifcVer + ")", 3, 3);

            classNode = root.Nodes.Add("class", diz.TrMsg("Entità"), 3, 3);
            materialNode = root.Nodes.Add("material", diz.TrMsg("Materiali"), 3, 3);
			classificationNode = root.Nodes.Add("classification", diz.TrMsg("Classificazioni"), 3, 3);
            aggregationNode = root.Nodes.Add("aggregation", diz.TrMsg("Aggregazioni"), 3, 3);

            // LoadTV_Classes adds its nodes under classNode, which was added to the root first. So
            // classes still appear first in the tree, even though they are loaded last.
            LoadTV_Materials();
            LoadTV_Classifications();
            LoadTV_Aggregations();
            LoadTV_Classes();
            
            // Expand tree nodes
            root.Expand();
            classNode.Expand();
            // Expands every class node one level, so its group nodes (Attributi, Materiale and so
            // on) are visible. The aggregation node stays collapsed.
            foreach (TreeNode e in classNode.Nodes)
            {
                e.Expand();
            }
            materialNode.Expand();
            classificationNode.Expand();
            // Select root node
            tv.SelectedNode = root;
        }

        /// <summary>
        /// Only the size and splitter position are stored; the tree and lists belong to this
        /// instance and are rebuilt on the next Load.
        /// </summary>
        private void FormIDS_FormClosing(object sender, FormClosingEventArgs e)
        {
            H = this.Height;
            W = this.Width;
            SP = sc2.SplitterDistance;
        }

        /// <summary>
        /// Runs in this order: restore the size, load the local classes, classifications, materials
        /// and aggregation names, parse the IDS file, collect the IDS names, then build the tree.
        /// Any failure while parsing closes the form before InitForm runs.
        /// </summary>
        private void FormIDS_Load(object sender, EventArgs e)
        {
            // On the first open H and W are 0, so the form gets 480 by 400. After a close at 600
            // by 500, the next open reuses those values.
            this.Height = H == 0 ? 480 : H;
            this.Width = W == 0 ? 400 : W;
            sc2.SplitterDistance = SP == 0 ? 300 : SP;

            // Elenco Classi CIVIL
            CdObjectsManager.Init(true);
            // The class list is requested for the same ifcVer later used to filter the IDS, so
            // both sides of the class comparison refer to one IFC version.
            CD_Classes = CdObjectsManager.LoadIfcClasses(ifcVer, true);

            // Elenco Classificazioni CIVIL
            clsMgr = new CdClassificationManager(scenarioFolder);
            // Classifications come from the scenario folder given to the constructor, and only
            // their names are copied into CD_Classifications.
            clsMgr.LoadClassifications(true);

            foreach (Quatania.CDBIM_Classifications.Classification classification in clsMgr.Classifications)
            {
                CD_Classifications.Add(classification.Name);
            }

            // Elenco Materiali CIVIL
            CDMaterialManager CDMm = new CDMaterialManager(scenarioFolder, null, "");
            // Only material names are kept. The manager object is local and is dropped after this
            // loop.
            CDMm.LoadMaterials();
            foreach (CDMaterial mat in CDMm.Materials)
            {
                CD_Materials.Add(mat.Name);
            }

            // Elenco Aggregazioni CIVIL
            foreach (string name in Enum.GetNames(typeof(AggregationType)))
            {
                CD_Aggregations.Add(name);
            }
            foreach (string name in Enum.GetNames(typeof(SpaceType)))
            {
                CD_Aggregations.Add(name);
            }

            // Loading IDS Services
            var xmlToIDSService = new XMLToIDSService();
            // A parse exception shows its message and closes the form. The return stops the method
            // before InitForm, so the tree is never built.
            try
            {
                ids = xmlToIDSService.GetIDS(settings.CurrentIDS);
            }
            catch (Exception ex)
            {
                MessageBox.Show(null, ex.Message, "CIVIL Design");
                Close();
                return;
            }
            // A null result closes the form without any message.
            if (ids == null)
            {
                Close();
                return;
            }

            // Classi IFC
            var idsNamesService = new IDSQueryService(ids);
            // The service groups class names by IFC version, and GetNames keeps only those for
            // ifcVer.
            IDS_Classes = idsNamesService.GetClassNamesByVersions().GetNames(ifcVer).ToList();

            // Definizioni
            var queryFilter = new IDSQueryFilter();
            // The same version filter applies to the specifications, so IDS_specs and IDS_Classes
            // describe one IFC version.
            queryFilter.IfcVersion = ifcVer;
            var definitions = idsNamesService.GetSpecifications(queryFilter);
            IDS_specs = definitions.SpecificationList;

            // Elenco Classificazioni
            // Elenco Materiali
            // Elenco Aggregazioni
            // Elenco Proprietà
            foreach (Specification specification in definitions.SpecificationList)
            {
                if (specification.HasApplicability())
                {
                    var entityString = specification.Applicability.Entity.QName();
                    if (string.IsNullOrEmpty(entityString))
                    {
                        if (specification.HasRequirements())
                        {
                            entityString = specification.Requirements.Entity.QName();
                            if (string.IsNullOrEmpty(entityString))
                            {
                                entityString = NOENTITY;
                            }
                        }
                    }
                    foreach (Material material in specification.Applicability.Materials)
                    {
                        // Materiali
                        if (!string.IsNullOrEmpty(material.QValue()) && !IDS_Materials.Contains(material.QValue()))
                        {
                            IDS_Materials.Add(material.QValue());
                        }
                        // Materiali - VLOOKUP
                        if (material.QValueRestriction() != null)
                        {
                            // Every enumerated facet value of the restriction is also added, so
                            // each allowed value can be checked against local materials. Facet
                            // values are not tested for emptiness.
                            material.QValueRestriction().Facets.ForEach(t =>
                            {
                                if (!IDS_Materials.Contains(t.Value))
                                {
                                    IDS_Materials.Add(t.Value);
                                }
                            });
                        }
                    }
                    foreach (Classification classification in specification.Applicability.Classifications)
                    {
                        // Classificazioni
                        if (!string.IsNullOrEmpty(classification.QSystem()) && !IDS_Classifications.Contains(classification.QSystem()))
                        {
                            IDS_Classifications.Add(classification.QSystem());
                        }
                    }
                    // Properties are neither deduplicated nor filtered. Each one becomes a pq
                    // entry under the entity string computed above, so a specification with three
                    // properties adds three entries.
                    foreach (Property property in specification.Applicability.Properties)
                    {
                        // Proprietà
                        var pq1 = new PQ(entityString, property);
                        pq.Add(pq1);
                    }
                    // Aggregazioni appl
                    foreach (PartOf partOf in specification.Applicability.PartOfs)
                    {
                        // Part-ofs without an entity are skipped. A named entity and each facet of
                        // its name restriction are added separately.
                        if (partOf.Entity != null && !string.IsNullOrEmpty(partOf.Entity.QName()) && !IDS_Aggregations.Contains(partOf.Entity.QName()))
                        {
                            IDS_Aggregations.Add(partOf.Entity.QName());
                        }
                        // Aggregazioni - VLOOKUP
                        if (partOf.Entity != null && partOf.Entity.QNameRestriction() != null)
                        {
                            partOf.Entity.QNameRestriction().Facets.ForEach(t =>
                            {
                                if (!IDS_Aggregations.Contains(t.Value))
                                {
                                    IDS_Aggregations.Add(t.Value);
                                }
                            });
                        }
                    }
                    // The same collection runs for requirements, using the Ex types, so names
                    // required by a specification count like names in its applicability.
                    if (specification.HasRequirements())
                    {
                        foreach (MaterialEx material in specification.Requirements.Materials)
                        {
                            // Materiali
                            if (!string.IsNullOrEmpty(material.QValue()) && !IDS_Materials.Contains(material.QValue()))
                            {
                                IDS_Materials.Add(material.QValue());
                            }
                            // Materiali - VLOOKUP
                            if (material.QValueRestriction() != null)
                            {
                                material.QValueRestriction().Facets.ForEach(t =>
                                {
                                    if (!IDS_Materials.Contains(t.Value))
                                    {
                                        IDS_Materials.Add(t.Value);
                                    }
                                });
                            }
                        }
                        foreach (ClassificationEx classification in specification.Requirements.Classifications)
                        {
                            // Classificazioni
                            if (!string.IsNullOrEmpty(classification.QSystem()) && !IDS_Classifications.Contains(classification.QSystem()))
                            {
                                IDS_Classifications.Add(classification.QSystem());
                            }
                        }
                        foreach (PropertyEx property in specification.Requirements.Properties)
                        {
                            // Proprietà
                            var pq2 = new PQ(entityString, property);
                            pq.Add(pq2);
                        }
                        // Aggregazioni
                        foreach (PartOfEx partOf in specification.Requirements.PartOfs)
                        {
                            if (partOf.Entity != null && !string.IsNullOrEmpty(partOf.Entity.QName()) && !IDS_Aggregations.Contains(partOf.Entity.QName()))
                            {
                                IDS_Aggregations.Add(partOf.Entity.QName());
                            }
                            // Aggregazioni - VLOOKUP
                            if (partOf.Entity != null && partOf.Entity.QNameRestriction() != null)
                            {
                                partOf.Entity.QNameRestriction().Facets.ForEach(t =>
                                {
                                    if (!IDS_Aggregations.Contains(t.Value))
                                    {
                                        IDS_Aggregations.Add(t.Value);
                                    }
                                });
                            }
                        }
                    }
                }
            }

            // Runs only after every IDS_* list and pq are complete. The LoadTV_* methods read them
            // but never add to them.
            InitForm();
        }

        /// <summary>
        /// Clears the text first, then picks the content by node kind. The root and untagged group
        /// nodes get a white background. Nodes with a string Tag show it, styled by their icon
        /// index. Nodes named "pqset" carry a List&lt;Property&gt; Tag, which GetPropertyInfo
        /// formats.
        /// </summary>
        private void Tv_AfterSelect(object sender, EventArgs e)
        {
            TreeNode treeNode = tv.SelectedNode;
            rtb.Text = "";
            if (treeNode == root)
            {
                // Radice
                StyleRTB(-1);
            }
            else if (treeNode.Tag != null && treeNode.Tag is string)
            {
                rtb.Text = treeNode.Tag as string;
                StyleRTB(treeNode.ImageIndex);
            }
            else if (treeNode.Name == "pqset")
            {
                rtb.Text = GetPropertyInfo(treeNode);
                StyleRTB(treeNode.ImageIndex);
            }
            else
            {
                StyleRTB(-1);
            }
        }

        /// <summary>
        /// Also used by SalvaReport for the property set nodes. Returns an empty string when the
        /// Tag is not a List&lt;Property&gt;. For each property it writes instructions and
        /// cardinality (PropertyEx only), then name, data type and value, then a block for each
        /// restriction on name, value and property set with its base, facet values and annotation.
        /// Two blank lines separate the properties.
        /// </summary>
        private string GetPropertyInfo(TreeNode node)
        {
            var text = "";
            var ps = node.Tag as List<Property>;
            if (ps == null)
            {
                return text;
            }
            foreach (var p in ps)
            {
                if (p == null)
                {
                    continue;
                }
                // Applicability properties are plain Property objects, so the cast gives null for
                // them and their instructions and cardinality are left out.
                var pex = p as PropertyEx;
                if (pex != null && !string.IsNullOrEmpty(pex.Instructions))
                {
                    text += pex.Instructions + "\n";
                }
                text += diz.TrMsg("Nome campo: ") + p.QBaseName() + "\n";
                if (pex != null)
                {
                    text += diz.TrMsg("Cardinalità: ") + pex.Cardinality.BuildCardinalityText() + "\n";
                }
                text += diz.TrMsg("Tipo: ") + p.DataType + "\n";
                if (!string.IsNullOrEmpty(p.QValue()))
                {
                    text += diz.TrMsg("Valore: ") + p.QValue() + "\n";
                }
                if (p.QBaseNameRestriction() != null)
                {
                    var r = p.QBaseNameRestriction();
                    // Each restriction block is indented with tabs, and every facet value goes on
                    // its own line after a translated label.
                    text += diz.TrMsg("Restrizione nome") + "\n\t";
                    text += r.Base + "\n\t";
                    foreach (var rfacet in r.Facets)
                    {
                        text += diz.TrMsg("Restrizione: ") + rfacet.Value + "\n\t";
                    }
                    text += r.HasAnnotation() ? r.Annotation.Documentation + "\n\t" : "";
                }
                if (p.QValueRestriction() != null)
                {
                    var r = p.QValueRestriction();
                    text += diz.TrMsg("Restrizione valore") + "\n\t";
                    text += r.Base + "\n\t";
                    foreach (var rfacet in r.Facets)
                    {
                        text += diz.TrMsg("Restrizione: ") + rfacet.Value + "\n\t";
                    }
                    text += r.HasAnnotation() ? r.Annotation.Documentation + "\n\t" : "";
                }
                if (p.QPropertySetRestriction() != null)
                {
                    var r = p.QPropertySetRestriction();
                    text += diz.TrMsg("Restrizione proprietà") + "\n\t";
                    text += r.Base + "\n\t";
                    foreach (var rfacet in r.Facets)
                    {
                        text += diz.TrMsg("Restrizione: ") + rfacet.Value + "\n\t";
                    }
                    text += r.HasAnnotation() ? r.Annotation.Documentation + "\n\t" : "";
                }
                text += "\n\n";
            }
            return text;
        }

        /// <summary>
        /// check is the node's icon index: 0 (green icon) gives a light green background, and 1
        /// (red icon) gives red. Every other value gives white, including -1 from the root, 2 from
        /// the yellow NOENTITY node and 4 from group nodes.
        /// </summary>
        private void StyleRTB(int check)
        {
            if (check == 0) // Green
            {
                rtb.ForeColor = Color.Black;
                rtb.BackColor = Color.LightGreen;
            }
            else if (check == 1) // Red
            {
                rtb.ForeColor = Color.Black;
                rtb.BackColor = Color.FromArgb(255, 60, 50);
            }
            else
            {
                rtb.ForeColor = Color.Black;
                rtb.BackColor = Color.White;
            }
            // Selects the whole text and then applies a 5-pixel indent to it. This works because
            // every caller sets rtb.Text before calling, and resetting the text drops that
            // formatting.
            rtb.SelectAll();
            rtb.SelectionIndent = 5;
        }

        /// <summary>
        /// For each IDS class name, finds the specifications whose applicability entity matches it,
        /// ignoring case, and adds one node per specification. Green means the name is in
        /// CD_Classes or equals NOENTITY; red means neither. Only green nodes get attribute,
        /// material, classification, property and part-of groups, each filled from both
        /// applicability and requirements.
        /// </summary>
        private void LoadTV_Classes()
        {
            foreach (string ids_class in IDS_Classes)
            {
                string predefinedType = "";
                string occ = "";
                var specifications = IDS_specs.Where(t => t.Applicability.Entity.QName().ToLower() == ids_class.ToLower());
                if (specifications.Count() == 0)
                {
                    // If no specification names this class, the method falls back to the
                    // specifications with an empty entity name. So a class "IfcWall" that no
                    // specification names still shows the facets of the entity-less
                    // specifications.
                    specifications = IDS_specs.Where(t => t.Applicability.Entity.QName() == "");
                }
                foreach (Specification spe in specifications)
                {
                    if (spe.Applicability.Entity != null)
                    {
                        predefinedType = spe.Applicability.Entity.QPredefinedType();
                    }

                    // predefinedType and occ are declared outside the specification loop.
                    // predefinedType is set only when Entity is non-null, while occ is reassigned
                    // on every pass.
                    occ = spe.Applicability.QOccurences();

                    List<Attribute> attributes = new List<Attribute>();
                    if (spe.HasApplicability())
                    {
                        attributes.AddRange(spe.Applicability.Attributes);
                    }
                    if (spe.HasRequirements())
                    {
                        attributes.AddRange(spe.Requirements.Attributes);
                    }
                    List<Material> materials = new List<Material>();
                    if (spe.HasApplicability())
                    {
                        materials.AddRange(spe.Applicability.Materials);
                    }
                    if (spe.HasRequirements())
                    {
                        materials.AddRange(spe.Requirements.Materials);
                    }
                    List<Classification> classifications = new List<Classification>();
                    if (spe.HasApplicability())
                    {
                        classifications.AddRange(spe.Applicability.Classifications);
                    }
                    if (spe.HasRequirements())
                    {
                        classifications.AddRange(spe.Requirements.Classifications);
                    }
                    List<PartOf> partOfs = new List<PartOf>();
                    if (spe.HasApplicability())
                    {
                        partOfs.AddRange(spe.Applicability.PartOfs);
                    }
                    if (spe.HasRequirements())
                    {
                        partOfs.AddRange(spe.Requirements.PartOfs);
                    }

                    // Adds one node per specification, so two specifications for the same class
                    // give two sibling nodes with the same text.
                    TreeNode classAdd = classNode.Nodes.Add(ids_class);

                    // Check if class is already in CIVIL Design
                    var ifc_class = CD_Classes.FirstOrDefault(t => t.ToLower() == ids_class.ToLower());
                    // NOENTITY is never in CD_Classes, so the second condition is what lets the
                    // specifications without an entity show their details.
                    if (ifc_class != null || (ifc_class == null && ids_class == NOENTITY)) // Entità salvate in CIVIL Design
                    {
                        classAdd.ImageIndex = 0;
                        classAdd.SelectedImageIndex = 0;

                        // The presence line appears only for real matches. A NOENTITY node shows
                        // only its predefined type and occurrence lines, or an empty Tag.
                        var classAdd_tag = ifc_class != null ? diz.TrMsg("L'OGGETTO E' PRESENTE IN CIVIL Design") + "\n" : "";
                        if (predefinedType != "")
                        {
                            classAdd_tag += diz.TrMsg("Tipo predefinito: ") + predefinedType + "\n";

                        }
                        if (occ != "")
                        {
                            classAdd_tag += diz.TrMsg("Occorrenza: ") + occ + "\n";
                        }
                        classAdd.Tag = classAdd_tag;

                        TreeNode attr_node = null;
                        // The group node is created only when attributes exist, so attr_node is
                        // never null inside the loop that follows.
                        if (attributes.Count > 0)
                        {
                            attr_node = classAdd.Nodes.Add("entAtt", diz.TrMsg("Attributi"), 4, 4);
                        }
                        foreach (Attribute attr in attributes)
                        {
                            TreeNode attrAdd = new TreeNode();
                            var tag = "";
                            var attrEx = attr as AttributeEx;
                            if (!string.IsNullOrEmpty(attr.QName()))
                            {
                                attrAdd = attr_node.Nodes.Add(attr.QName(), attr.QName(), 3, 3);
                            }
                            else
                            {
                                // Attributes without a fixed name are grouped under the key "Vari"
                                // and the translated label.
                                attrAdd = attr_node.Nodes.Add("Vari", diz.TrMsg("Vari"), 3, 3);
                            }
                            if (attrEx != null && !string.IsNullOrEmpty(attrEx.Instructions))
                            {
                                tag += attrEx.Instructions + "\n";
                            }
                            if (attr.QNameRestriction() != null)
                            {
                                tag += diz.TrMsg("Restrizione nome") + "\n\t";
                                var restrict = attr.QNameRestriction();
                                // A restriction is written as its base, a tab, then the facet
                                // values separated by tabs, and finally the annotation on its own
                                // line when one exists.
                                tag += restrict.Base + "\n\t";
                                tag += diz.TrMsg("Restrizione: ");
                                foreach (var rfacet in restrict.Facets)
                                {
                                    tag += rfacet.Value + "\t";
                                }
                                tag += restrict.HasAnnotation() ? "\n\t" + restrict.Annotation.Documentation + "\n" : "\n";
                            }
                            if (!string.IsNullOrEmpty(attr.QValue()))
                            {
                                tag += diz.TrMsg("Valore:") + attr.QValue() + "\n";
                            }
                            if (attr.QValueRestriction() != null)
                            {
                                tag += diz.TrMsg("Restrizione valore") + "\n\t";
                                var restrict = attr.QValueRestriction();
                                tag += restrict.Base + "\n\t";
                                tag += diz.TrMsg("Restrizione: ");
                                foreach (var rfacet in restrict.Facets)
                                {
                                    tag += rfacet.Value + "\t";
                                }
                                tag += restrict.HasAnnotation() ? "\n\t" + restrict.Annotation.Documentation + "\n" : "\n";
                            }
                            // Only requirement attributes (AttributeEx) have a cardinality to
                            // print.
                            if (attrEx != null)
                            {
                                tag += diz.TrMsg("Cardinalità: ") + attrEx.Cardinality.BuildCardinalityText() + "\n";
                            }
                            tag += "\n";
                            attrAdd.Tag = tag;
                        }

                        // Materials follow the same pattern as attributes. Nodes use the material
                        // value or "Vari", and the Tag holds instructions, the value restriction
                        // and cardinality.
                        TreeNode mat_node = null;
                        if (materials.Count > 0)
                        {
                            mat_node = classAdd.Nodes.Add("entMat", diz.TrMsg("Materiale"), 4, 4);
                        }
                        foreach (Material mat in materials)
                        {
                            TreeNode matAdd = new TreeNode();
                            var tag = "";
                            var matEx = mat as MaterialEx;
                            if (!string.IsNullOrEmpty(mat.QValue()))
                            {
                                matAdd = mat_node.Nodes.Add(mat.QValue(), mat.QValue(), 3, 3);
                                
                            }
                            else
                            {
                                matAdd = mat_node.Nodes.Add("Vari", diz.TrMsg("Vari"), 3, 3);
                            }
                            if (matEx != null && !string.IsNullOrEmpty(matEx.Instructions))
                            {
                                tag += matEx.Instructions + "\n";
                            }
                            if (mat.QValueRestriction() != null)
                            {
                                tag += diz.TrMsg("Restrizione valore") + "\n\t";
                                var restrict = mat.QValueRestriction();
                                tag += restrict.Base + "\n\t";
                                tag += diz.TrMsg("Restrizione: ");
                                foreach (var rfacet in restrict.Facets)
                                {
                                    tag += rfacet.Value + "\t";
                                }
                                tag += restrict.HasAnnotation() ? "\n\t" + restrict.Annotation.Documentation + "\n" : "\n";
                            }
                            if (matEx != null)
                            {
                                tag += diz.TrMsg("Cardinalità: ") + matEx.Cardinality.BuildCardinalityText() + "\n";
                            }
                            matAdd.Tag = tag;
                        }

                        // Classifications are keyed by their system, using icon 4, and the Tag
                        // lists the system restriction, value, value restriction and cardinality.
                        TreeNode class_node = null;
                        if (classifications.Count > 0)
                        {
                            class_node = classAdd.Nodes.Add("entClas", diz.TrMsg("Classificazione"), 4, 4);
                        }
                        foreach (Classification classif in classifications)
                        {
                            TreeNode classifAdd = new TreeNode();
                            var tag = "";
                            var classifEx = classif as ClassificationEx;
                            if (!string.IsNullOrEmpty(classif.QSystem()))
                            {
                                classifAdd = class_node.Nodes.Add(classif.QSystem(), classif.QSystem(), 4, 4);

                            }
                            else
                            {
                                classifAdd = class_node.Nodes.Add("Vari", diz.TrMsg("Vari"), 4, 4);
                            }
                            if (classifEx != null && !string.IsNullOrEmpty(classifEx.Instructions))
                            {
                                tag += classifEx.Instructions + "\n";
                            }
                            if (classif.QSystemRestriction() != null)
                            {
                                tag += diz.TrMsg("Restrizione sistema") + "\n\t";
                                var restrict = classif.QSystemRestriction();
                                tag += restrict.Base + "\n\t";
                                tag += diz.TrMsg("Restrizione: ");
                                foreach (var rfacet in restrict.Facets)
                                {
                                    tag += rfacet.Value + "\t";
                                }
                                tag += restrict.HasAnnotation() ? "\n\t" + restrict.Annotation.Documentation + "\n" : "\n";
                            }
                            if (!string.IsNullOrEmpty(classif.QValue()))
                            {
                                tag += diz.TrMsg("Valore: ") + classif.QValue() + "\n";
                            }
                            if (classif.QValueRestriction() != null)
                            {
                                tag += diz.TrMsg("Restrizione valore") + "\n\t";
                                var restrict = classif.QValueRestriction();
                                tag += restrict.Base + "\n\t";
                                tag += diz.TrMsg("Restrizione: ");
                                foreach (var rfacet in restrict.Facets)
                                {
                                    tag += rfacet.Value + "\t";
                                }
                                tag += restrict.HasAnnotation() ? "\n\t" + restrict.Annotation.Documentation + "\n" : "\n";
                            }
                            if (classifEx != null)
                            {
                                tag += diz.TrMsg("Cardinalità: ") + classifEx.Cardinality.BuildCardinalityText() + "\n";
                            }
                            classifAdd.Tag = tag;
                        }

                        // Special case: no entity
                        if (ids_class == NOENTITY)
                        {
                            ifc_class = NOENTITY;
                            classAdd.ImageIndex = 2;
                            classAdd.SelectedImageIndex = 2;
                        }

                        TreeNode prop_node = null;
                        // The Proprietà group is created only when pq has entries for this entity,
                        // ignoring case. LoadTV_Properties is still called either way. With no
                        // matching entries its grouping is empty, so the null parent is never
                        // touched.
                        if (pq.FirstOrDefault(t => t.Entity.ToLower() == ifc_class.ToLower()) != null)
                        {
                            prop_node = classAdd.Nodes.Add("entProp", diz.TrMsg("Proprietà"), 4, 4);
                        }
                        // Proprietà nodi
                        LoadTV_Properties(ifc_class, prop_node);

                        TreeNode partOf_node = null;
                        if (partOfs.Count > 0)
                        {
                            partOf_node = classAdd.Nodes.Add("entPartOf", diz.TrMsg("Parte di"), 4, 4);
                        }
                        // Part-ofs without an entity get no node. The others show the name,
                        // predefined type and relation, then the name and predefined type
                        // restrictions and, for PartOfEx, the cardinality.
                        foreach (PartOf partOf in partOfs)
                        {
                            TreeNode partAdd = new TreeNode();
                            var tag = "";
                            var partEx = partOf as PartOfEx;
                            if (partOf.Entity != null)
                            {
                                partAdd = partOf_node.Nodes.Add(partOf.Entity.QName(), partOf.Entity.QName(), 4, 4);

                                if (partEx != null && !string.IsNullOrEmpty(partEx.Instructions))
                                {
                                    tag += partEx.Instructions + "\n";
                                }
                                tag += diz.TrMsg("Nome aggregazione: ") + partOf.Entity.QName() + "\n";
                                tag += diz.TrMsg("Tipo predefinito: ") + partOf.Entity.QPredefinedType() + "\n";
                                tag += diz.TrMsg("Relazione: ") + partOf.Relation + "\n";
                                if (partOf.Entity.QNameRestriction() != null)
                                {
                                    tag += diz.TrMsg("Restrizione nome") + "\n\t";
                                    var restrict = partOf.Entity.QNameRestriction();
                                    tag += restrict.Base + "\n\t";
                                    tag += diz.TrMsg("Restrizione: ");
                                    foreach (var rfacet in restrict.Facets)
                                    {
                                        tag += rfacet.Value + "\t";
                                    }
                                    tag += restrict.HasAnnotation() ? "\n\t" + restrict.Annotation.Documentation + "\n" : "\n";
                                }
                                if (partOf.Entity.QPredefinedTypeRestriction() != null)
                                {
                                    tag += diz.TrMsg("Restrizione tipo predefinito") + "\n\t";
                                    var restrict = partOf.Entity.QPredefinedTypeRestriction();
                                    tag += restrict.Base + "\n\t";
                                    tag += diz.TrMsg("Restrizione: ");
                                    foreach (var rfacet in restrict.Facets)
                                    {
                                        tag += rfacet.Value + "\t";
                                    }
                                    tag += restrict.HasAnnotation() ? "\n\t" + restrict.Annotation.Documentation + "\n" : "\n";
                                }
                                if (partEx != null)
                                {
                                    tag += diz.TrMsg("Cardinalità: ") + partEx.Cardinality.BuildCardinalityText() + "\n";
                                }

                                partAdd.Tag = tag;
                            }
                        }
                    }
                    else // Entità non salvate in CIVIL Design
                    {
                        // Red class nodes get a single translated line as their Tag and no
                        // children.
                        classAdd.ImageIndex = 1;
                        classAdd.SelectedImageIndex = 1;
                        classAdd.Tag = diz.TrMsg("L'OGGETTO NON E' PRESENTE IN CIVIL Design");
                    }
                }
            }
        }

        /// <summary>
        /// An exact match, ignoring case, marks the material as present and leaves its icon
        /// unchanged. Otherwise, local names that contain the IDS name are listed as similar:
        /// "steel" lists "Steel S355" and "Stainless Steel". With no such names, the material is
        /// only marked absent. Both of those cases use the red icon.
        /// </summary>
        private void LoadTV_Materials()
        {
            foreach (string ids_mat in IDS_Materials)
            {
                TreeNode matAdd = materialNode.Nodes.Add(ids_mat);
                var mat = CD_Materials.FirstOrDefault(t => t.ToLower() == ids_mat.ToLower()); // Equals
                var ok_mats = CD_Materials.Where(t => t.ToLower().Contains(ids_mat.ToLower())).ToList(); // Contains
                if (mat != null)
                {
                    matAdd.Tag = diz.TrMsg("Il materiale è presente in CIVIL Design");
                }
                else if (ok_mats.Count > 0)
                {
                    var ok_mats_tag = diz.TrMsg("Il materiale non è presente in CIVIL Design.\nSono presenti i seguenti materiali simili:") + "\n\n";
                    ok_mats.ForEach(t =>
                    {
                        ok_mats_tag += t + "\n";
                    });
                    matAdd.Tag = ok_mats_tag;
                    matAdd.ImageIndex = 1;
                    matAdd.SelectedImageIndex = 1;
                }
                else
                {
                    matAdd.Tag = diz.TrMsg("Il materiale non è presente in CIVIL Design");
                    // red
                    matAdd.ImageIndex = 1;
                    matAdd.SelectedImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// The match runs the opposite way from materials: a local classification name must appear
        /// inside the IDS system string, ignoring case. So a local "Sys" matches the IDS system
        /// "Sys 2015". Only the first local name that matches is reported.
        /// </summary>
        private void LoadTV_Classifications()
        {
            foreach (var ids_class in IDS_Classifications)
            {
                TreeNode addClass = classificationNode.Nodes.Add(ids_class);
                var classifica = CD_Classifications.FirstOrDefault(t => ids_class.ToLower().Contains(t.ToLower()));
                if (classifica != null)
                {
                    // The name came from clsMgr.Classifications, so this exact-name lookup finds
                    // it again and gets its edition date for the message.
                    var class_present = clsMgr.Classifications.FirstOrDefault(t => t.Name == classifica);
                    addClass.Tag = diz.TrMsg("In CIVIL Design è presente la classificazione ") + "\"" + class_present.Name + " - " + class_present.EditionDate + "\"";
                    addClass.ImageIndex = 0;
                    addClass.SelectedImageIndex = 0;
                }
                else
                {
                    addClass.Tag = diz.TrMsg("La classificazione") + "\"" + ids_class + "\"" + diz.TrMsg(" non è presente in CIVIL Design");
                    addClass.ImageIndex = 1;
                    addClass.SelectedImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// Present means any local enum name appears inside the IDS aggregation name, ignoring
        /// case. For example, a local "abc" matches an IDS "xAbcx". The first match is enough for a
        /// green icon.
        /// </summary>
        private void LoadTV_Aggregations()
        {
            foreach (string ids_agg in IDS_Aggregations)
            {
                TreeNode addAgg = aggregationNode.Nodes.Add(ids_agg);
                var agg = CD_Aggregations.FirstOrDefault(t => ids_agg.ToLower().Contains(t.ToLower()));
                if (agg != null)
                {
                    addAgg.Tag = diz.TrMsg("Aggregazione presente in CIVIL Design");
                    addAgg.ImageIndex = 0;
                    addAgg.SelectedImageIndex = 0;
                }
                else
                {
                    addAgg.Tag = diz.TrMsg("Aggregazione non presente in CIVIL Design");
                    addAgg.ImageIndex = 1;
                    addAgg.SelectedImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// Filters pq to one entity, ignoring case, and groups by property set name. Each group
        /// becomes a node named "pqset", whose Tag is the list of that set's properties.
        /// Tv_AfterSelect and SalvaReport both recognise these nodes by that name and Tag type.
        /// </summary>
        private void LoadTV_Properties(string ent, TreeNode parent)
        {
            var r = pq.Where(t => t.Entity.ToLower() == ent.ToLower()).ToList();
            var p = r.ToLookup(t => t.Property.QPropertySet());
            foreach (var pss in p)
            {
                if (pss.Count() == 0)
                {
                    continue;
                }
                var ps = pss.Key;
                var l = parent.Nodes.Add("pqset", ps, 3, 3);
                l.Tag = pss.Select(t => t.Property).ToList();
            }
        }

        /// <summary>
        /// The suggested file name is the CurrentIDS setting plus "_report.txt". The report is
        /// written only when the dialog returns OK.
        /// </summary>
        private void B_report_Click(object sender, EventArgs e)
        {
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.Title = diz.TrMsg(diz.TrMsg("Report compatibilità IDS"));
            ofd.RestoreDirectory = true;
            ofd.FileName = settings.CurrentIDS + "_report.txt";
            ofd.Filter = "File di testo (*.txt)|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                SalvaReport(ofd.FileName);
            }
        }

        /// <summary>
        /// Writes the IDS header fields, then four sections built from the tree. Classes are
        /// written to three levels (class, group, item), while classifications, materials and
        /// aggregations get one line each. Each newline inside a Tag is replaced with a newline
        /// plus the section's indent, so multi-line text stays aligned. Any exception shows a
        /// single translated error message.
        /// </summary>
        private void SalvaReport(string path)
        {
            try
            {
                StreamWriter sw = new StreamWriter(path);
                sw.WriteLine(diz.TrMsg("REPORT DI COMPATIBILITA'\nIDS: ") + settings.CurrentIDS);
                sw.WriteLine("");
                sw.WriteLine(diz.TrMsg("Titolo:\t") + ids.Info.Title);
                sw.WriteLine(diz.TrMsg("Autore:\t") + ids.Info.Author);
                sw.WriteLine(diz.TrMsg("Descrizione:\t") + ids.Info.Description);
                sw.WriteLine(diz.TrMsg("Data:\t") + ids.Info.Date);
                sw.WriteLine(diz.TrMsg("Versione:\t") + ids.Info.Version);
                sw.WriteLine(diz.TrMsg("Scopo:\t") + ids.Info.Purpose);
                sw.WriteLine(diz.TrMsg("Copyright: ") + ids.Info.Copyright);

                sw.WriteLine("");
                sw.WriteLine("○) " + diz.TrMsg("CLASSI IFC"));
                foreach (TreeNode t1 in classNode.Nodes)
                {
                    sw.WriteLine("\t•) " + t1.Text);
                    // Both branches of LoadTV_Classes set a string Tag on class nodes. A Tag
                    // "A\nB" is written as "A" and "B" on two lines, both indented by a tab and
                    // three spaces.
                    sw.WriteLine("\t   " + t1.Tag.ToString().Replace("\n", "\n\t   "));
                    foreach (TreeNode t2 in t1.Nodes)
                    {
                        sw.WriteLine("\t\t" + t2.Text);
                        foreach (TreeNode t3 in t2.Nodes)
                        {
                            sw.WriteLine("\t\t\t" + t3.Text);
                            // Children of the property group are "pqset" nodes whose Tag is a
                            // list, not a string, so their text comes from GetPropertyInfo.
                            if (t2.Name != "entProp")
                            {
                                sw.WriteLine("\t\t\t  " + t3.Tag.ToString().Replace("\n", "\n\t\t\t  "));
                            }
                            else
                            {
                                var pinfo = GetPropertyInfo(t3);
                                sw.WriteLine("\t\t\t  " + pinfo.Replace("\n", "\n\t\t\t  "));
                            }
                        }
                        sw.WriteLine("");
                    }
                }

                sw.WriteLine("");
                sw.WriteLine("○) " + diz.TrMsg("CLASSIFICAZIONI"));
                // Classification, material and aggregation nodes always have a string Tag set by
                // their LoadTV_* method, so ToString returns the message shown in the tree.
                foreach (TreeNode t1 in classificationNode.Nodes)
                {
                    string classification = "\t-) " + t1.Text + ": ";
                    classification += t1.Tag.ToString().Replace("\n", "\n\t\t");
                    sw.WriteLine(classification);
                }

                sw.WriteLine("");
                sw.WriteLine("○) " + diz.TrMsg("MATERIALI"));
                foreach (TreeNode t1 in materialNode.Nodes)
                {
                    string material = "\t•) " + t1.Text + ": ";
                    material += t1.Tag.ToString().Replace("\n", "\n\t\t");
                    sw.WriteLine(material);
                }

                sw.WriteLine("");
                sw.WriteLine("○) " + diz.TrMsg("AGGREGAZIONI"));
                foreach (TreeNode t1 in aggregationNode.Nodes)
                {
                    string aggregation = "\t•) " + t1.Text + ": ";
                    aggregation += t1.Tag.ToString().Replace("\n", "\n\t\t");
                    sw.WriteLine(aggregation);
                }

                sw.Close();
            }
            catch
            {
                MessageBox.Show(diz.TrMsg("Problemi durante la scrittura del file!"), "CIVIL Design");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, and with it imageList1, which was created with that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads an embedded resource by its manifest name. Empty paths return null, and the
        /// callers in InitializeComponent pass names formed as namespace, folder and file.
        /// </summary>
        private static Image GetImage(string path)
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            if (assembly != null && !string.IsNullOrEmpty(path))
            {
                return Image.FromStream(assembly.GetManifestResourceStream(path));
            }
            return null;
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIDS));
            this.sc1 = new System.Windows.Forms.SplitContainer();
            this.sc2 = new System.Windows.Forms.SplitContainer();
            this.tv = new System.Windows.Forms.TreeView();
            this.rtb = new System.Windows.Forms.RichTextBox();
            this.b_report = new System.Windows.Forms.Button();
            this.b_ok = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.sc1.Panel1.SuspendLayout();
            this.sc1.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).BeginInit();
            this.sc1.SuspendLayout();
            this.sc2.Panel1.SuspendLayout();
            this.sc2.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc2)).BeginInit();
            this.sc2.SuspendLayout();
            this.SuspendLayout();
            // 
            // sc1
            // 
            this.sc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sc1.IsSplitterFixed = true;
            this.sc1.Location = new System.Drawing.Point(0, 0);
            this.sc1.Name = "sc1";
            this.sc1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc1.Panel1
            // 
            this.sc1.Panel1.Controls.Add(this.sc2);
            // 
            // sc1.Panel2
            // 
            this.sc1.Panel2.Controls.Add(this.b_report);
            this.sc1.Panel2.Controls.Add(this.b_ok);
            this.sc1.Size = new System.Drawing.Size(384, 441);
            this.sc1.SplitterDistance = 395;
            this.sc1.TabIndex = 0;
            // 
            // sc2
            // 
            this.sc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sc2.Location = new System.Drawing.Point(0, 0);
            this.sc2.Name = "sc2";
            this.sc2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc2.Panel1
            // 
            this.sc2.Panel1.Controls.Add(this.tv);
            // 
            // sc2.Panel2
            // 
            this.sc2.Panel2.Controls.Add(this.rtb);
            this.sc2.Size = new System.Drawing.Size(384, 395);
            this.sc2.SplitterDistance = 300;
            this.sc2.TabIndex = 1;
            // 
            // tv
            // 
            this.tv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.tv.Location = new System.Drawing.Point(0, 0);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(384, 300);
            this.tv.TabIndex = 0;
            // 
            // rtb
            // 
            this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rtb.Location = new System.Drawing.Point(0, 0);
            this.rtb.Margin = new System.Windows.Forms.Padding(10);
            this.rtb.Name = "rtb";
            this.rtb.ReadOnly = true;
            this.rtb.Size = new System.Drawing.Size(384, 91);
            this.rtb.TabIndex = 0;
            this.rtb.Text = "";
            // 
            // b_report
            // 
            this.b_report.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_report.Location = new System.Drawing.Point(297, 9);
            this.b_report.Name = "b_report";
            this.b_report.Size = new System.Drawing.Size(75, 23);
            this.b_report.TabIndex = 0;
            this.b_report.Text = "Salva report";
            this.b_report.UseVisualStyleBackColor = true;
            // 
            // b_ok
            // 
            this.b_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(216, 9);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(75, 23);
            this.b_ok.TabIndex = 0;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            this.imageList1.Images.Add(GetImage("CDIFCApp.Icons.circle_green.png"));
            this.imageList1.Images.Add(GetImage("CDIFCApp.Icons.circle_red.png"));
            this.imageList1.Images.Add(GetImage("CDIFCApp.Icons.circle_yellow.png"));
            this.imageList1.Images.Add(GetImage("CDIFCApp.Icons.IDS.png"));
            this.imageList1.Images.Add(GetImage("CDIFCApp.Icons.bullet.png"));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "circle_green.png");
            this.imageList1.Images.SetKeyName(1, "circle_red.png");
            this.imageList1.Images.SetKeyName(2, "circle_yellow.png");
            this.imageList1.Images.SetKeyName(3, "IDS.png");
            this.imageList1.Images.SetKeyName(4, "bullet.png");
            // 
            // FormIDS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 441);
            this.Controls.Add(this.sc1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIDS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Verifica compatibilità IDS";
            this.sc1.Panel1.ResumeLayout(false);
            this.sc1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).EndInit();
            this.sc1.ResumeLayout(false);
            this.sc2.Panel1.ResumeLayout(false);
            this.sc2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc2)).EndInit();
            this.sc2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
