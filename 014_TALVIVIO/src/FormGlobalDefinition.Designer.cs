namespace TALVIVIO
{
    partial class FormGlobalDefinition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.cb_stili = new System.Windows.Forms.ComboBox();
			this.b_edit = new System.Windows.Forms.Button();
			this.b_ok = new System.Windows.Forms.Button();
			this.b_cancel = new System.Windows.Forms.Button();
			this.b_new = new System.Windows.Forms.Button();
			this.rb_stile = new System.Windows.Forms.RadioButton();
			this.rb_dis = new System.Windows.Forms.RadioButton();
			this.gb_stile = new System.Windows.Forms.GroupBox();
			this.gb_stile.SuspendLayout();
			this.SuspendLayout();
			//
			// cb_stili
			//
			this.cb_stili.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_stili.FormattingEnabled = true;
			this.cb_stili.Location = new System.Drawing.Point(8, 29);
			this.cb_stili.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cb_stili.Name = "cb_stili";
			this.cb_stili.Size = new System.Drawing.Size(303, 25);
			this.cb_stili.TabIndex = 1;
			//
			// b_edit
			//
			this.b_edit.Location = new System.Drawing.Point(8, 73);
			this.b_edit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.b_edit.Name = "b_edit";
			this.b_edit.Size = new System.Drawing.Size(105, 30);
			this.b_edit.TabIndex = 2;
			this.b_edit.Text = "Edita stile";
			this.b_edit.UseVisualStyleBackColor = true;
			//
			// b_ok
			//
			this.b_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.b_ok.Location = new System.Drawing.Point(16, 203);
			this.b_ok.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.b_ok.Name = "b_ok";
			this.b_ok.Size = new System.Drawing.Size(160, 30);
			this.b_ok.TabIndex = 3;
			this.b_ok.Text = "Definisci Oggetti 3D";
			this.b_ok.UseVisualStyleBackColor = true;
			//
			// b_cancel
			//
			this.b_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_cancel.Location = new System.Drawing.Point(228, 203);
			this.b_cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.b_cancel.Name = "b_cancel";
			this.b_cancel.Size = new System.Drawing.Size(108, 30);
			this.b_cancel.TabIndex = 4;
			this.b_cancel.Text = "Esci";
			this.b_cancel.UseVisualStyleBackColor = true;
			//
			// b_new
			//
			this.b_new.Location = new System.Drawing.Point(207, 73);
			this.b_new.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.b_new.Name = "b_new";
			this.b_new.Size = new System.Drawing.Size(105, 30);
			this.b_new.TabIndex = 2;
			this.b_new.Text = "Nuovo stile";
			this.b_new.UseVisualStyleBackColor = true;
			//
			// rb_stile
			//
			this.rb_stile.AutoSize = true;
			this.rb_stile.Location = new System.Drawing.Point(16, 16);
			this.rb_stile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.rb_stile.Name = "rb_stile";
			this.rb_stile.Size = new System.Drawing.Size(83, 21);
			this.rb_stile.TabIndex = 0;
			this.rb_stile.TabStop = true;
			this.rb_stile.Text = "Usa stile";
			this.rb_stile.UseVisualStyleBackColor = true;
			//
			// rb_dis
			//
			this.rb_dis.AutoSize = true;
			this.rb_dis.Location = new System.Drawing.Point(231, 16);
			this.rb_dis.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.rb_dis.Name = "rb_dis";
			this.rb_dis.Size = new System.Drawing.Size(101, 21);
			this.rb_dis.TabIndex = 1;
			this.rb_dis.TabStop = true;
			this.rb_dis.Text = "Da disegno";
			this.rb_dis.UseVisualStyleBackColor = true;
			//
			// gb_stile
			//
			this.gb_stile.Controls.Add(this.cb_stili);
			this.gb_stile.Controls.Add(this.b_edit);
			this.gb_stile.Controls.Add(this.b_new);
			this.gb_stile.Location = new System.Drawing.Point(16, 62);
			this.gb_stile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gb_stile.Name = "gb_stile";
			this.gb_stile.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.gb_stile.Size = new System.Drawing.Size(320, 125);
			this.gb_stile.TabIndex = 2;
			this.gb_stile.TabStop = false;
			this.gb_stile.Text = "Stile di definizione";
			//
			// FormGlobalDefinition
			//
			this.AcceptButton = this.b_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(357, 249);
			this.Controls.Add(this.gb_stile);
			this.Controls.Add(this.rb_dis);
			this.Controls.Add(this.rb_stile);
			this.Controls.Add(this.b_cancel);
			this.Controls.Add(this.b_ok);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGlobalDefinition";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Definizione Globale Oggetti 3D";
			this.gb_stile.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion

        private System.Windows.Forms.ComboBox cb_stili;
        private System.Windows.Forms.Button b_edit;
        private System.Windows.Forms.Button b_ok;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Button b_new;
        private System.Windows.Forms.RadioButton rb_stile;
        private System.Windows.Forms.RadioButton rb_dis;
        private System.Windows.Forms.GroupBox gb_stile;
    }
}
