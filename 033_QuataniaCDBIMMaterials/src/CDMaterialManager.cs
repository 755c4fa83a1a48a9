using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Extensions;

namespace Quatania.CDBIM_Materials
{
    /// <summary>
    /// A material of the library: its name and category (together they name it), description,
    /// colour (or the colour of the entity it is given to) and the layers it goes to by default.
    /// </summary>
    public class CDMaterial
    {
        public string Name { get; set; } = "";
        public string Category { get; set; } = "";
        public string Descriprion { get; set; } = "";
        public int ColorRED { get; set; } = 255;
        public int ColorGREEN { get; set; } = 255;
        public int ColorBLUE { get; set; } = 255;
        public bool ColorByEnt { get; set; }
        public List<string> Layers { get; set; } = new List<string>();
    }

    /// <summary>
    /// The material library of a scenario, kept in its Materials.xml:
    /// &lt;Materials&gt;&lt;Material Name Category Description R G B ColorByEnt&gt;&lt;Layer&gt;..&lt;/Layer&gt;...
    /// </summary>
    public class CDMaterialManager
    {
        public List<CDMaterial> Materials { get; } = new List<CDMaterial>();
        public string ErrMsg { get; private set; } = "";
        private readonly string file;
        private readonly List<Specification> specs;
        private readonly string idsName;
        private readonly IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.CDBIM_Materials.dll");

        /// <param name="scenarioFolder">scenario folder under the CD path ("CDBIM" or "CDBIM\Scenarios\name"), or its full path</param>
        /// <param name="_specs">IDS specifications whose materials the dialog shows (may be null)</param>
        public CDMaterialManager(string scenarioFolder, List<Specification> _specs, string _idsName)
        {
            file = Path.Combine(CADFactory.GetGeneralUtils().GetCDPath(), scenarioFolder.Replace('\\', Path.DirectorySeparatorChar), "Materials.xml");
            specs = _specs;
            idsName = _idsName ?? "";
        }

        public int LoadMaterials()
        {
            Materials.Clear();
            try
            {
                foreach (XElement m in XDocument.Load(file).Root.Elements("Material"))
                    Materials.Add(new CDMaterial
                    {
                        Name = (string)m.Attribute("Name") ?? "",
                        Category = (string)m.Attribute("Category") ?? "",
                        Descriprion = (string)m.Attribute("Description") ?? "",
                        ColorRED = (int?)m.Attribute("R") ?? 255,
                        ColorGREEN = (int?)m.Attribute("G") ?? 255,
                        ColorBLUE = (int?)m.Attribute("B") ?? 255,
                        ColorByEnt = (int?)m.Attribute("ColorByEnt") == 1,
                        Layers = m.Elements("Layer").Select(t => t.Value).ToList(),
                    });
            }
            catch (Exception e)
            {
                ErrMsg = diz.TrMsg("Errore nella lettura dei materiali: ") + e.Message;
                return 0;
            }
            return 1;
        }

        public int SaveMaterials()
        {
            try
            {
                new XDocument(new XElement("Materials", Materials.Select(m => new XElement("Material",
                    new XAttribute("Name", m.Name), new XAttribute("Category", m.Category), new XAttribute("Description", m.Descriprion),
                    new XAttribute("R", m.ColorRED), new XAttribute("G", m.ColorGREEN), new XAttribute("B", m.ColorBLUE),
                    new XAttribute("ColorByEnt", m.ColorByEnt ? 1 : 0), m.Layers.Select(l => new XElement("Layer", l)))))).Save(file);
            }
            catch (Exception e)
            {
                ErrMsg = diz.TrMsg("Errore nella scrittura dei materiali: ") + e.Message;
                return 0;
            }
            return 1;
        }

        /// <summary>The categories in the order they first appear.</summary>
        public List<string> GetAllCategories() => Materials.Select(t => t.Category).Distinct().ToList();

        /// <summary>The materials the IDS names (values and enumerations), for its IFC version.</summary>
        public List<string> GetIdsMaterials()
        {
            List<Material> mats = new List<Material>();
            foreach (Specification s in specs ?? new List<Specification>())
            {
                if (s.HasApplicability())
                    mats.AddRange(s.Applicability.Materials);
                if (s.HasRequirements())
                    mats.AddRange(s.Requirements.Materials);
            }
            return mats.Select(t => t.QValue()).Where(t => t != "")
                .Concat(mats.Where(t => t.QValueRestriction() != null).SelectMany(t => t.QValueRestriction().Facets.Where(f => f.Name == "enumeration").Select(f => f.Value)))
                .Distinct().ToList();
        }

        public string GetIdsName() => idsName;

        /// <summary>The dialog of the material library; 0 (ErrMsg) when the library can't be read.</summary>
        public int ShowMaterialsDialog()
        {
            if (LoadMaterials() == 0)
                return 0;
            using (FormMaterials f = new FormMaterials(this, diz))
                f.ShowDialog();
            return 1;
        }
    }
}
