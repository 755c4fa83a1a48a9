/*
 * Shows the manager's code-to-CSV-heading pairs in an editable grid and writes edits back through
 * the manager. init copies Manager.Properties into a fresh two-column table, so Manager must be
 * set first. Each of the confirm, cancel and defaults buttons changes the manager's dictionary and
 * then calls init to rebuild the grid. The edited flag ties the first cell edit to the confirm and
 * cancel buttons, which start disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ReportVolumiViewer
{
	public class FormIntestazioni : Form
	{
		protected ManagerIntestazioni manager = null;
		public ManagerIntestazioni Manager {
			get {return manager;}
			set {manager = value;}
		}
		
		/// <summary>Inizializza il dataGridView con il contenuto del manager</summary>
		/// <returns><c>void</c></returns>
		public void init()
		{
			DataTable dt = new DataTable();
			DataColumn c1 = new DataColumn("Codice Intestazione");
			DataColumn c2 = new DataColumn("Intestazione CSV");
			
			dt.Columns.Add(c1);
			dt.Columns.Add(c2);
			
			// Each dictionary entry becomes one row, with the key in the first column and the
			// value in the second; row order follows the dictionary's enumeration.
			foreach (string s in manager.Properties.Keys) {
				
				DataRow dr = dt.NewRow();
				object[] row = {s, manager.Properties[s]};
				dr.ItemArray = row;
				dt.Rows.Add(dr);
			}
						
			DataView dv = new DataView(dt);
			dv.AllowDelete = true;
			dv.AllowEdit = true;
			dv.AllowNew = true;
			
			dataGridView1.AutoGenerateColumns = true;
			dataGridView1.DataSource = dv;
			// Resetting the flag here means the first edit after any reload enables the buttons
			// again.
			edited = false;
			
			this.dataGridView1.AllowUserToResizeColumns = true;
			this.dataGridView1.AllowUserToResizeRows = true;
		}
		
		private IContainer components;
		private DataGridView dataGridView1;
		public FormIntestazioni()
		{
			InitializeComponent();
		}
		private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// The flag lets only the first completed cell edit after the grid is loaded enable the two buttons.
			if (edited) {
				return;
			}
			edited = true;
			buttonConfirm.Enabled = true;
			buttonCancel.Enabled  = true;
		}
		private Button buttonConfirm;
		private Button buttonCancel;
		private bool edited = false;
		private void buttonConfirm_Click(object sender, EventArgs e)
		{
			if (manager == null) {
				return;
			}
			
			try {
				Dictionary<string, string> temp = new Dictionary<string, string>();
				
				DataTable dtSource = (this.dataGridView1.DataSource as DataView).Table;
				
				// Committing changes removes the rows the user deleted; reading ItemArray of a row
				// still marked deleted would throw and abort the save.
				dtSource.AcceptChanges();
				
				foreach (DataRow dr in dtSource.Rows) {
					object o1, o2;
					string s1, s2;
					
					o1 = dr.ItemArray[0];
					o2 = dr.ItemArray[1];
					
					// Cells left blank in a new row hold DBNull, which gives null here, so such
					// rows are skipped; if two rows share a code, the later row wins.
					s1 = o1 as string;
					s2 = o2 as string;
					
					if (s1 != null && s2 != null) {
						temp[s1] = s2;
					}
				}
				
				manager.Properties = temp;
				manager.save();
				
				this.init();
				
				this.buttonCancel.Enabled  = false;
				this.buttonConfirm.Enabled = false;
				
			} catch (Exception) {
				MessageBox.Show("Si sono verificati dei problemi di acquisizione della tabella modificata.\nL'operazione è stata annullata.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private Button buttonFactoryPresets;
		/// <summary>
		/// Replaces the dictionary with the factory file's pairs but does not save them, so Confirm
		/// is enabled to let the user write them to the working file.
		/// </summary>
		private void buttonFactoryPresets_Click(object sender, EventArgs e)
		{
			manager.loadDefaults();
			init();
			
			buttonConfirm.Enabled = true;
			buttonCancel.Enabled = false;
		}
		
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			manager.load();
			init();
			buttonCancel.Enabled = false;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIntestazioni));
			this.buttonConfirm = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonFactoryPresets = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonConfirm
			// 
			this.buttonConfirm.Enabled = false;
			this.buttonConfirm.Location = new System.Drawing.Point(451, 234);
			this.buttonConfirm.Name = "buttonConfirm";
			this.buttonConfirm.Size = new System.Drawing.Size(156, 24);
			this.buttonConfirm.TabIndex = 1;
			this.buttonConfirm.Text = "Salva Modifiche";
			this.buttonConfirm.UseVisualStyleBackColor = true;
			this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Enabled = false;
			this.buttonCancel.Location = new System.Drawing.Point(228, 234);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(147, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Annulla Modifiche";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonFactoryPresets
			// 
			this.buttonFactoryPresets.Location = new System.Drawing.Point(5, 234);
			this.buttonFactoryPresets.Name = "buttonFactoryPresets";
			this.buttonFactoryPresets.Size = new System.Drawing.Size(147, 23);
			this.buttonFactoryPresets.TabIndex = 3;
			this.buttonFactoryPresets.Text = "Ripristina Valori di Default";
			this.buttonFactoryPresets.UseVisualStyleBackColor = true;
			this.buttonFactoryPresets.Click += new System.EventHandler(this.buttonFactoryPresets_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(5, 7);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(613, 212);
			this.dataGridView1.TabIndex = 4;
			this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
			// 
			// FormIntestazioni
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(619, 262);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.buttonFactoryPresets);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonConfirm);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormIntestazioni";
			this.Text = "Intestazioni";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
