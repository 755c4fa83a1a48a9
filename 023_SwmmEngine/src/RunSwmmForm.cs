using System;
using System.Windows.Forms;

namespace SwmmEngine
{
    /// <summary>Runs a SWMM simulation of an .inp (report and output beside it) and tells how it went.</summary>
    public class RunSwmmForm : Form
    {
        private readonly string inp;
        private readonly Label status = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public string Errors { get; private set; } = "";

        public RunSwmmForm(string inp, double periods, bool fromCD)
        {
            this.inp = inp;
            Text = "SWMM";
            ClientSize = new System.Drawing.Size(320, 80);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(status);
            Shown += (s, e) => Run();
        }

        private void Run()
        {
            string stem = inp.Substring(0, inp.Length - 4);
            int code = SwmmManager.swmm_run(inp, stem + ".rpt", stem + ".out");
            Errors = code == 0 ? "No errors" : "Error " + code;
            status.Text = Errors;
            DialogResult = code == 0 ? DialogResult.OK : DialogResult.Abort;
        }
    }

    /// <summary>The results of a node, link or subcatchment as a table: time and each result value.</summary>
    public class FormTable : Form
    {
        public FormTable(SwmmNode node, SwmmLink link, SwmmSubc subc, CHART_TYPE type)
        {
            Text = node?.Name ?? link?.Name ?? subc?.Name;
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            grid.DataSource = (object)node?.Results ?? (object)link?.Results ?? subc?.Results;
            Controls.Add(grid);
            ClientSize = new System.Drawing.Size(500, 400);
        }
    }
}
