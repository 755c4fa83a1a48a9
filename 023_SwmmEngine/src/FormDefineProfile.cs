/*
 * Builds a profile, an ordered list of link names, either by asking MainPtr for a path between a
 * source and a target node or by appending map-selected links one by one, each starting where the
 * previous one ends. Source and target names come from the node selected on the map. OK passes the
 * list and a name to MainPtr.SaveNewProfile. The source, target and link buttons do nothing while
 * MainPtr is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SwmmEngine;
using System.ComponentModel;
using System.Drawing;

namespace SwmmEngine
{
    public class FormDefineProfile: Form
	{
		public FormDefineProfile()
		{
            InitializeComponent();

            buttonSource.Click += buttonSource_Click;
            buttonTarget.Click += buttonTarget_Click;
            buttonLinkUp.Click += buttonLinkUp_Click;
            buttonPath.Click += buttonPath_Click;
            buttonOK.Click += buttonOK_Click;
		}

        private void InitializeComponent()
        {
            buttonSource = new Button();
            buttonOK = new Button();
            textBoxTarget = new TextBox();
            buttonPath = new Button();
            labelSource = new Label();
            listBoxProfiles = new ListBox();
            textBoxName = new TextBox();
            SuspendLayout();
            textBoxSource = new TextBox();
            buttonLinkUp = new Button();
            buttonTarget = new Button();
            labelTarget = new Label();

            labelSource.AutoSize = true;
            labelSource.Location = new Point(12, 15);
            labelSource.Name = "labelSource";
            labelSource.Size = new Size(46, 15);
            labelSource.TabIndex = 9;
            labelSource.Text = "Source";

            textBoxSource.Location = new Point(85, 12);
            textBoxSource.Name = "textBoxSource";
            textBoxSource.Size = new Size(200, 23);
            textBoxSource.TabIndex = 0;

            buttonSource.Location = new Point(291, 10);
            buttonSource.Name = "buttonSource";
            buttonSource.Size = new Size(81, 27);
            buttonSource.TabIndex = 1;
            buttonSource.Text = "Select";
            buttonSource.UseVisualStyleBackColor = true;

            labelTarget.AutoSize = true;
            labelTarget.Location = new Point(12, 44);
            labelTarget.Name = "labelTarget";
            labelTarget.Size = new Size(40, 15);
            labelTarget.TabIndex = 10;
            labelTarget.Text = "Target";

            textBoxTarget.Location = new Point(85, 41);
            textBoxTarget.Name = "textBoxTarget";
            textBoxTarget.Size = new Size(200, 23);
            textBoxTarget.TabIndex = 2;

            buttonTarget.Location = new Point(291, 39);
            buttonTarget.Name = "buttonTarget";
            buttonTarget.Size = new Size(81, 27);
            buttonTarget.TabIndex = 3;
            buttonTarget.Text = "Select";
            buttonTarget.UseVisualStyleBackColor = true;

            buttonPath.Location = new Point(12, 70);
            buttonPath.Name = "buttonPath";
            buttonPath.Size = new Size(110, 27);
            buttonPath.TabIndex = 4;
            buttonPath.Text = "Find Path";
            buttonPath.UseVisualStyleBackColor = true;

            buttonLinkUp.Location = new Point(128, 70);
            buttonLinkUp.Name = "buttonLinkUp";
            buttonLinkUp.Size = new Size(110, 27);
            buttonLinkUp.TabIndex = 5;
            buttonLinkUp.Text = "Add Link";
            buttonLinkUp.UseVisualStyleBackColor = true;

            listBoxProfiles.FormattingEnabled = true;
            listBoxProfiles.Location = new Point(12, 103);
            listBoxProfiles.Name = "listBoxProfiles";
            listBoxProfiles.Size = new Size(360, 184);
            listBoxProfiles.TabIndex = 6;

            textBoxName.Location = new Point(12, 293);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(270, 23);
            textBoxName.TabIndex = 7;

            buttonOK.Location = new Point(291, 291);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(81, 27);
            buttonOK.TabIndex = 8;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;

			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 330);
            Controls.Add(textBoxName);
            Controls.Add(buttonLinkUp);
            Controls.Add(buttonTarget);
            Controls.Add(buttonSource);
            Controls.Add(textBoxTarget);
            Controls.Add(labelTarget);
            Controls.Add(textBoxSource);
            Controls.Add(labelSource);
            Controls.Add(listBoxProfiles);
            Controls.Add(buttonOK);
            Controls.Add(buttonPath);
            MaximizeBox = false;
            MinimizeBox = false;
			Name = "FormDefineProfile";
            ShowIcon = false;
            ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Define Profiles";

			ResumeLayout(false);
            PerformLayout();
        }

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

		IContainer components;
		Button buttonSource;
		ListBox listBoxProfiles;
		Button buttonPath;
		Button buttonOK;
		Label labelSource;
		TextBox textBoxSource;
		Button buttonTarget;
		Label labelTarget;
		TextBox textBoxTarget;
		Button buttonLinkUp;
		TextBox textBoxName;
		/// <summary>
		/// An empty list or a blank name stops the save. On success the dialog stays open and is
		/// only repainted.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (listBoxProfiles.Items.Count == 0)
			{
                MessageBox.Show("Please add links to the profile first.", "Define Profiles");
                return;
            }
            if (textBoxName.Text == "")
            {
                MessageBox.Show("Please enter the profile name.", "Warning");
                return;
            }
			// Every item is a string because both the path and the link buttons add names, so the
			// cast holds.
			List<string> lst = new List<string>();
			foreach (object ob in listBoxProfiles.Items)
			{
				string x1 = (string)ob;
				lst.Add(x1);
			}
            // A return value of 0 is treated as a duplicate name and nothing else is done.
            if (MainPtr.SaveNewProfile(textBoxName.Text, lst) == 0)
            {
                MessageBox.Show("The profile name already exists.", "Define Profiles");
                return;
            }
            Refresh();
        }

        private void buttonSource_Click(object sender, EventArgs e)
		{
			if (MainPtr != null)
			{
				SwmmNode node = MainPtr.GetSelectedMapNode();
				if (node != null)
                    textBoxSource.Text = node.Name;
			}
		}
        private void buttonTarget_Click(object sender, EventArgs e)
        {
            if (MainPtr != null)
            {
                SwmmNode node = MainPtr.GetSelectedMapNode();
                if (node != null)
                    textBoxTarget.Text = node.Name;
            }
        }
		private void buttonLinkUp_Click(object sender, EventArgs e)
		{
            if (MainPtr != null)
            {
                SwmmLink lk = MainPtr.GetSelectedMapLink();
                if (lk == null) return;
                // The first link is accepted without any connection check.
                if (listBoxProfiles.Items.Count == 0)
                {
                    listBoxProfiles.Items.Add(lk.Name);
                    return;
                }
                // The chain check compares the last listed link's outlet with the new link's
                // inlet. For example, if the last link ends at J2, a selected link whose NodeIN is
                // J2 is appended, and any other link is rejected.
                string linkID = listBoxProfiles.Items[listBoxProfiles.Items.Count - 1].ToString();
                SwmmLink lk1 = MainPtr.GetLinkByName(linkID);
                if (lk1 == null)
                    return;
                if (lk1.NodeOUT == lk.NodeIN)
                    listBoxProfiles.Items.Add(lk.Name);
                else
                    MessageBox.Show("The selected link is not connected to the last link of the profile.", "Warning");
            }
        }
        private void buttonPath_Click(object sender, EventArgs e)
        {
            // The list is cleared before validation, so an empty source or target leaves an empty
            // list.
            listBoxProfiles.Items.Clear();
            if (textBoxSource.Text == "" || textBoxTarget.Text == "")
                return;
            List<string> path = MainPtr.GetProfilePath(textBoxSource.Text, textBoxTarget.Text);
            // A null path also clears the suggested name, so OK then asks for one.
            if (path != null)
            {
                path.ForEach(AddProfileItem);
                textBoxName.Text = "Profile " + textBoxSource.Text + " - " + textBoxTarget.Text;
            }
            else
            {
                textBoxName.Text = "";
            }
        }
        private void AddProfileItem(string item)
        {
            listBoxProfiles.Items.Add(item);
        }

        /// <summary>
        /// Set by the caller before showing the dialog, because the form reads map selections and
        /// profiles through it.
        /// </summary>
        public MainForm MainPtr { get; set; }
    }
}
