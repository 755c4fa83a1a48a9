// Stand-in for the in-house bsDD editor (the client of the online buildingSMART Data Dictionary and
// its selection wizard): the classes are read from the local file CDBIM\bsDD.xml of the support
// folder (<class code="IfcX"><propertySet name=".."><property name=".." dataType=".."
// dataTypeSpec=".." kind=".."/>), the wizard is a plain list of the class's sets to tick.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using QuataniaIng.bsDDEditorApplication.ViewModels;
using QuataniaIng.bsDDEditorDomain.Entities;

namespace QuataniaIng.bsDDEditorDomain.Entities
{
    public class Property
    {
        public string Name { get; set; } = "";
        public string DataType { get; set; } = "";
        public string DataTypeSpec { get; set; } = "";
        /// <summary>Single, Range, List, Complex ...</summary>
        public string PropertyValueKind { get; set; } = "";
    }

    public class PropertySet
    {
        public string Name { get; set; } = "";
        public List<Property> Properties { get; set; } = new List<Property>();
    }

    public class ClassData
    {
        public string Code { get; set; } = "";
        public List<PropertySet> PropertySets { get; set; } = new List<PropertySet>();
    }
}

namespace QuataniaIng.bsDDEditorApplication.ViewModels
{
    public class MainViewModel
    {
        private readonly string file;
        private ClassData entity = new ClassData();

        /// <summary>The dictionary file; the support folder's CDBIM\bsDD.xml when empty.</summary>
        public MainViewModel(string dictionaryFile)
        {
            file = dictionaryFile != "" ? dictionaryFile : Path.Combine(Quatania.CDTranslatorMgd.IDizionarioFactoryMgd.CDPath(), "CDBIM", "bsDD.xml");
        }

        /// <summary>Loads the class of the IFC entity (no sets when the dictionary lacks it).</summary>
        public Task NewEntityAsync(string ifcClass)
        {
            XElement cls = XDocument.Load(file).Root.Elements("class").FirstOrDefault(t => (string)t.Attribute("code") == ifcClass);
            entity = new ClassData { Code = ifcClass };
            foreach (XElement ps in cls?.Elements("propertySet") ?? Enumerable.Empty<XElement>())
                entity.PropertySets.Add(new PropertySet
                {
                    Name = (string)ps.Attribute("name"),
                    Properties = ps.Elements("property").Select(p => new Property
                    {
                        Name = (string)p.Attribute("name"), DataType = (string)p.Attribute("dataType") ?? "",
                        DataTypeSpec = (string)p.Attribute("dataTypeSpec") ?? "", PropertyValueKind = (string)p.Attribute("kind") ?? "Single",
                    }).ToList(),
                });
            return Task.FromResult(0);
        }

        /// <summary>The wizard's choice: quantity sets (Qto_) or the other property sets.</summary>
        public WizardViewModel GetNewWizardViewModel(WizardViewModel.Filter filter)
        {
            return new WizardViewModel(entity.PropertySets.Where(t => t.Name.StartsWith("Qto_") == (filter == WizardViewModel.Filter.Quantities)).ToList());
        }

        public ClassData GetClassData(WizardViewModel wvm)
        {
            return new ClassData { Code = entity.Code, PropertySets = wvm.Selected.ToList() };
        }
    }

    public class WizardViewModel
    {
        public enum Filter { Properties, Quantities }

        public List<PropertySet> Offered { get; }
        public List<PropertySet> Selected { get; } = new List<PropertySet>();

        public WizardViewModel(List<PropertySet> offered)
        {
            Offered = offered;
        }
    }
}

namespace QuataniaIng.bsDDEditorUI.Wizard
{
    public class WizardDialogBox
    {
        public enum Mode { ManualReferenceData }

        public WizardViewModel WizardViewModel { get; }

        public WizardDialogBox(Mode mode, WizardViewModel wvm, string culture)
        {
            WizardViewModel = wvm;
        }

        /// <summary>Lets the user tick the sets; true on OK.</summary>
        public bool Show()
        {
            using (Form f = new Form { Text = "bsDD", Width = 360, Height = 400, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                CheckedListBox clb = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                clb.Items.AddRange(WizardViewModel.Offered.Select(t => (object)t.Name).ToArray());
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                f.Controls.Add(clb);
                f.Controls.Add(ok);
                if (f.ShowDialog() != DialogResult.OK)
                    return false;
                WizardViewModel.Selected.AddRange(clb.CheckedIndices.Cast<int>().Select(i => WizardViewModel.Offered[i]));
                return true;
            }
        }
    }
}
