/*
 * Runs an element-by-element export into an unmanaged IFC model and shows its progress in a
 * borderless wait window. WaitControl.ShowDialog shows WaitFormBRX and then calls DoHeavyWork,
 * which walks seven element groups in a fixed order and adds each exported element to the model.
 * Only when that pass succeeds and is not cancelled does ShowDialog write the file, then free the
 * model. Everything runs on the calling thread, and the form's isCancelledTask pumps pending
 * window messages so the cancel click can be seen between elements. While the form is open, the
 * host process's main window is disabled; closing the form re-enables it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using QuataniaIng.IDSDomain.Entities;

using BaseForm = System.Windows.Forms.Form;
using System.ComponentModel;

namespace CDIFCApp
{
    /// <summary>
    /// PQ structure.
    /// </summary>
    internal class PQ
    {
        /// <summary>
        ///  Entity name.
        /// </summary>
        public string Entity { get; set; }

        /// <summary>
        ///  Property data.
        /// </summary>
        public Property Property { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PQ()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ent">Entity name.</param>
        /// <param name="property">Property data.</param>
        public PQ(string ent, Property property)
        {
            // Stores both values as given, with no null checks.
            this.Entity = ent;
            this.Property = property;
        }
    }


    /// <summary>
    /// Wait form.
    /// </summary>
    public class WaitFormBRX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by the cancel button's click handler and never reset, so once a cancel is read
        /// it stays true for the rest of the run.
        /// </summary>
        private bool isTaskCancelled;
        /// <summary>
        /// The current process's main window, captured at construction; it is disabled while this
        /// form is loaded and re-enabled when it closes.
        /// </summary>
        private IntPtr _CADWindowHandle;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar pBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar pBar2;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_diz">Dictionary manager.</param>
        public WaitFormBRX(IDizionarioMgd _diz)
        {
            // The controls must exist before traduciStringhe reads the form and button texts.
            this.InitializeComponent();
            this.traduciStringhe(_diz);

            // The labels are cleared after translation, so their designer texts never show.
            this.label1.Text = "";
            this.label2.Text = "";
            this.isTaskCancelled = false;

            this._CADWindowHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
        }

        /// <summary>
        /// Is task cancelled check.
        /// </summary>
        /// <returns>Cancel status.</returns>
        public bool isCancelledTask()
        {
            // The export runs on the UI thread, so pending messages, including a cancel click, are
            // only handled here; without this call the flag could never turn true mid-export.
            System.Windows.Forms.Application.DoEvents();

            return this.isTaskCancelled;
        }

        /// <summary>
        /// Localize message form.
        /// </summary>
        /// <param name="_diz">Dictionary manager.</param>
        public void traduciStringhe(IDizionarioMgd _diz)
        {
            // Translates the designer title and cancel caption through the dictionary, using the
            // current text as the lookup key.
            this.Text = _diz.TrMsg(this.Text);

            this.updatCancelButton(_diz.TrMsg(this.b_cancel.Text), true, true);
        }

        /// <summary>
        /// Update cancel button.
        /// </summary>
        /// <param name="text">Button text.</param>
        /// <param name="visibility">Visibility.</param>
        /// <param name="enabled">Enabled state.</param>
        public void updatCancelButton(string text, bool visibility = true, bool enabled = true)
        {
            this.b_cancel.Text = text;
            this.b_cancel.Visible = visibility;
            this.b_cancel.Enabled = enabled;
        }

        /// <summary>
        /// Update label 1.
        /// </summary>
        /// <param name="text">Label text.</param>
        /// <param name="visibility">Visibility.</param>
        public void updateLabel1(string text, bool visibility = true)
        {
            this.label1.Text = text;
            this.label1.Visible = visibility;
        }

        /// <summary>
        /// Update label 2.
        /// </summary>
        /// <param name="text">Label text.</param>
        /// <param name="visibility">Visibility.</param>
        public void updateLabel2(string text, bool visibility = true)
        {
            this.label2.Text = text;
            this.label2.Visible = visibility;
        }

        /// <summary>
        /// Update progress bar 1.
        /// </summary>
        /// <param name="percentage">Percentage.</param>
        /// <param name="visibility">Visibility.</param>
        public void updateProgressBar1(int percentage, bool visibility = true)
        {
            // Only values above 100 are clamped; for example, 130 is shown as 100.
            if (percentage > 100)
            {
                percentage = 100;
            }

            this.pBar1.Value = percentage;
            // Paints the percentage straight onto the bar through a temporary Graphics, so a later
            // repaint erases it. With the 460x23 bar, the text starts at (220, 4) because 23 / 2
            // is integer division.
            this.pBar1.CreateGraphics().DrawString(this.pBar1.Value.ToString() + "%", new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular), System.Drawing.Brushes.Black, new System.Drawing.PointF(this.pBar1.Width / 2 - 10, this.pBar1.Height / 2 - 7));
            this.pBar1.Visible = visibility;
        }

        /// <summary>
        /// Update progress bar 2.
        /// </summary>
        /// <param name="percentage">Percentage.</param>
        /// <param name="visibility">Visibility.</param>
        public void updateProgressBar2(int percentage, bool visibility = true)
        {
            // Unlike updateProgressBar1, the value here is not clamped before it is assigned.
            this.pBar2.Value = percentage;
            this.pBar2.CreateGraphics().DrawString(percentage.ToString() + "%", new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular), System.Drawing.Brushes.Black, new System.Drawing.PointF(this.pBar2.Width / 2 - 10, this.pBar2.Height / 2 - 7));
            this.pBar2.Visible = visibility;
        }

        /// <summary>
        /// Reduce form window size.
        /// </summary>
        public void ReduceSize()
        {
            // Shrinks the height by a factor of 1.6; for example, 155 becomes 96 after truncation.
            // The bottom-right anchored button moves up with the edge.
            this.Size = new System.Drawing.Size(this.Width, (int)(this.Height / 1.6));
            this.Update();
        }

        /// <summary>
        /// Serves both as cancel during the export and as the OK button after HeavyWorkCompleted
        /// relabels it; either way it closes the form.
        /// </summary>
        private void b_cancel_Click(object sender, EventArgs e)
        {
            this.isTaskCancelled = true;
            this.Close();
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);
        private void _EnableMainWindow(bool enable)
        {
            EnableWindow(this._CADWindowHandle, enable);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr hwnd);
        private void _SetActiveMainWindow()
        {
            SetActiveWindow(this._CADWindowHandle);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SetFocus(IntPtr hwnd);
        private void _SetFocusMainWindow()
        {
            SetFocus(this._CADWindowHandle);
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">Dispose flag.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base call disposes the child
            // controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides laying out the controls, this wires Load to disable the host main window and
        /// FormClosing to re-enable it. Any path that closes the form therefore gives control back
        /// to the host.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitFormBRX));
            this.label1 = new System.Windows.Forms.Label();
            this.pBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pBar2 = new System.Windows.Forms.ProgressBar();

            this.Load += (s, a) =>
            {
                this._EnableMainWindow(false);
            };
            this.FormClosing += (s, a) =>
            {
                this._EnableMainWindow(true);
            };

            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // pBar1
            // 
            this.pBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBar1.Location = new System.Drawing.Point(11, 29);
            this.pBar1.Name = "pBar1";
            this.pBar1.Size = new System.Drawing.Size(460, 23);
            this.pBar1.TabIndex = 1;
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.b_cancel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pBar2);
            this.panel1.Controls.Add(this.pBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 155);
            this.panel1.TabIndex = 2;
            // 
            // b_cancel
            // 
            this.b_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancel.Location = new System.Drawing.Point(396, 121);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(75, 23);
            this.b_cancel.TabIndex = 2;
            this.b_cancel.Text = "Annulla";
            this.b_cancel.Visible = true;
            this.b_cancel.UseVisualStyleBackColor = true;
            this.b_cancel.Click += new System.EventHandler(this.b_cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "label2";
            // 
            // pBar2
            // 
            this.pBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pBar2.Location = new System.Drawing.Point(11, 80);
            this.pBar2.Name = "pBar2";
            this.pBar2.Size = new System.Drawing.Size(460, 23);
            this.pBar2.TabIndex = 1;
            // 
            // WaitForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 155);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WaitForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(true);
        }
    }

    /// <summary>
    /// Wait control.
    /// </summary>
    public class WaitControl
    {
        /// <summary>
        /// Translates each status label and message box text.
        /// </summary>
        private IDizionarioMgd diz;
        private IFCManagerMgd ifcMgd;
        /// <summary>
        /// Passed to every add-element call; the point loop also writes isCDPunto on this same
        /// object.
        /// </summary>
        private Settings settings;

        /// <summary>
        /// Created in the constructor, so its Load and FormClosing handlers act on the main window
        /// captured at that moment.
        /// </summary>
        private WaitFormBRX waitForm;
        private string file = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_diz">Dictionary manager.</param>
        /// <param name="_ifcMgd">Export manager.</param>
        /// <param name="_file">File to create.</param>
        /// <param name="_settings">Export settings.</param>
        public WaitControl(IDizionarioMgd _diz, IFCManagerMgd _ifcMgd, string _file, Settings _settings)
        {
            this.diz = _diz;
            this.ifcMgd = _ifcMgd;
            this.file = _file;
            this.settings = _settings;
            // Builds the form now; it is only shown when ShowDialog runs.
            this.waitForm = new WaitFormBRX(this.diz);
        }

        /// <summary>
        /// Export operation.
        /// </summary>
        /// <returns>Operation result.</returns>
        internal bool ShowDialog()
        {
            // Shown modelessly and painted at once, because DoHeavyWork blocks the thread and only
            // isCancelledTask lets it repaint.
            this.waitForm.Show();
            this.waitForm.Update();

            // Fills the model element by element. It returns false on cancel or when any add
            // call failed.
            bool isOkC3DWriteIFC = this.DoHeavyWork();

            // The flag is read again after the pass, because isCancelledTask pumps messages and
            // can pick up a click that arrived at the very end.
            if (isOkC3DWriteIFC && !this.waitForm.isCancelledTask())
            {
                // Keeps the button visible but disabled, so the write and the free cannot be
                // interrupted.
                this.waitForm.updatCancelButton(this.diz.TrMsg("Annulla"), true, false);
                // Write comes before free; &= still calls unmanagedFreeModel when the write
                // returned false, because it does not short-circuit.
                isOkC3DWriteIFC = CDIFCApp.unmanagedWriteIFC(this.file);
                isOkC3DWriteIFC &= CDIFCApp.unmanagedFreeModel();

                // On success the form stays open in its completed state, and the user closes it
                // with the OK button.
                if (isOkC3DWriteIFC)
                {
                    this.HeavyWorkCompleted();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(null, this.diz.TrMsg("Errore"), "CIVIL Design", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.waitForm.Close();
                }
            }
            else if (this.waitForm.isCancelledTask())
            {
                // On cancel the partly built model is neither written nor freed here.
                System.Windows.Forms.MessageBox.Show(null, this.diz.TrMsg("Operazione interrotta!"), "CIVIL Design", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.waitForm.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(null, this.diz.TrMsg("Errore"), "CIVIL Design", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.waitForm.Close();
            }

            // True only when the add pass, the write and the free all succeeded.
            return isOkC3DWriteIFC;
        }

        /// <summary>
        /// Calculate progress bar percentage based on current element exportation.
        /// </summary>
        /// <param name="current">Current element.</param>
        /// <param name="total">Total element to export.</param>
        private void SetMacroElementBarPercentage(int current, int total)
        {
            // Gives the share of groups reached; for example, group 2 of 7 is 200 / 7 ≈ 28.57,
            // truncated to 28.
            double percentage = (double)current / (double)total * 100.0;
            this.waitForm.updateProgressBar1((int)percentage);
        }

        /// <summary>
        /// Update wait form after end of export.
        /// </summary>
        internal void HeavyWorkCompleted()
        {
            // 1 of 1 gives exactly 100 on the group bar.
            this.SetMacroElementBarPercentage(1, 1);

            this.waitForm.updatCancelButton("OK", true, true);
            this.waitForm.updateLabel1(this.diz.TrMsg("Esportazione terminata!"));
            this.waitForm.updateProgressBar2(100, false);
            this.waitForm.ReduceSize();
        }


        /// <summary>
        /// Export operation.
        /// </summary>
        /// <returns>Operation result.</returns>
        internal bool DoHeavyWork()
        {
            // Holds only the last add call's result. If no element is added at all, it stays false
            // and the method returns false.
            bool RetCode = false;
            // ANDs together every add call's result, so one failure anywhere makes the pass fail
            // while the loops keep going.
            bool isAllOk = true;
            int current, totalMacroElements;
            int currentSubElement, totalSubElement;

            current = 1;
            // The group bar divides by this count, and current runs from 1 to 7 across the seven
            // groups below.
            totalMacroElements = this.ifcMgd.GetMacroElementNumber();
            currentSubElement = 1;

            /********OGGETTI 3D**********/

            // 3d object
            totalSubElement = this.ifcMgd.GetSubElementNumberToExport(MACRO_ELEMENT.OBJ3D);
            // The group bar moves to this group's share before any element of the group is added.
            this.SetMacroElementBarPercentage(current, totalMacroElements);
            this.waitForm.updateLabel1(this.diz.TrMsg("Esportazione Oggetti 3D..."));

            // Elements whose IsToExport is false are skipped without advancing currentSubElement.
            // For example, the 3rd exported element of 12 sets the element bar to 25.
            foreach (OBJ3D_Single_Element oggetto in this.ifcMgd.OBJ3D_Elements)
            {
                if (oggetto.IsToExport)
                {
                    this.waitForm.updateLabel2(this.diz.TrMsg("Oggetto 3D: ") + CdObjectsManager.GetObjectName(oggetto.ObjType));
                    // Sends the element type code, its handle and the lateral/vertical space name
                    // through the same settings object used by every call.
                    RetCode = CDIFCApp.unmanagedAddElementToIFCModel((int)oggetto.ElementType, oggetto.Handle, this.settings, oggetto.LateralVerticalSpaceName);
                    isAllOk &= RetCode;

                    double surplusSubElementPercentage = (double)currentSubElement / (double)totalSubElement * 100.0;
                    this.waitForm.updateProgressBar2((int)surplusSubElementPercentage);

                    // Checked after each add, so a cancel stops at once with the model partly
                    // filled; ShowDialog then skips the write and the free.
                    if (this.waitForm.isCancelledTask())
                    {
                        return false;
                    }
                    currentSubElement++;
                }
            }

            /********RETI**********/

            this.waitForm.updateProgressBar1(0);

            // Advances to the next group, and the element counter restarts at 1 for it.
            current++;
            currentSubElement = 1;

            // Nets
            totalSubElement = this.ifcMgd.GetSubElementNumberToExport(MACRO_ELEMENT.NET);
            this.SetMacroElementBarPercentage(current, totalMacroElements);
            this.waitForm.updateLabel1(this.diz.TrMsg("Esportazione reti tecnologiche..."));

            // Each inner list is one net. Its first exported element triggers a header entry,
            // added with type code 9 and the net name in place of a handle, before the element
            // itself.
            foreach (List<NET_Single_Element> rete in this.ifcMgd.GetRetiTecnologiche())
            {
                bool addRete = true;

                foreach (NET_Single_Element net in rete)
                {
                    if (net.IsToExport)
                    {
                        if (addRete)
                        {
                            // Shows the net name in the group label, in place of the group caption
                            // set above.
                            this.waitForm.updateLabel1(this.diz.TrMsg("Rete: ") + net.NomeRete);
                            RetCode = CDIFCApp.unmanagedAddElementToIFCModel(9, net.NomeRete, this.settings, "");
                            isAllOk &= RetCode;
                            addRete = false;
                        }

                        IEntityIDMgd id = net.EntID;
                        int type = (int)net.ElementType;

                        string handle = "";
                        // Fills the handle string from the entity id, since net elements carry an
                        // id object and not a ready handle string.
                        id.GetAsciiHandle(ref handle);
                        this.waitForm.updateLabel2(this.diz.TrMsg("Oggetto 3D: ") + CdObjectsManager.GetObjectName(net.ObjType));
                        RetCode = CDIFCApp.unmanagedAddElementToIFCModel(type, handle, this.settings, net.LateralVerticalSpaceName);
                        isAllOk &= RetCode;

                        double surplusSubElementPercentage = (double)currentSubElement / (double)totalSubElement * 100.0;
                        this.waitForm.updateProgressBar2((int)surplusSubElementPercentage);

                        if (this.waitForm.isCancelledTask())
                        {
                            return false;
                        }
                        currentSubElement++;
                    }
                }

                // Runs once per inner list, including lists where no element was marked for
                // export.
                CDIFCApp.unmanagedFinalizeIFCModel(9);
                addRete = true;
            }

            /********FOGNATURA**********/

            this.waitForm.updateProgressBar1(0);

            current++;
            currentSubElement = 1;

            // Sewer
            totalSubElement = this.ifcMgd.GetSubElementNumberToExport(MACRO_ELEMENT.SEWER);
            this.SetMacroElementBarPercentage(current, totalMacroElements);
            this.waitForm.updateLabel1(this.diz.TrMsg("Esportazione reti a pelo libero..."));

            foreach (List<SEWER_Single_Element> reteFognaria in this.ifcMgd.GetRetiSewer())
            {
                bool addReteFognaria = true;

                foreach (SEWER_Single_Element rete in reteFognaria)
                {
                    if (rete.IsToExport)
                    {
                        if (addReteFognaria)
                        {
                            this.waitForm.updateLabel1(this.diz.TrMsg("Rete: ") + rete.NomeRete);
                            RetCode = CDIFCApp.unmanagedAddElementToIFCModel(1, rete.NomeRete, this.settings, "");
                            isAllOk &= RetCode;
                            addReteFognaria = false;
                        }

                        IEntityIDMgd id = rete.EntID;
                        int type = (int)rete.ElementType;

                        string handle = "";
                        id.GetAsciiHandle(ref handle);
                        this.waitForm.updateLabel2(this.diz.TrMsg("Oggetto 3D: ") + CdObjectsManager.GetObjectName(rete.ObjType));
                        RetCode = CDIFCApp.unmanagedAddElementToIFCModel(type, handle, this.settings, rete.LateralVerticalSpaceName);
                        isAllOk &= RetCode;

                        double surplusSubElementPercentage = (double)currentSubElement / (double)totalSubElement * 100.0;
                        this.waitForm.updateProgressBar2((int)surplusSubElementPercentage);

                        if (this.waitForm.isCancelledTask())
                        {
                            return false;
                        }
                        currentSubElement++;
                    }
                }

                CDIFCApp.unmanagedFinalizeIFCModel(1);
                addReteFognaria = true;
            }

            /********TOMBINI**********/

            this.waitForm.updateProgressBar1(0);

            current++;
            currentSubElement = 1;

            // Culverts
            totalSubElement = this.ifcMgd.GetSubElementNumberToExport(MACRO_ELEMENT.CULVERT);
            this.SetMacroElementBarPercentage(current, totalMacroElements);
            this.waitForm.updateLabel1(this.diz.TrMsg("Esportazione tombini idraulici..."));

            foreach (CULVERT_Single_Element culvert in this.ifcMgd.CULVERT_Elements)
            {
                if (culvert.IsToExport)
                {
                    // Culverts are added individually, with no per-net header or finalize call.
                    this.waitForm.updateLabel2(this.diz.TrMsg("Tombino idraulico: ") + culvert.Nome);
                    RetCode = CDIFCApp.unmanagedAddElementToIFCModel((int)culvert.ElementType, culvert.Handle, this.settings, culvert.LateralVerticalSpaceName);
                    isAllOk &= RetCode;

                    double surplusSubElementPercentage = (double)currentSubElement / (double)totalSubElement * 100.0;
                    this.waitForm.updateProgressBar2((int)surplusSubElementPercentage);

                    if (this.waitForm.isCancelledTask())
                    {
                        return false;
                    }
                    currentSubElement++;
                }
            }

            /********PUNTI**********/

            this.waitForm.updateProgressBar1(0);

            current++;
            currentSubElement = 1;

            // PunCads
            totalSubElement = this.ifcMgd.GetSubElementNumberToExport(MACRO_ELEMENT.POINT);
            this.SetMacroElementBarPercentage(current, totalMacroElements);
            this.waitForm.updateLabel1(this.diz.TrMsg("Esportazione Punti..."));

            foreach (POINT_Single_Element pointCad in this.ifcMgd.POINT_elements)
            {
                if (pointCad.IsToExport)
                {
                    this.waitForm.updateLabel2(this.diz.TrMsg("Layer: ") + pointCad.Layer);
                    // Set on the shared settings object before each point is added. The last
                    // exported point's value stays in place for the polyline groups that follow.
                    this.settings.isCDPunto = pointCad.IsCDPunto;
                    RetCode = CDIFCApp.unmanagedAddElementToIFCModel((int)pointCad.ElementType, pointCad.Handle, this.settings, "");
                    isAllOk &= RetCode;

                    double surplusSubElementPercentage = (double)currentSubElement / (double)totalSubElement * 100.0;
                    this.waitForm.updateProgressBar2((int)surplusSubElementPercentage);

                    if (this.waitForm.isCancelledTask())
                    {
                        return false;
                    }
                    currentSubElement++;
                }
            }

            /********POLI**********/

            this.waitForm.updateProgressBar1(0);

            current++;
            currentSubElement = 1;

            // 2D Polylines
            totalSubElement = this.ifcMgd.GetSubElementNumberToExport(MACRO_ELEMENT.POLYLINE2D);
            this.SetMacroElementBarPercentage(current, totalMacroElements);
            this.waitForm.updateLabel1(this.diz.TrMsg("Esportazione Polilinee 2D..."));

            // The polylines are split by Is2D into this group and the 3D group below, so each
            // polyline is handled in exactly one of the two passes.
            foreach (POLYLINE_Single_Element polyline2d in this.ifcMgd.POLYLINE_elements.Where(t => t.Is2D).ToList())
            {
                if (polyline2d.IsToExport)
                {
                    this.waitForm.updateLabel2(this.diz.TrMsg("Layer: ") + polyline2d.Layer);
                    RetCode = CDIFCApp.unmanagedAddElementToIFCModel((int)polyline2d.ElementType, polyline2d.Handle, this.settings, "");
                    isAllOk &= RetCode;

                    double surplusSubElementPercentage = (double)currentSubElement / (double)totalSubElement * 100.0;
                    this.waitForm.updateProgressBar2((int)surplusSubElementPercentage);

                    if (this.waitForm.isCancelledTask())
                    {
                        return false;
                    }
                    currentSubElement++;
                }
            }

            /********POLI**********/

            this.waitForm.updateProgressBar1(0);

            current++;
            currentSubElement = 1;

            // 3D Polylines
            totalSubElement = this.ifcMgd.GetSubElementNumberToExport(MACRO_ELEMENT.POLYLINE3D);
            this.SetMacroElementBarPercentage(current, totalMacroElements);
            this.waitForm.updateLabel1(this.diz.TrMsg("Esportazione Polilinee 3D..."));

            foreach (POLYLINE_Single_Element polyline3d in this.ifcMgd.POLYLINE_elements.Where(t => !t.Is2D).ToList())
            {
                if (polyline3d.IsToExport)
                {
                    this.waitForm.updateLabel2(this.diz.TrMsg("Layer: ") + polyline3d.Layer);
                    RetCode = CDIFCApp.unmanagedAddElementToIFCModel((int)polyline3d.ElementType, polyline3d.Handle, this.settings, "");
                    isAllOk &= RetCode;

                    double surplusSubElementPercentage = (double)currentSubElement / (double)totalSubElement * 100.0;
                    this.waitForm.updateProgressBar2((int)surplusSubElementPercentage);

                    if (this.waitForm.isCancelledTask())
                    {
                        return false;
                    }
                    currentSubElement++;
                }
            }

            // Updated before returning because ShowDialog writes the file right after this method,
            // with no other label change in between.
            this.waitForm.updateLabel1(this.diz.TrMsg("Scrittura file IFC..."));
            this.waitForm.updateLabel2("");

            // Returns true only when at least one add call ran and none failed.
            return RetCode && isAllOk;
        }
    }
}
