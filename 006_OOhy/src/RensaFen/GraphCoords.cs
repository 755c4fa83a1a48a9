/*
 * Presents a read-only, three-column grid of time and two values filling the window. The
 * constructor builds the controls, then replaces the window title and each column header with the
 * text that _diz.TrMsg returns for it.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace RensaFen
{
	public class GraphCoords : Form
	{
		private System.ComponentModel.IContainer components;
		
		#region traduzione
		Quatania.CDTranslatorMgd.IDizionarioMgd _diz = Quatania.CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("RensaFen.dll");

		#endregion

		private System.Windows.Forms.DataGridView dataGridViewCoords;
		private DataGridViewTextBoxColumn time;
		private DataGridViewTextBoxColumn value;
		private DataGridViewTextBoxColumn value2;

		#region Constructor

		public GraphCoords()
		{
			InitializeComponent();
			traduciStringhe();
		}
		#endregion

		/// <summary>
		/// Must follow InitializeComponent, because the columns are created there.
		/// </summary>
		private void traduciStringhe()
		{
            this.Text = _diz.TrMsg("Valori");
            // Uses the header text set in InitializeComponent as the key passed to TrMsg.
            time.HeaderText = _diz.TrMsg(time.HeaderText);
            value.HeaderText = _diz.TrMsg(value.HeaderText);
            value2.HeaderText = _diz.TrMsg(value2.HeaderText);
        }

		protected override void Dispose(bool disposing)
		{
        	if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
       	}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RensaFen.GraphCoords));
			this.dataGridViewCoords = new System.Windows.Forms.DataGridView();
			this.time = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.value2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCoords)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewCoords
			// 
			this.dataGridViewCoords.AllowUserToDeleteRows = false;
			this.dataGridViewCoords.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewCoords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewCoords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.time,
            this.value,
            this.value2});
			this.dataGridViewCoords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewCoords.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewCoords.Name = "dataGridViewCoords";
			this.dataGridViewCoords.Size = new System.Drawing.Size(483, 246);
			this.dataGridViewCoords.TabIndex = 0;
			// 
			// time
			// 
			this.time.HeaderText = "Tempo";
			this.time.Name = "time";
			this.time.ReadOnly = true;
			// 
			// value
			// 
			this.value.HeaderText = "Valore";
			this.value.Name = "value";
			this.value.ReadOnly = true;
			// 
			// value2
			// 
			this.value2.HeaderText = "Valore2";
			this.value2.Name = "value2";
			this.value2.ReadOnly = true;
			// 
			// GraphCoords
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 246);
			this.Controls.Add(this.dataGridViewCoords);
			this.Name = "GraphCoords";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Valori";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCoords)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
