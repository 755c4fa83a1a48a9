/*
 * A WinForms panel that builds a text formula of the form
 * "PONP(vertex;slope+unit;distance;point;...)" from its combo boxes and a grid of points. The
 * constructor fills the slope and distance boxes with the custom variables from
 * LeggiParametricheControl and translates the labels. Each edit handler trims or checks its input
 * and then calls OnLeggeChanged. OnLeggeChanged rebuilds the whole string through getStringa and
 * raises LeggeChanged with it. The grid handlers add any typed point to the column's item list,
 * reject blank cells and add a row when the user types in the last one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Quatania.SezioniParametriche
{
    public class PONPControl : UserControl, ILeggeControl
    {
        public event LeggeControlEventHandler LeggeChanged;

        public PONPControl()
        {
            InitializeComponent();
            // Items are "g" and "%", so index 1 selects "%". This raises TextChanged and
            // OnLeggeChanged, but no handler can be subscribed yet while the constructor runs.
            comboBoxPendenzaUnita.SelectedIndex = 1;
            List<string> variabiliCustom = LeggiParametricheControl.getVariabiliCustom();
            this.comboBoxPendenza.Items.AddRange(variabiliCustom.ToArray());
            this.comboBoxDistanza.Items.AddRange(variabiliCustom.ToArray());
            traduciStringhe();
        }

        private void traduciStringhe()
        {
            // Each label's design-time text is the lookup key, so the dictionary must be read
            // before any label text is replaced.
            CDTranslatorMgd.IDizionarioMgd d = (CDTranslatorMgd.IDizionarioMgd)CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            label1.Text = d.TrMsg(label1.Text);
            label2.Text = d.TrMsg(label2.Text);
            label3.Text = d.TrMsg(label3.Text);
            label4.Text = d.TrMsg(label4.Text);
            label5.Text = d.TrMsg(label5.Text);
        }
        #region DrugDrop label
        private void comboBoxVertice_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Only comboBoxVertice1 has these drag handlers attached, so a dropped string always
        /// replaces that box's text.
        /// </summary>
        private void comboBoxVertice_DragDrop(object sender, DragEventArgs e)
        {
            string s = (string)e.Data.GetData(DataFormats.StringFormat);
            this.comboBoxVertice1.Text = s;
        }
        #endregion
        
        #region Gestione cambiamenti
        /// <summary>
        /// The formula is rebuilt every time, even when nobody is subscribed.
        /// </summary>
        private void OnLeggeChanged()
        {
            LeggeControlEventArgs e = new LeggeControlEventArgs(this.getStringa());

            if (LeggeChanged != null)
            {
                LeggeChanged(this, e);
            }
        }

        /// <summary>
        /// Of the vertex boxes, only comboBoxVertice3 goes into the formula. Grid cells that are
        /// null or empty are skipped, and the grid's new-row placeholder, whose value is null, is
        /// skipped with them. Example: vertex "P1", slope "2", unit suffix s, distance "5", rows
        /// "A", "", "B" gives "PONP(P1;2s;5;A;B)".
        /// </summary>
        public string getStringa()
        {
            // The unit suffix comes from GestioneComboBox from both the unit box and the slope
            // box, and is placed straight after the slope text.
            string s_unita = GestioneComboBox.percSimbol(comboBoxPendenzaUnita, comboBoxPendenza);
            string str = "PONP(" + this.comboBoxVertice3.Text + ";" + comboBoxPendenza.Text + s_unita + ";" + comboBoxDistanza.Text;
            for (int i = 0; i < dataGridViewPunti.RowCount; i++)
            {
                Object val = dataGridViewPunti[0, i].Value;
                if(val != null)
                {
                    string punto = val.ToString();
                    if (punto.Length > 0)
                    {
                        str += ";";
                        str += punto;
                    }
                }
            }
            str += ")";
            return str; 
        } 
      
        private void comboBoxVertice1_TextChanged(object sender, EventArgs e)
        {
            // When trimming changes the text, this assignment raises TextChanged again, so
            // listeners can be notified twice. On the second pass nothing is left to trim, so it
            // stops there.
            this.comboBoxVertice1.Text = this.comboBoxVertice1.Text.Trim();
            OnLeggeChanged();
        }

        private void comboBoxPendenza_TextChanged(object sender, EventArgs e)
        {
            // Listeners are notified only when GestioneComboBox.pendenzaChanged accepts the new
            // slope text.
            if (GestioneComboBox.pendenzaChanged(comboBoxPendenza))
            {
                OnLeggeChanged();
            }
        }

        private void comboBoxPendenzaUnita_TextChanged(object sender, EventArgs e)
        {
            OnLeggeChanged();
        }

        private void comboBoxVertice2_TextChanged(object sender, EventArgs e)
        {
            this.comboBoxVertice2.Text = this.comboBoxVertice2.Text.Trim();
            OnLeggeChanged();
        }

        private void comboBoxDistanza_TextChanged(object sender, EventArgs e)
        {
            // As with the slope, listeners are notified only when distanzaChanged accepts the
            // text.
            if (GestioneComboBox.distanzaChanged(comboBoxDistanza))
            {
                OnLeggeChanged();
            }
        }

        private void comboBoxVertice3_TextChanged(object sender, EventArgs e)
        {
            this.comboBoxVertice3.Text = this.comboBoxVertice3.Text.Trim();
            OnLeggeChanged();
        }

        private void comboBoxVertice0_TextChanged(object sender, EventArgs e)
        {
            this.comboBoxVertice0.Text = this.comboBoxVertice0.Text.Trim();
            OnLeggeChanged();
        }

        private void dataGridViewPunti_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A combo-box cell only takes a value that is in its column's Items. The typed text is
            // therefore added to Items first, which also offers it in the other rows.
            if(this.dataGridViewPunti.CurrentCellAddress.X == this.ColumnPunti.DisplayIndex && !this.ColumnPunti.Items.Contains(e.FormattedValue)) 
            {
                this.ColumnPunti.Items.Add(e.FormattedValue);
            }
            string value = (e.FormattedValue as String).Trim();
            // A blank value in an existing row cancels validation and keeps focus in the cell. In
            // the new-row placeholder a blank is allowed, so the user can leave that row.
            if (value == "" && !dataGridViewPunti.Rows[e.RowIndex].IsNewRow)
            {
                e.Cancel = true;
            }
            else
            {
                dataGridViewPunti[e.ColumnIndex, e.RowIndex].Value = value;
            }
        }

        private void dataGridViewPunti_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.dataGridViewPunti.CurrentCellAddress.X == this.ColumnPunti.DisplayIndex)
            {
                DataGridViewComboBoxEditingControl cb =
                  e.Control as DataGridViewComboBoxEditingControl;
                if (cb != null)
                {
                    // The grid reuses its editing control, so the handler is removed before it is
                    // added again. This keeps it from being attached twice.
                    cb.KeyPress -= new KeyPressEventHandler(this.cb_KeyPress);
                    cb.KeyPress += new KeyPressEventHandler(this.cb_KeyPress);
                    // DropDown lets the user type free text instead of choosing only from the
                    // list.
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                }
            }
        }

        private void cb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rows.Count - 1 is the last row. Typing there adds a row and reopens the editor on
            // the same cell, seeded with the key just pressed.
            int currTopRow = this.dataGridViewPunti.CurrentCell.RowIndex;
            if (currTopRow >= this.dataGridViewPunti.Rows.Count - 1)
            {
                this.dataGridViewPunti.RowCount++;
                this.dataGridViewPunti.CurrentCell =
                   this.dataGridViewPunti.Rows[currTopRow].Cells[0];
                this.dataGridViewPunti.BeginEdit(true);
                DataGridViewComboBoxEditingControl cb =
                   this.dataGridViewPunti.EditingControl as
                   DataGridViewComboBoxEditingControl;
                cb.Text = e.KeyChar.ToString();
                // The caret goes after the single seeded character, so further typing appends to
                // it.
                cb.SelectionStart = 1;
            }
        }

        /// <summary>
        /// Listeners are notified only when a cell edit is committed, not on each keystroke in the
        /// grid.
        /// </summary>
        private void dataGridViewPunti_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            OnLeggeChanged();
        }

        private void dataGridViewPunti_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            OnLeggeChanged();
        }
        #endregion
        
        #region Implementazione di IDisposable
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Loads an image embedded in this assembly and returns null when the path is empty.
        /// </summary>
        private static Image GetImage(string path)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            if (assembly != null && !String.IsNullOrEmpty(path))
            {
                return Image.FromStream(assembly.GetManifestResourceStream(path));
            }
            return null;
        }

        /// <summary>
        /// These public controls let outside code read or set the inputs directly. Setting text on
        /// them raises the same TextChanged handlers as user edits.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBoxPendenzaUnita;
        public System.Windows.Forms.ComboBox comboBoxPendenza;
        public System.Windows.Forms.ComboBox comboBoxVertice1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBoxDistanza;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBoxVertice2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox comboBoxVertice3;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox comboBoxVertice0;
        private System.Windows.Forms.PictureBox pictureBoxPONP;
        public System.Windows.Forms.DataGridView dataGridViewPunti;
        public System.Windows.Forms.DataGridViewComboBoxColumn ColumnPunti;

        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxPendenzaUnita = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenza = new System.Windows.Forms.ComboBox();
            this.comboBoxVertice1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxDistanza = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxVertice2 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxVertice3 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxVertice0 = new System.Windows.Forms.ComboBox();
            this.pictureBoxPONP = new System.Windows.Forms.PictureBox();
            this.dataGridViewPunti = new System.Windows.Forms.DataGridView();
            this.ColumnPunti = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPONP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPunti)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPendenzaUnita
            // 
            this.comboBoxPendenzaUnita.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxPendenzaUnita.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPendenzaUnita.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenzaUnita.FormattingEnabled = true;
            this.comboBoxPendenzaUnita.ItemHeight = 13;
            this.comboBoxPendenzaUnita.Items.AddRange(new object[] {
            "g",
            "%"});
            this.comboBoxPendenzaUnita.Location = new System.Drawing.Point(241, 20);
            this.comboBoxPendenzaUnita.Name = "comboBoxPendenzaUnita";
            this.comboBoxPendenzaUnita.Size = new System.Drawing.Size(37, 21);
            this.comboBoxPendenzaUnita.TabIndex = 3;
            this.comboBoxPendenzaUnita.TextChanged += new System.EventHandler(this.comboBoxPendenzaUnita_TextChanged);
            // 
            // comboBoxPendenza
            // 
            this.comboBoxPendenza.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxPendenza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenza.FormattingEnabled = true;
            this.comboBoxPendenza.ItemHeight = 13;
            this.comboBoxPendenza.Items.AddRange(new object[] {
            "RS",
            "RD",
            "-RS",
            "-RD",
            "CL",
            "CR",
            "FL",
            "FR"});
            this.comboBoxPendenza.Location = new System.Drawing.Point(185, 20);
            this.comboBoxPendenza.Name = "comboBoxPendenza";
            this.comboBoxPendenza.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPendenza.TabIndex = 2;
            this.comboBoxPendenza.TextChanged += new System.EventHandler(this.comboBoxPendenza_TextChanged);
            // 
            // comboBoxVertice1
            // 
            this.comboBoxVertice1.AllowDrop = true;
            this.comboBoxVertice1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxVertice1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice1.FormattingEnabled = true;
            this.comboBoxVertice1.ItemHeight = 13;
            this.comboBoxVertice1.Location = new System.Drawing.Point(18, 72);
            this.comboBoxVertice1.Name = "comboBoxVertice1";
            this.comboBoxVertice1.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice1.TabIndex = 1;
            this.comboBoxVertice1.Visible = false;
            this.comboBoxVertice1.TextChanged += new System.EventHandler(this.comboBoxVertice1_TextChanged);
            this.comboBoxVertice1.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxVertice_DragDrop);
            this.comboBoxVertice1.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxVertice_DragEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(15, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Punto:";
            this.label2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(182, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Pendenza:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(128, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Distanza:";
            // 
            // comboBoxDistanza
            // 
            this.comboBoxDistanza.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxDistanza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDistanza.FormattingEnabled = true;
            this.comboBoxDistanza.ItemHeight = 13;
            this.comboBoxDistanza.Location = new System.Drawing.Point(185, 156);
            this.comboBoxDistanza.Name = "comboBoxDistanza";
            this.comboBoxDistanza.Size = new System.Drawing.Size(55, 21);
            this.comboBoxDistanza.TabIndex = 4;
            this.comboBoxDistanza.TextChanged += new System.EventHandler(this.comboBoxDistanza_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(15, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Punto:";
            this.label3.Visible = false;
            // 
            // comboBoxVertice2
            // 
            this.comboBoxVertice2.AllowDrop = true;
            this.comboBoxVertice2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxVertice2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice2.FormattingEnabled = true;
            this.comboBoxVertice2.ItemHeight = 13;
            this.comboBoxVertice2.Location = new System.Drawing.Point(18, 128);
            this.comboBoxVertice2.Name = "comboBoxVertice2";
            this.comboBoxVertice2.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice2.TabIndex = 6;
            this.comboBoxVertice2.Visible = false;
            this.comboBoxVertice2.TextChanged += new System.EventHandler(this.comboBoxVertice2_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(210, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Punto:";
            // 
            // comboBoxVertice3
            // 
            this.comboBoxVertice3.AllowDrop = true;
            this.comboBoxVertice3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxVertice3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice3.FormattingEnabled = true;
            this.comboBoxVertice3.ItemHeight = 13;
            this.comboBoxVertice3.Location = new System.Drawing.Point(213, 96);
            this.comboBoxVertice3.Name = "comboBoxVertice3";
            this.comboBoxVertice3.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice3.TabIndex = 5;
            this.comboBoxVertice3.TextChanged += new System.EventHandler(this.comboBoxVertice3_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(3, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Punto:";
            this.label6.Visible = false;
            // 
            // comboBoxVertice0
            // 
            this.comboBoxVertice0.AllowDrop = true;
            this.comboBoxVertice0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxVertice0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice0.FormattingEnabled = true;
            this.comboBoxVertice0.ItemHeight = 13;
            this.comboBoxVertice0.Location = new System.Drawing.Point(18, 20);
            this.comboBoxVertice0.Name = "comboBoxVertice0";
            this.comboBoxVertice0.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice0.TabIndex = 22;
            this.comboBoxVertice0.Visible = false;
            this.comboBoxVertice0.TextChanged += new System.EventHandler(this.comboBoxVertice0_TextChanged);
            // 
            // pictureBoxPONP
            // 
            this.pictureBoxPONP.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPONP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPONP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPONP.Image = GetImage("Quatania.SezioniParametriche.Images.PONPBitmap.bmp");
            this.pictureBoxPONP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxPONP.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPONP.Name = "pictureBoxPONP";
            this.pictureBoxPONP.Size = new System.Drawing.Size(300, 195);
            this.pictureBoxPONP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPONP.TabIndex = 0;
            this.pictureBoxPONP.TabStop = false;
            // 
            // dataGridViewPunti
            // 
            this.dataGridViewPunti.AllowUserToResizeColumns = false;
            this.dataGridViewPunti.AllowUserToResizeRows = false;
            this.dataGridViewPunti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPunti.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPunti.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.dataGridViewPunti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPunti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPunti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPunti});
            this.dataGridViewPunti.Location = new System.Drawing.Point(4, 3);
            this.dataGridViewPunti.Name = "dataGridViewPunti";
            this.dataGridViewPunti.RowHeadersWidth = 10;
            this.dataGridViewPunti.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPunti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPunti.Size = new System.Drawing.Size(118, 189);
            this.dataGridViewPunti.TabIndex = 24;
            this.dataGridViewPunti.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPunti_CellEndEdit);
            this.dataGridViewPunti.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewPunti_CellValidating);
            this.dataGridViewPunti.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewPunti_EditingControlShowing);
            this.dataGridViewPunti.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewPunti_UserDeletedRow);
            // 
            // ColumnPunti
            // 
            this.ColumnPunti.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;

            this.ColumnPunti.HeaderText = "Punti";
            this.ColumnPunti.Name = "ColumnPunti";
            // 
            // PONPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewPunti);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxVertice0);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxVertice3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxVertice2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxDistanza);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxVertice1);
            this.Controls.Add(this.comboBoxPendenza);
            this.Controls.Add(this.comboBoxPendenzaUnita);
            this.Controls.Add(this.pictureBoxPONP);
            this.Name = "PONPControl";
            this.Size = new System.Drawing.Size(300, 195);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPONP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPunti)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
