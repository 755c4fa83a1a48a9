using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Extensions;
using QuataniaIng.IDSEditorUI.Extensions;
using QuataniaIng.IDSEditorUI.Startup;
using QuataniaIng.IDSInfrastructure.Services;

namespace QuataniaIng.IDSEditorUI.Factories
{
    /// <summary>
    /// Opens the IDS windows. The viewer (read only) shows the file's information and, for each
    /// specification, its IFC versions, applicability and requirements.
    /// </summary>
    public static class IDSViewerFactory
    {
        public static Form Create(StartupConfig config)
        {
            bool ita = !config.Language.StartsWith("en");
            IDS ids = new XMLToIDSService().GetIDS(config.FilePath);
            TreeView tv = new TreeView { Dock = DockStyle.Fill };
            TreeNode root = tv.Nodes.Add(ids.Info.Title == "" ? System.IO.Path.GetFileName(config.FilePath) : ids.Info.Title);
            foreach (string info in new[] { ids.Info.Description, ids.Info.Author, ids.Info.Version, ids.Info.Date, ids.Info.Purpose, ids.Info.Milestone }.Where(t => t != ""))
                root.Nodes.Add(info);
            foreach (Specification spec in ids.Specifications)
            {
                TreeNode s = root.Nodes.Add(spec.Name + " [" + string.Join(", ", spec.IfcVersions) + "]");
                if (spec.HasApplicability())
                    Facets(s.Nodes.Add(ita ? "Applicabilità" : "Applicability"), spec.Applicability.Entity, spec.Applicability.Attributes.Select(a => a.QName() + " = " + a.QValue()),
                        spec.Applicability.Classifications.Select(c => c.QSystem() + " " + c.QValue()), spec.Applicability.Materials.Select(m => m.QValue()),
                        spec.Applicability.Properties.Select(p => p.QPropertySet() + "." + p.QBaseName() + " = " + p.QValue()), spec.Applicability.PartOfs.Select(p => p.Relation + " " + p.Entity.QName()));
                if (spec.HasRequirements())
                    Facets(s.Nodes.Add(ita ? "Requisiti" : "Requirements"), spec.Requirements.Entity, spec.Requirements.Attributes.Select(a => a.QName() + " = " + a.QValue() + " (" + a.Cardinality.BuildCardinalityText() + ")"),
                        spec.Requirements.Classifications.Select(c => c.QSystem() + " " + c.QValue() + " (" + c.Cardinality.BuildCardinalityText() + ")"), spec.Requirements.Materials.Select(m => m.QValue() + " (" + m.Cardinality.BuildCardinalityText() + ")"),
                        spec.Requirements.Properties.Select(p => p.QPropertySet() + "." + p.QBaseName() + " = " + p.QValue() + " (" + p.Cardinality.BuildCardinalityText() + ")"),
                        spec.Requirements.PartOfs.Select(p => p.Relation + " " + p.Entity.QName() + " (" + p.Cardinality.BuildCardinalityText() + ")"));
            }
            root.ExpandAll();
            Form f = new Form
            {
                Text = (ita ? "Visualizzatore IDS - " : "IDS Viewer - ") + config.FilePath,
                StartPosition = FormStartPosition.Manual,
                Bounds = new Rectangle(config.WindowLeft, config.WindowTop, config.WindowWidth, config.WindowHeight),
            };
            f.Controls.Add(tv);
            f.Show();
            return f;
        }

        static void Facets(TreeNode n, Entity entity, params System.Collections.Generic.IEnumerable<string>[] facets)
        {
            if (entity != null)
                n.Nodes.Add(entity.QName() + (entity.QPredefinedType() == "" ? "" : "." + entity.QPredefinedType()));
            foreach (string f in facets.SelectMany(t => t))
                n.Nodes.Add(f);
        }
    }
}
