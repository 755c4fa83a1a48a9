/*
 * Shows a modal progress dialog that builds 3D CAD entities on a background worker. It first draws
 * one object for each grouped list of model elements, then creates a 3D model for each used
 * culvert. DoWork stores counters and three status strings in fields, and ProgressChanged copies
 * those strings into the labels on the UI thread. RunWorkerCompleted reports a cancellation, an
 * error or a summary of what was created. The single button cancels the worker while it runs and
 * closes the dialog once it has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix;
using Tracciato = Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDTranslatorMgd;

namespace TALVIVIO
{
    public class FormCreating3DObj : Form
    {
        private IDizionarioMgd diz;
        private Model3D m3d;
        private Hydraulics hyd;
        private List<List<Model3DElement>> objs;
        private List<Tracciato.ITracciato> tracciati;
        private int numFailed;
        private int numSolid3d;
        private int numMeshes;
        private int numSewer;
        private int numAcq;
        private int numCulvert;
        private IContainer components;
        private Button b_annulla;
        private ProgressBar pBar;
        private Label l_info1;
        private BackgroundWorker m_Worker;
        private Label l_info2;
        private Label l_info3;
        private string info1 = "";
        private string info2 = "";
        private string info3 = "";

        public FormCreating3DObj(IDizionarioMgd _diz, Model3D _m3d, Hydraulics _hyd, List<Tracciato.ITracciato> _tracciati)
        {
            InitializeComponent();
            diz = _diz;
            m3d = _m3d;
            hyd = _hyd;
            tracciati = _tracciati;
        }

        private void m_Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The mode defaults to "SURFACE" and is replaced only when the CAD symbol CDBIMS3DMOD
            // holds exactly one value. The chosen mode is passed to every DrawObject3D call below.
            string surfaceMode = "SURFACE";
            CADDatoArrayMgd symValues = new CADDatoArrayMgd();
            CADFactory.GetGeneralUtils().GetSym("CDBIMS3DMOD", symValues);
            if (symValues.GetCount() == 1)
            {
                surfaceMode = symValues[0].GetStringa();
            }

            int counter = 1;
            int total = objs.Count;
            List<Sewer> usedSewers = ((IEnumerable<Sewer>)hyd.RetiSewer).Where(t => t.IsUsed).ToList();
            List<Culvert> usedCulverts = ((IEnumerable<Culvert>)hyd.Cultverts).Where(t => t.IsUsed).ToList();
            // The total adds used sewers, used culverts and one to the object count, so this first
            // phase never reaches 100%. For example, 10 objects, 2 sewers and 3 culverts give a
            // total of 16, and the last object reports 10/16*100 = 62.
            total = total + usedSewers.Count + usedCulverts.Count + 1;

            foreach (List<Model3DElement> obj in objs)
            {
                CADDatoArrayMgd faces = m3d.GetObject3DFaces(obj);
                double length = m3d.GetObject3DLength(obj);
                info1 = diz.TrMsg("Oggetto 3D:");
                info2 = diz.TrMsg(" - Layer: ") + obj[0].Layer;
                info3 = diz.TrMsg(" - Numero triangoli: ") + obj.Count.ToString();
                double progress = (double)counter / (double)total * 100d;
                m_Worker.ReportProgress((int)progress);
                IEntityIDMgd entityId = null;
                // The layer, colour and trac name come from the first element, so each group must
                // be non-empty. Any result other than the three listed cases leaves every counter
                // unchanged.
                switch (CadUtility.DrawObject3D(out entityId, faces, "BIM_" + obj[0].Layer, obj[0].ColorIndex, length, surfaceMode, obj[0].TracInternalName, tracciati))
                {
                    case CadUtility.OBJECT3D_TYPE.NONE:
                        numFailed++;
                        break;
                    case CadUtility.OBJECT3D_TYPE.SOLID3D:
                        numSolid3d++;
                        break;
                    case CadUtility.OBJECT3D_TYPE.MESH:
                        numMeshes++;
                        break;
                }
                // Cancellation is checked only after each draw returns, so a cancel request waits
                // for the current object to finish.
                if (m_Worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                counter++;
            }

            // These counts only feed the final summary; no sewer or water network is drawn in this
            // method.
            numSewer = ((IEnumerable<Sewer>)hyd.RetiSewer).Where(t => t.IsUsed).Count();
            numAcq = ((IEnumerable<Acq>)hyd.RetiAcq).Where(t => t.IsUsed).Count();
            // Resets the bar so the culvert phase starts again from 0%.
            m_Worker.ReportProgress(0);

            counter = 1;
            List<Culvert> culverts = ((IEnumerable<Culvert>)hyd.Cultverts).Where(t => t.IsUsed).ToList();
            // The total is recomputed for the culverts alone. With zero used culverts the loop
            // body never runs, so the division is never reached.
            total = culverts.Count;
            foreach (Culvert culvert in culverts)
            {
                info1 = diz.TrMsg("Tombino idraulico: ") + culvert.Nome;
                info2 = "";
                info3 = "";
                double progress = (double)counter / (double)total * 100d;
                m_Worker.ReportProgress((int)progress);
                // Any nonzero return from Create3D counts as a created culvert.
                if (culvert.Create3D() != 0)
                {
                    numCulvert++;
                }
                if (m_Worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                counter++;
            }
        }

        private void m_Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This handler runs on the UI thread and reads the info fields written by the worker.
            // The labels therefore show whichever strings were last set when the event is handled.
            pBar.Value = e.ProgressPercentage;
            // The percentage is painted straight onto the bar's surface, and it is lost when the
            // bar repaints.
            pBar.CreateGraphics().DrawString(e.ProgressPercentage.ToString() + "%", new Font("Arial", 8.25f, FontStyle.Regular), Brushes.Black, new PointF((float)(pBar.Width / 2 - 10), (float)(pBar.Height / 2 - 7)));
            l_info1.Text = info1;
            l_info2.Text = info2;
            l_info3.Text = info3;
        }

        private void m_Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is filled regardless of the outcome, including on cancellation or error.
            pBar.Value = 100;
            if (e.Cancelled)
            {
                MessageBox.Show(this, diz.TrMsg("Operazione interrotta!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, diz.TrMsg("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }

            Font italicFont = new Font(l_info1.Font, FontStyle.Italic);
            // Success depends only on failed element objects. Culvert creation failures do not
            // make this branch fail.
            if (numFailed == 0)
            {
                l_info1.Text = diz.TrMsg("Creazione oggetti 3D terminata con SUCCESSO!");
                l_info1.ForeColor = Color.Green;
                l_info1.Font = italicFont;
                l_info2.Text = diz.TrMsg("");
                l_info3.Text = diz.TrMsg("Creati N° ") + numSolid3d.ToString() + diz.TrMsg(" Solidi 3D -- N° ") + numMeshes.ToString() + diz.TrMsg(" Mesh -- N° ") + (numSewer + numAcq).ToString() + diz.TrMsg(" Reti -- N°") + numCulvert.ToString() + diz.TrMsg(" Tombini idr.");
                l_info3.ForeColor = Color.Green;
                l_info3.Font = italicFont;
            }
            else
            {
                l_info1.Text = diz.TrMsg("Creazione oggetti 3D terminata con PROBLEMI!");
                l_info1.ForeColor = Color.Red;
                l_info1.Font = italicFont;
                l_info2.Text = diz.TrMsg("Non è stato possibile creare ") + numFailed.ToString() + diz.TrMsg(" oggetti 3D!");
                // The failure summary leaves out the network and culvert counts.
                l_info3.Text = diz.TrMsg("Creati N° ") + numSolid3d.ToString() + diz.TrMsg(" Solidi 3D -- N° ") + numMeshes.ToString() + diz.TrMsg(" Mesh -- N° ");
                l_info3.ForeColor = Color.Red;
                l_info3.Font = italicFont;
            }
            // Once the worker has finished, the button shows OK and a click simply closes the
            // form.
            b_annulla.Text = "OK";
        }

        private void b_annulla_Click(object sender, EventArgs e)
        {
            // While the worker is busy, the button only requests cancellation. The completed
            // handler then shows the message and closes the form.
            if (m_Worker.IsBusy)
            {
                m_Worker.CancelAsync();
                return;
            }
            Close();
        }

        private void FormCreate3dObjects_Load(object sender, EventArgs e)
        {
            l_info1.Text = "";
            l_info2.Text = "";
            l_info3.Text = "";
            // The objects must be loaded before the worker starts, because DoWork reads objs
            // straight away.
            objs = m3d.GetAllUsedObjectsElements();
            m_Worker.RunWorkerAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.b_annulla = new Button();
            this.pBar = new ProgressBar();
            this.l_info1 = new Label();
            this.m_Worker = new BackgroundWorker();
            this.l_info2 = new Label();
            this.l_info3 = new Label();
            this.SuspendLayout();
            // 
            // b_annulla
            // 
            this.b_annulla.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.b_annulla.Location = new Point(446, 80);
            this.b_annulla.Margin = new Padding(2, 3, 2, 3);
            this.b_annulla.Name = "b_annulla";
            this.b_annulla.Size = new Size(74, 23);
            this.b_annulla.TabIndex = 0;
            this.b_annulla.Text = "Annulla";
            this.b_annulla.UseVisualStyleBackColor = true;
            this.b_annulla.Click += new EventHandler(this.b_annulla_Click);
            // 
            // pBar
            // 
            this.pBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pBar.Location = new Point(12, 8);
            this.pBar.Margin = new Padding(2, 3, 2, 3);
            this.pBar.Name = "pBar";
            this.pBar.Size = new Size(510, 24);
            this.pBar.Step = 1;
            this.pBar.TabIndex = 1;
            // 
            // l_info1
            // 
            this.l_info1.AutoSize = true;
            this.l_info1.Location = new Point(12, 39);
            this.l_info1.Margin = new Padding(2, 0, 2, 0);
            this.l_info1.Name = "l_info1";
            this.l_info1.Size = new Size(30, 13);
            this.l_info1.TabIndex = 2;
            this.l_info1.Text = "info1";
            // 
            // m_Worker
            // 
            this.m_Worker.WorkerReportsProgress = true;
            this.m_Worker.WorkerSupportsCancellation = true;
            this.m_Worker.DoWork += new DoWorkEventHandler(this.m_Worker_DoWork);
            this.m_Worker.ProgressChanged += new ProgressChangedEventHandler(this.m_Worker_ProgressChanged);
            this.m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.m_Worker_RunWorkerCompleted);
            // 
            // l_info2
            // 
            this.l_info2.AutoSize = true;
            this.l_info2.Location = new Point(12, 61);
            this.l_info2.Margin = new Padding(2, 0, 2, 0);
            this.l_info2.Name = "l_info2";
            this.l_info2.Size = new Size(30, 13);
            this.l_info2.TabIndex = 2;
            this.l_info2.Text = "info2";
            // 
            // l_info3
            // 
            this.l_info3.AutoSize = true;
            this.l_info3.Location = new Point(12, 83);
            this.l_info3.Margin = new Padding(2, 0, 2, 0);
            this.l_info3.Name = "l_info3";
            this.l_info3.Size = new Size(30, 13);
            this.l_info3.TabIndex = 2;
            this.l_info3.Text = "info3";
            // 
            // FormCreating3DObj
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(534, 106);
            this.Controls.Add(this.l_info3);
            this.Controls.Add(this.l_info2);
            this.Controls.Add(this.l_info1);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.b_annulla);
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreating3DObj";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Creazione Oggetti 3D...";
            this.Load += new EventHandler(this.FormCreate3dObjects_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
