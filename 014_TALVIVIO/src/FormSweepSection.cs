using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OxyPlot;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace TALVIVIO
{
    /// <summary>
    /// Sweeps a section of the library (CDBIM\SweptSections, a folder per kind) along the 3D
    /// polylines the user picks: a solid per main section on the layer BIM_&lt;section&gt;, with the
    /// section's object type and the path's length.
    /// </summary>
    public class FormSweepSection : Form
    {
        private IDizionarioMgd diz;
        private SweepSectionsIO io = new SweepSectionsIO();
        private TreeView tv_sections = new TreeView();
        private Button b_ok = new Button();
        private Button b_cancel = new Button();

        public FormSweepSection(IDizionarioMgd _diz, string cdPath)
        {
            diz = _diz;
            Text = diz.TrMsg("Solidi per estrusione di sezioni");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 320);
            tv_sections.SetBounds(8, 8, 284, 272);
            tv_sections.HideSelection = false;
            io.ReadSwepFolderStructure(cdPath);
            foreach (var kv in io.SwepFolderStructure)
            {
                TreeNode n = tv_sections.Nodes.Add(Path.GetFileName(kv.Key));
                kv.Value.ForEach(f => n.Nodes.Add(Path.GetFileNameWithoutExtension(f)).Tag = f);
            }
            tv_sections.ExpandAll();
            b_ok.Text = "OK";
            b_ok.SetBounds(136, 290, 75, 23);
            b_ok.Click += B_ok_Click;
            b_cancel.Text = diz.TrMsg("Annulla");
            b_cancel.DialogResult = DialogResult.Cancel;
            b_cancel.SetBounds(217, 290, 75, 23);
            Controls.AddRange(new Control[] { tv_sections, b_ok, b_cancel });
            CancelButton = b_cancel;
        }

        private void B_ok_Click(object sender, System.EventArgs e)
        {
            string file = tv_sections.SelectedNode?.Tag as string;
            if (file == null || io.LoadSection(file) == 0 || io.GetCurrentFirstValidSection() == null)
            {
                MessageBox.Show(this, diz.TrMsg("Selezionare una sezione valida!"), "CIVIL Design");
                return;
            }
            io.ReferenceCoordsToRefPoint();
            Hide();
            Sweep("BIM_" + Path.GetFileNameWithoutExtension(file));
            DialogResult = DialogResult.OK;
        }

        /// <summary>Until ESC: the path the user picks gets a solid for each main section.</summary>
        private void Sweep(string layer)
        {
            IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
            IPolylineIDMgd path = null;
            Point3DMgd pt = null;
            while (eu.SelPolyline(diz.TrMsg("\nSelezionare la polilinea 3D di percorso (ESC per uscire)..."), out path, out pt) > 0)
            {
                CADDatoArrayMgd v = new CADDatoArrayMgd((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPOLILINEA);
                path.GetVertexes(v);
                CADDatoArrayMgd vertici = v[0].GetArray();
                if (vertici == null || vertici.GetCount() < 2)
                    continue;
                Point3DMgd p0 = vertici[0].GetPunto(), p1 = vertici[1].GetPunto();
                double l = System.Math.Sqrt((p1.x - p0.x) * (p1.x - p0.x) + (p1.y - p0.y) * (p1.y - p0.y));
                double tx = l == 0 ? 1 : (p1.x - p0.x) / l, ty = l == 0 ? 0 : (p1.y - p0.y) / l;
                CADDatoArrayMgd len = new CADDatoArrayMgd((int)CdInterfaceTypes.iLunghezzaPolilinea);
                path.GetDato(len);
                foreach (SubSection s in io.CurrentMainClosedSections.Concat(io.CurrentMainOpenSections))
                {
                    // The section's plane at the start of the path: x to the right of it, y up.
                    CADDatoArrayMgd sez = new CADDatoArrayMgd();
                    int i = 0;
                    foreach (DataPoint d in s.Points)
                        sez.Add(i++, new Point3DMgd(p0.x + d.X * ty, p0.y - d.X * tx, p0.z + d.Y));
                    IEntityIDMgd solid = null;
                    if (CADFactory.GetModelingUtils().CreateSolid3dFromSectionAndPath(out solid, sez, path, null, layer) > 0)
                        CadUtility.SetEntityObject3DData(new Obj3D { ObjType = s.ObjType, Length = len[0].GetDouble() }, solid);
                }
            }
        }
    }
}
