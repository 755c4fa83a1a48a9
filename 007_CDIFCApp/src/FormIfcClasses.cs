/*
 * Dialog for assigning an IFC class to each CD-BIM object for one IFC version. On load it
 * initialises CdObjectsManager, keeps only objects that are neither space nor aggregation objects,
 * and drops keys 2000 and 1008. It then fills a grid with each object's icon, name and a combo of
 * IFC classes, and tags each row with its object. Closing with OK copies the choices back into the
 * tagged objects and writes the object file, while restoring defaults closes the dialog as Cancel.
 */
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CDIFCApp
{
		public class FormIfcClasses : Form
		{
				private IDizionarioMgd diz;
				private List<string> ifcClasses;
				private IContainer components;
				private SplitContainer sp1;
				private DataGridView dgv;
				private Button b_cancel;
				private Button b_ok;
				private Button b_retore;
				///<summary>
				///Dizionario contenente gli oggetti CD-BIM. La chiave è l'id dell'oggetto - questo
				///dizionario contiene solo gli oggetti che possono avere un IFCClass 
				///assegnato.
				///</summary>
				Dictionary<int, BimObj> objs = new Dictionary<int, BimObj>();
				string ifcver = "";
				public FormIfcClasses(string _ifcver, IDizionarioMgd _diz) {
						InitializeComponent();
						ifcver = _ifcver;
						diz = _diz;
						// The texts set by InitializeComponent are the lookup keys for TrMsg, so
						// it must run before these lines.
						this.Text = diz.TrMsg(this.Text);
						b_retore.Text = diz.TrMsg(b_retore.Text);
						b_cancel.Text = diz.TrMsg(b_cancel.Text);
						this.Load += FormIfcClasses_Load;
						this.FormClosing += FormIfcClasses_FormClosing;
						b_retore.Click += RestoreDefault_Click;
				}

				/// <summary>
				/// This runs on every close, but only an OK result copies each tagged row's combo
				/// value (column 2) into its object and saves; a zero return from WriteObjectFile
				/// is shown as a write failure.
				/// </summary>
				private void FormIfcClasses_FormClosing(object sender, FormClosingEventArgs e) {
						if (DialogResult == DialogResult.OK) {
								foreach (DataGridViewRow row in dgv.Rows) {
										var obj = (BimObj)row.Tag;
										if (obj != null) obj.IfcClass = (string)row.Cells[2].Value;
								}
								if (CdObjectsManager.WriteObjectFile(ifcver) == 0)
										MessageBox.Show(null, diz.TrMsg("Problemi nella scrittura del file degli oggetti 3D!"), "CIVIL Design");
						}
				}

				private void FormIfcClasses_Load(object sender, EventArgs e) {
						CdObjectsManager.Init(true);
						// objs and ifcClasses must both be filled before InitGrid, which reads
						// them.
						CdObjectsManager.GetObjects(ifcver).Where(t => !t.Value.IsSpaceObj && !t.Value.IsAggregationObj).ToList().ForEach(t => objs.Add(t.Key, t.Value));
						if (objs.ContainsKey(2000)) objs.Remove(2000);
						if (objs.ContainsKey(1008)) objs.Remove(1008);
						ifcClasses = CdObjectsManager.LoadIfcClasses(ifcver, false);
						InitGrid();
				}

				private void InitGrid() {
						dgv.EditMode = DataGridViewEditMode.EditOnEnter;
						dgv.RowHeadersVisible = false;
						dgv.Columns.Add(new DataGridViewImageColumn());
						dgv.Columns.Add(new DataGridViewTextBoxColumn());
						dgv.Columns.Add(new DataGridViewComboBoxColumn());
						dgv.Columns[0].HeaderText = "";
						dgv.Columns[1].HeaderText = diz.TrMsg("Oggetto BIM");
						dgv.Columns[1].ReadOnly = true;
						dgv.Columns[2].HeaderText = diz.TrMsg("Classe IFC");
						//Solo per il caso di baseline uso -1 in luogo di 0
						dgv.RowCount = objs.Count - 1;
						// i counts grid rows separately from the dictionary position because the
						// baseline entry is skipped; with 10 objects including key 0, rows 0 to 8
						// are filled.
						var i = 0;
						foreach (var kp in objs) {
								if (kp.Key == 0) continue; //Evito baseline
								// The columns' own cells take the values: Mono inserts a cell assigned by
								// index instead of replacing the one there.
								var img = CdObjectsManager.GetObjectIcon(kp.Key);
								dgv[0, i].Value = img;
								dgv[1, i].Value = kp.Value.Name;
								var classes = (DataGridViewComboBoxCell)dgv[2, i];
								// Each cell gets its own item list, filled before Value so that
								// the current class can match an entry.
								classes.Items.AddRange(ifcClasses.ToArray());
								classes.Value = kp.Value.IfcClass;
								// FormClosing uses this Tag to find the object that the row edits.
								dgv.Rows[i].Tag = kp.Value;
								i++;
						}
						dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
						dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
						dgv.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				}
				/// <summary>
				/// A positive return from RestoreObjectDataFiles counts as success; closing as
				/// Cancel keeps FormClosing from overwriting the restored defaults with the grid
				/// values.
				/// </summary>
				private void RestoreDefault_Click(object sender, EventArgs e) {
						if (MessageBox.Show(null, diz.TrMsg("Procedere al ripristino dei valori di default?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
								if (CdObjectsManager.RestoreObjectDataFiles(ifcver) > 0) {
										MessageBox.Show(null, diz.TrMsg("Valori di default ripristinati correttamente!"), "CIVIL Design");
										DialogResult = DialogResult.Cancel;
										this.Close();
								}
						}
				}

				protected override void Dispose(bool disposing) {
						if (disposing && components != null) {
								components.Dispose();
						}
						base.Dispose(disposing);
				}

				/// <summary>
				/// b_ok and b_cancel carry DialogResult values, so clicking either one closes the
				/// modal dialog with that result.
				/// </summary>
				private void InitializeComponent() {
						this.sp1 = new SplitContainer();
						this.dgv = new DataGridView();
						this.b_retore = new Button();
						this.b_cancel = new Button();
						this.b_ok = new Button();
						((ISupportInitialize)this.sp1).BeginInit();
						this.sp1.Panel1.SuspendLayout();
						this.sp1.Panel2.SuspendLayout();
						this.sp1.SuspendLayout();
						((ISupportInitialize)this.dgv).BeginInit();
						this.SuspendLayout();
						// 
						// sp1
						// 
						this.sp1.Dock = DockStyle.Fill;
						this.sp1.FixedPanel = FixedPanel.Panel2;
						this.sp1.IsSplitterFixed = true;
						this.sp1.Location = new Point(0, 0);
						this.sp1.Name = "sp1";
						this.sp1.Orientation = Orientation.Horizontal;
						this.sp1.Panel1.Controls.Add(this.dgv);
						this.sp1.Panel2.Controls.Add(this.b_retore);
						this.sp1.Panel2.Controls.Add(this.b_cancel);
						this.sp1.Panel2.Controls.Add(this.b_ok);
						this.sp1.Size = new Size(502, 444);
						this.sp1.SplitterDistance = 395;
						this.sp1.TabIndex = 0;
						// 
						// dgv
						// 
						this.dgv.AllowUserToAddRows = false;
						this.dgv.AllowUserToDeleteRows = false;
						this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
						this.dgv.Dock = DockStyle.Fill;
						this.dgv.Location = new Point(0, 0);
						this.dgv.Name = "dgv";
						this.dgv.Size = new Size(502, 395);
						this.dgv.TabIndex = 0;
						// 
						// b_retore
						// 
						this.b_retore.Location = new Point(12, 10);
						this.b_retore.Name = "b_retore";
						this.b_retore.Size = new Size(141, 23);
						this.b_retore.TabIndex = 1;
						this.b_retore.Text = "Ripristina valori di default";
						this.b_retore.UseVisualStyleBackColor = true;
						// 
						// b_cancel
						// 
						this.b_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
						this.b_cancel.DialogResult = DialogResult.Cancel;
						this.b_cancel.Location = new Point(415, 10);
						this.b_cancel.Name = "b_cancel";
						this.b_cancel.Size = new Size(75, 23);
						this.b_cancel.TabIndex = 0;
						this.b_cancel.Text = "Annulla";
						this.b_cancel.UseVisualStyleBackColor = true;
						// 
						// b_ok
						// 
						this.b_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
						this.b_ok.DialogResult = DialogResult.OK;
						this.b_ok.Location = new Point(334, 10);
						this.b_ok.Name = "b_ok";
						this.b_ok.Size = new Size(75, 23);
						this.b_ok.TabIndex = 0;
						this.b_ok.Text = "OK";
						this.b_ok.UseVisualStyleBackColor = true;
						// 
						// FormIfcClasses
						// 
						this.AutoScaleDimensions = new SizeF(6F, 13F);
						this.AutoScaleMode = AutoScaleMode.Font;
						this.ClientSize = new Size(502, 444);
						this.Controls.Add(this.sp1);
						this.MaximizeBox = false;
						this.MinimizeBox = false;
						this.Name = "FormIfcClasses";
						this.ShowIcon = false;
						this.ShowInTaskbar = false;
						this.StartPosition = FormStartPosition.CenterParent;
						this.Text = "Associazione Oggetti - Classi IFC";
						this.sp1.Panel1.ResumeLayout(false);
						this.sp1.Panel2.ResumeLayout(false);
						((ISupportInitialize)this.sp1).EndInit();
						this.sp1.ResumeLayout(false);
						((ISupportInitialize)this.dgv).EndInit();
						this.ResumeLayout(false);
				}
		}
}
