/*
 * Shows a fixed-size dialog with a 4 by 9 grid of symbol images, the digits 0 to 9 followed by the
 * letters A to Z, and lets the user select one cell. The constructor fills the grid from embedded
 * resources. The `values` array holds the matching text for each cell at the same [row, column]
 * position. After the dialog closes, callers read the selected cell through TextSimbolo or
 * GetImageSimbolo, and setCellFromSimbolo can preselect a cell before the dialog is shown. The
 * static GetImageDaSimbolo turns a text into its image without creating a form.
 */
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.cdrilievo
{
    public partial class FormSimboli : Form
    {
        /// <summary>
        /// Translator dictionary for the "cdrilievo.dll" key. A field initializer runs before the
        /// constructor body, so the dictionary is ready when the caption and the cancel button text
        /// are translated; the OK button keeps its designer text.
        /// </summary>
        private IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");

        public FormSimboli()
        {
            InitializeComponent();
            Text = _diz1.TrMsg("Scegli simbolo");
            b_Annulla.Text = _diz1.TrMsg("Annulla");

            // The designer disables user-added rows, so the grid starts empty and these four rows
            // are the only ones. The grid indexer takes the column first, so dataGridView1[1, 0]
            // is column 1, row 0.
            dataGridView1.Rows.Add(4);

            // Each row of images must follow the same order as the matching row of `values`, or
            // the text returned for a cell will not match its picture.
            dataGridView1[0, 0].Value = Quatania.cdrilievo.Properties.Resources._0;
            dataGridView1[1, 0].Value = Quatania.cdrilievo.Properties.Resources._1;
            dataGridView1[2, 0].Value = Quatania.cdrilievo.Properties.Resources._2;
            dataGridView1[3, 0].Value = Quatania.cdrilievo.Properties.Resources._3;
            dataGridView1[4, 0].Value = Quatania.cdrilievo.Properties.Resources._4;
            dataGridView1[5, 0].Value = Quatania.cdrilievo.Properties.Resources._5;
            dataGridView1[6, 0].Value = Quatania.cdrilievo.Properties.Resources._6;
            dataGridView1[7, 0].Value = Quatania.cdrilievo.Properties.Resources._7;
            dataGridView1[8, 0].Value = Quatania.cdrilievo.Properties.Resources._8;

            dataGridView1[0, 1].Value = Quatania.cdrilievo.Properties.Resources._9;
            dataGridView1[1, 1].Value = Quatania.cdrilievo.Properties.Resources.A;
            dataGridView1[2, 1].Value = Quatania.cdrilievo.Properties.Resources.B;
            dataGridView1[3, 1].Value = Quatania.cdrilievo.Properties.Resources.C;
            dataGridView1[4, 1].Value = Quatania.cdrilievo.Properties.Resources.D;
            dataGridView1[5, 1].Value = Quatania.cdrilievo.Properties.Resources.E;
            dataGridView1[6, 1].Value = Quatania.cdrilievo.Properties.Resources.F;
            dataGridView1[7, 1].Value = Quatania.cdrilievo.Properties.Resources.G;
            dataGridView1[8, 1].Value = Quatania.cdrilievo.Properties.Resources.H;

            dataGridView1[0, 2].Value = Quatania.cdrilievo.Properties.Resources.I;
            dataGridView1[1, 2].Value = Quatania.cdrilievo.Properties.Resources.J;
            dataGridView1[2, 2].Value = Quatania.cdrilievo.Properties.Resources.K;
            dataGridView1[3, 2].Value = Quatania.cdrilievo.Properties.Resources.L;
            dataGridView1[4, 2].Value = Quatania.cdrilievo.Properties.Resources.M;
            dataGridView1[5, 2].Value = Quatania.cdrilievo.Properties.Resources.N;
            dataGridView1[6, 2].Value = Quatania.cdrilievo.Properties.Resources.O;
            dataGridView1[7, 2].Value = Quatania.cdrilievo.Properties.Resources.P;
            dataGridView1[8, 2].Value = Quatania.cdrilievo.Properties.Resources.Q;

            dataGridView1[0, 3].Value = Quatania.cdrilievo.Properties.Resources.R;
            dataGridView1[1, 3].Value = Quatania.cdrilievo.Properties.Resources.S;
            dataGridView1[2, 3].Value = Quatania.cdrilievo.Properties.Resources.T;
            dataGridView1[3, 3].Value = Quatania.cdrilievo.Properties.Resources.U;
            dataGridView1[4, 3].Value = Quatania.cdrilievo.Properties.Resources.V;
            dataGridView1[5, 3].Value = Quatania.cdrilievo.Properties.Resources.W;
            dataGridView1[6, 3].Value = Quatania.cdrilievo.Properties.Resources.X;
            dataGridView1[7, 3].Value = Quatania.cdrilievo.Properties.Resources.Y;
            dataGridView1[8, 3].Value = Quatania.cdrilievo.Properties.Resources.Z;
        }
        /// <summary>
        /// Reads the single selected cell; MultiSelect is off and the mode is CellSelect, so at
        /// most one cell is selected. The array index is [row, column], the reverse of the grid
        /// indexer, so the cell at row 1, column 2 gives values[1, 2] = "B". With no cell selected,
        /// SelectedCells[0] throws.
        /// </summary>
        public string TextSimbolo { get { return values[dataGridView1.SelectedCells[0].RowIndex, dataGridView1.SelectedCells[0].ColumnIndex]; } }
        /// <summary>
        /// Symbol text for each grid cell, 4 rows by 9 columns, indexed [row, column] in the same
        /// order as the images placed by the constructor.
        /// </summary>
        string[,] values =
            {
                {"0","1","2","3","4","5","6","7","8"},
                {"9","A","B","C","D","E","F","G","H"},
                {"I","J","K","L","M","N","O","P","Q"},
                {"R","S","T","U","V","W","X","Y","Z"}
            };
        /// <summary>
        /// Uses the same selected cell as TextSimbolo, so the image and the text always describe
        /// the same symbol. It throws in the same way when no cell is selected.
        /// </summary>
        public Image GetImageSimbolo()
        {
            int r, c;
            r = dataGridView1.SelectedCells[0].RowIndex;
            c = dataGridView1.SelectedCells[0].ColumnIndex;
            // Column first, then row, as the grid indexer requires.
            return (Image)dataGridView1[c, r].Value;
        }
        /// <summary>
        /// Scans all 36 entries of `values` and marks the grid cell whose text matches. The
        /// comparison is exact and case-sensitive, so "a" matches nothing. When there is no match,
        /// the selection is left as it was.
        /// </summary>
        public void setCellFromSimbolo(string simbolo)
        {
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 9; c++)
                {
                    if (values[r, c] == simbolo)
                        dataGridView1[c, r].Selected = true;

                }
            }
        }
        /// <summary>
        /// Static lookup, so it needs no dialog instance. It compares the text against each of the
        /// 36 symbols in turn and returns the same resource that the constructor places in that
        /// symbol's cell.
        /// </summary>
        public static Image GetImageDaSimbolo(string simbolo)
        {
            if (simbolo == "0")
                return Quatania.cdrilievo.Properties.Resources._0;
            if (simbolo == "1")
                return Quatania.cdrilievo.Properties.Resources._1;
            if (simbolo == "2")
                return Quatania.cdrilievo.Properties.Resources._2;
            if (simbolo == "3")
                return Quatania.cdrilievo.Properties.Resources._3;
            if (simbolo == "4")
                return Quatania.cdrilievo.Properties.Resources._4;
            if (simbolo == "5")
                return Quatania.cdrilievo.Properties.Resources._5;
            if (simbolo == "6")
                return Quatania.cdrilievo.Properties.Resources._6;
            if (simbolo == "7")
                return Quatania.cdrilievo.Properties.Resources._7;
            if (simbolo == "8")
                return Quatania.cdrilievo.Properties.Resources._8;
            if (simbolo == "9")
                return Quatania.cdrilievo.Properties.Resources._9;
            if (simbolo == "A")
                return Quatania.cdrilievo.Properties.Resources.A;
            if (simbolo == "B")
                return Quatania.cdrilievo.Properties.Resources.B;
            if (simbolo == "C")
                return Quatania.cdrilievo.Properties.Resources.C;
            if (simbolo == "D")
                return Quatania.cdrilievo.Properties.Resources.D;
            if (simbolo == "E")
                return Quatania.cdrilievo.Properties.Resources.E;
            if (simbolo == "F")
                return Quatania.cdrilievo.Properties.Resources.F;
            if (simbolo == "G")
                return Quatania.cdrilievo.Properties.Resources.G;
            if (simbolo == "H")
                return Quatania.cdrilievo.Properties.Resources.H;
            if (simbolo == "I")
                return Quatania.cdrilievo.Properties.Resources.I;
            if (simbolo == "J")
                return Quatania.cdrilievo.Properties.Resources.J;
            if (simbolo == "K")
                return Quatania.cdrilievo.Properties.Resources.K;
            if (simbolo == "L")
                return Quatania.cdrilievo.Properties.Resources.L;
            if (simbolo == "M")
                return Quatania.cdrilievo.Properties.Resources.M;
            if (simbolo == "N")
                return Quatania.cdrilievo.Properties.Resources.N;
            if (simbolo == "O")
                return Quatania.cdrilievo.Properties.Resources.O;
            if (simbolo == "P")
                return Quatania.cdrilievo.Properties.Resources.P;
            if (simbolo == "Q")
                return Quatania.cdrilievo.Properties.Resources.Q;
            if (simbolo == "R")
                return Quatania.cdrilievo.Properties.Resources.R;
            if (simbolo == "S")
                return Quatania.cdrilievo.Properties.Resources.S;
            if (simbolo == "T")
                return Quatania.cdrilievo.Properties.Resources.T;
            if (simbolo == "U")
                return Quatania.cdrilievo.Properties.Resources.U;
            if (simbolo == "V")
                return Quatania.cdrilievo.Properties.Resources.V;
            if (simbolo == "W")
                return Quatania.cdrilievo.Properties.Resources.W;
            if (simbolo == "X")
                return Quatania.cdrilievo.Properties.Resources.X;
            if (simbolo == "Y")
                return Quatania.cdrilievo.Properties.Resources.Y;
            if (simbolo == "Z")
                return Quatania.cdrilievo.Properties.Resources.Z;
            // Any other input, including null, a lowercase letter or a longer string, reaches this
            // line and gets the image for "1"; for example, "b" returns the "1" picture.
            return Quatania.cdrilievo.Properties.Resources._1;
        }
    }
}
