/*
 * Builds a chart of measured points and a power-law curve fitted to them, and lets the user
 * restyle it from the toolbar. A caller first passes the points to caricaLista, which fills spList
 * and logList and runs CalcolaRegressione to set coeffA, espB and fitList. It then calls
 * CreateGraph, which adds the measured curve at index 0 and the fitted curve at index 1. Every
 * toolbar handler reaches the curves by those two indexes, so a handler used before CreateGraph
 * fails on the empty curve list. The handler bound to each button or menu item is set in
 * InitializeComponent, and several buttons change something other than what their names suggest.
 */
using Quatania.CDTranslatorMgd;
using Idraulica;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace VerificheMotoUniforme
{
    public partial class FormScalaPortate : Form
    {
        /// <summary>
        /// Translator; every visible text and the combo items pass through its TrMsg.
        /// </summary>
        private IDizionarioMgd dizionario;
        /// <summary>
        /// Measured points in the order caricaLista received them, drawn as curve 0.
        /// </summary>
        private PointPairList spList;
        /// <summary>
        /// Fitted curve: the origin followed by one point per measured X, drawn as curve 1.
        /// </summary>
        private PointPairList fitList;
        /// <summary>
        /// Log-space copy of the points with the axes swapped: X holds log10 of the measured Y and
        /// Y holds log10 of the measured X.
        /// </summary>
        private PointPairList logList;
        /// <summary>
        /// Coefficient A of the fit Y = A·X^B, set by CalcolaRegressione.
        /// </summary>
        private double coeffA;
        private double espB;
        /// <summary>
        /// Replacing the list here does not rebuild logList or the fit; those come only from
        /// caricaLista.
        /// </summary>
        public PointPairList SpList
        {
            get
            {
                return spList;
            }
            set
            {
                spList = value;
            }
        }
        /// <summary>
        /// The dictionary must exist before the combo items and the translated texts are built, and
        /// InitializeComponent must run before the combo is filled.
        /// </summary>
        public FormScalaPortate()
        {
            dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("");
            spList = new PointPairList();
            fitList = new PointPairList();
            logList = new PointPairList();
            InitializeComponent();
            // Ten entries, one for each case 0 to 9 in toolStripComboBoxSez_SelectedIndexChanged;
            // adding items does not change the selection, so the handler does not run here.
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            toolStripComboBoxSez.Items.Add(dizionario.TrMsg(""));
            TraduciTesti();
        }
        /// <summary>
        /// Each text set in the designer is used as the lookup key and replaced by its translation,
        /// so calling this a second time would translate already translated text.
        /// </summary>
        private void TraduciTesti()
        {
            toolStripButtonSetYAxis.Text = dizionario.TrMsg(toolStripButtonSetYAxis.Text);
            toolStripButtonSetSecAxis.Text = dizionario.TrMsg(toolStripButtonSetSecAxis.Text);
            toolStrip1.Text = dizionario.TrMsg(toolStrip1.Text);
            toolStripMenuItemVisualizza.Text = dizionario.TrMsg(toolStripMenuItemVisualizza.Text);
            toolStripMenuItemAssiScaleAutomatica.Text = dizionario.TrMsg(toolStripMenuItemAssiScaleAutomatica.Text);
            toolStripMenuItemAssiScaleLogentirmica.Text = dizionario.TrMsg(toolStripMenuItemAssiScaleLogentirmica.Text);
            toolStripMenuItemCoordDisegno.Text = dizionario.TrMsg(toolStripMenuItemCoordDisegno.Text);
            toolStripMenuItemCoordDisegnoSEZBase.Text = dizionario.TrMsg(toolStripMenuItemCoordDisegnoSEZBase.Text);
            toolStripMenuItemAscisseCrescenti.Text = dizionario.TrMsg(toolStripMenuItemAscisseCrescenti.Text);
            toolStripMenuItemAssiScalatura1a1.Text = dizionario.TrMsg(toolStripMenuItemAssiScalatura1a1.Text);
            toolStripMenuItemImpostaScala.Text = dizionario.TrMsg(toolStripMenuItemImpostaScala.Text);
            toolStripButtonSetXAxis.Text = dizionario.TrMsg(toolStripButtonSetXAxis.Text);
            toolStripMenuItemGriglieVertRight.Text = dizionario.TrMsg(toolStripMenuItemGriglieVertRight.Text);
            toolStripButtonRimpicciolisci3.Text = dizionario.TrMsg(toolStripButtonRimpicciolisci3.Text);
            toolStripLabelSez.Text = dizionario.TrMsg(toolStripLabelSez.Text);
            toolStripDropDownButton1.Text = dizionario.TrMsg(toolStripDropDownButton1.Text);
            toolStripButtonIngrandisci3.Text = dizionario.TrMsg(toolStripButtonIngrandisci3.Text);
            toolStripButtonSaveGraph.Text = dizionario.TrMsg(toolStripButtonSaveGraph.Text);
            toolStripButtonPrint.Text = dizionario.TrMsg(toolStripButtonPrint.Text);
            toolStripMenuItemVisGriglieOrrizontali.Text = dizionario.TrMsg(toolStripMenuItemVisGriglieOrrizontali.Text);
        }
        /// <summary>
        /// Must follow caricaLista, because the fitted curve's legend shows coeffA and espB as they
        /// stand when the curve is added. Each call adds two more curves to the pane.
        /// </summary>
        public void CreateGraph(string nomesez)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            graphPane.Title.Text = dizionario.TrMsg("") + nomesez;
            graphPane.XAxis.Title.Text = "";
            graphPane.YAxis.Title.Text = "";
            graphPane.Legend.IsVisible = true;
            // Added first, so it is CurveList[0], the curve that the symbol, fill, line colour and
            // visibility handlers change.
            graphPane.AddCurve(dizionario.TrMsg(""), spList, Color.Red, SymbolType.Circle);
            graphPane.AddCurve(dizionario.TrMsg("") + "" + coeffA.ToString("") + "" + espB.ToString(""), fitList, Color.Blue, SymbolType.None);
            // Set only after both curves exist, because the change fires the combo handler, which
            // reads CurveList[0]. It replaces the Circle symbol just given with Plus.
            toolStripComboBoxSez.SelectedIndex = 1;
            zedGraphControl1.Invalidate();
        }
        /// <summary>
        /// Appends to the existing lists rather than replacing them, so a second call adds its
        /// points to the earlier ones and appends a second fitted series to fitList.
        /// </summary>
        public void caricaLista(List<sp_coords> spc)
        {
            PointPair pointPair;
            for (int index = 0; index < spc.Count; ++index)
            {
                pointPair = new PointPair();
                pointPair.X = spc[index].X;
                pointPair.Y = spc[index].Y;
                spList.Add(pointPair);
                // A zero X or Y gives -Infinity and a negative one gives NaN, and either value
                // carries into the regression sums.
                logList.Add(Math.Log10(pointPair.Y), Math.Log10(pointPair.X));
            }
            CalcolaRegressione();
        }
        /// <summary>
        /// Least-squares line in log space, log Y = log A + B·log X, turned back into Y = A·X^B.
        /// Because logList holds its axes swapped, logList.Y plays the role of log X here. Example:
        /// points (1,2) and (10,20) give logList (0.301,0) and (1.301,1); means are 0.801 and 0.5;
        /// covariance and variance are both 0.25, so B = 1 and A = 10^(0.801−0.5) = 2, giving Y =
        /// 2X.
        /// </summary>
        private void CalcolaRegressione()
        {
            double sommaY = 0.0;
            double sommaX = 0.0;
            double covarianza = 0.0;
            for (int index = 0; index < logList.Count; ++index)
            {
                sommaY = sommaY + logList[index].Y;
                sommaX = sommaX + logList[index].X;
            }
            // An empty list gives 0/0, so both means are NaN and so are A and B.
            double mediaY = sommaY / logList.Count;
            double mediaX = sommaX / logList.Count;
            for (int index = 0; index < logList.Count; ++index)
            {
                // Each term is divided by Count, as is each variance term below, so Count cancels
                // in the ratio covarianza/varianza.
                covarianza += (logList[index].X - mediaX) * (logList[index].Y - mediaY) / logList.Count;
            }
            double varianza = 0.0;
            for (int index = 0; index < logList.Count; ++index)
            {
                varianza += (logList[index].Y - mediaY) * (logList[index].Y - mediaY) / logList.Count;
            }
            // If all measured X are equal the variance is zero and the division yields an infinite
            // or NaN exponent.
            espB = covarianza / varianza;
            // Intercept of the log-space line, mean(log Y) − B·mean(log X), raised back to base
            // 10.
            coeffA = Math.Pow(10.0, mediaX - covarianza / varianza * mediaY);
            // The fitted line starts at the origin, which matches A·0^B = 0 when B is positive.
            fitList.Add(0.0, 0.0);
            for (int index = 0; index < spList.Count; ++index)
            {
                // Fitted points follow spList order, so the line joins them in the order the
                // caller supplied.
                double y = coeffA * Math.Pow(spList[index].X, espB);
                fitList.Add(spList[index].X, y);
            }
        }
        /// <summary>
        /// Maps the selected index to one of ten symbol shapes for curve 0; an index outside 0–9,
        /// such as −1 when nothing is selected, leaves the symbol as it is.
        /// </summary>
        private void toolStripComboBoxSez_SelectedIndexChanged(object sender, EventArgs e)
        {
            LineItem curve = (LineItem)zedGraphControl1.GraphPane.CurveList[0];
            switch (toolStripComboBoxSez.SelectedIndex)
            {
                case 0:
                    curve.Symbol.Type = SymbolType.XCross;
                    break;
                case 1:
                    curve.Symbol.Type = SymbolType.Plus;
                    break;
                case 2:
                    curve.Symbol.Type = SymbolType.Diamond;
                    break;
                case 3:
                    curve.Symbol.Type = SymbolType.Triangle;
                    break;
                case 4:
                    curve.Symbol.Type = SymbolType.TriangleDown;
                    break;
                case 5:
                    curve.Symbol.Type = SymbolType.Square;
                    break;
                case 6:
                    curve.Symbol.Type = SymbolType.Circle;
                    break;
                case 7:
                    curve.Symbol.Type = SymbolType.HDash;
                    break;
                case 8:
                    curve.Symbol.Type = SymbolType.VDash;
                    break;
                case 9:
                    curve.Symbol.Type = SymbolType.Star;
                    break;
            }
            // Invalidate marks the control for repaint, and Refresh redraws it at once instead of
            // waiting for the message queue. Every handler below ends this way.
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Closing the dialog without choosing leaves the colour as it was. This button sets the
        /// fill of the point symbols on curve 0.
        /// </summary>
        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            // A new dialog is made each time, so it opens on its default colour rather than on the
            // last one chosen.
            colorDialog1 = new ColorDialog();
            if (colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            Color color = colorDialog1.Color;
            ((LineItem)zedGraphControl1.GraphPane.CurveList[0]).Symbol.Fill = new Fill(color);
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Despite its name, sets the line colour of curve 0 from a colour dialog; cancelling
        /// changes nothing.
        /// </summary>
        private void toolStripButtonSaveGraph_Click(object sender, EventArgs e)
        {
            colorDialog1 = new ColorDialog();
            if (colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            Color color = colorDialog1.Color;
            ((LineItem)zedGraphControl1.GraphPane.CurveList[0]).Line.Color = color;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Enlarges the symbols of curve 0 by 0.5 per click.
        /// </summary>
        private void toolStripButtonSetXAxis_Click(object sender, EventArgs e)
        {
            LineItem curve = (LineItem)zedGraphControl1.GraphPane.CurveList[0];
            curve.Symbol.Size = curve.Symbol.Size + 0.5f;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Shrinks the symbols of curve 0 by 0.5 per click; no lower limit is applied here.
        /// </summary>
        private void toolStripButtonSetYAxis_Click(object sender, EventArgs e)
        {
            LineItem curve = (LineItem)zedGraphControl1.GraphPane.CurveList[0];
            curve.Symbol.Size = curve.Symbol.Size - 0.5f;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Bound to two buttons. It widens curve 0 by 1 and curve 1 by 0.5, while
        /// toolStripButtonIngrandisci3_Click narrows each by 0.5. Example: curve 0 at width 1 goes
        /// to 2 after one widen and needs two narrows to get back to 1.
        /// </summary>
        private void toolStripButtonSetSecAxis_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            LineItem curve1 = (LineItem)graphPane.CurveList[0];
            curve1.Line.Width = curve1.Line.Width + 1f;
            LineItem curve2 = (LineItem)graphPane.CurveList[1];
            curve2.Line.Width = curve2.Line.Width + 0.5f;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Bound to the Rimpicciolisci3 button; the Ingrandisci3 button itself runs
        /// toolStripButtonSetSecAxis_Click.
        /// </summary>
        private void toolStripButtonIngrandisci3_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            LineItem curve1 = (LineItem)graphPane.CurveList[0];
            curve1.Line.Width = curve1.Line.Width - 0.5f;
            LineItem curve2 = (LineItem)graphPane.CurveList[1];
            curve2.Line.Width = curve2.Line.Width - 0.5f;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Toggles the X axis major grid. The item does not check itself on click, so the handler
        /// flips Checked to match; it starts unchecked, so the first click shows the grid.
        /// </summary>
        private void toolStripMenuItemVisualizza_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            if (toolStripMenuItemVisualizza.Checked)
            {
                graphPane.XAxis.MajorGrid.IsVisible = false;
                toolStripMenuItemVisualizza.Checked = false;
            }
            else
            {
                graphPane.XAxis.MajorGrid.IsVisible = true;
                toolStripMenuItemVisualizza.Checked = true;
            }
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Same toggle pattern, applied to the X axis minor grid.
        /// </summary>
        private void toolStripMenuItemGriglieVertRight_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            if (toolStripMenuItemGriglieVertRight.Checked)
            {
                graphPane.XAxis.MinorGrid.IsVisible = false;
                toolStripMenuItemGriglieVertRight.Checked = false;
            }
            else
            {
                graphPane.XAxis.MinorGrid.IsVisible = true;
                toolStripMenuItemGriglieVertRight.Checked = true;
            }
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Same toggle pattern, applied to the Y axis major grid rather than to scaling.
        /// </summary>
        private void toolStripMenuItemAssiScaleAutomatica_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            if (toolStripMenuItemAssiScaleAutomatica.Checked)
            {
                graphPane.YAxis.MajorGrid.IsVisible = false;
                toolStripMenuItemAssiScaleAutomatica.Checked = false;
            }
            else
            {
                graphPane.YAxis.MajorGrid.IsVisible = true;
                toolStripMenuItemAssiScaleAutomatica.Checked = true;
            }
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Same toggle pattern, applied to the Y axis minor grid.
        /// </summary>
        private void toolStripMenuItemAssiScaleLogentirmica_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            if (toolStripMenuItemAssiScaleLogentirmica.Checked)
            {
                graphPane.YAxis.MinorGrid.IsVisible = false;
                toolStripMenuItemAssiScaleLogentirmica.Checked = false;
            }
            else
            {
                graphPane.YAxis.MinorGrid.IsVisible = true;
                toolStripMenuItemAssiScaleLogentirmica.Checked = true;
            }
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Colours the pane background outside the plot area; cancelling the dialog changes
        /// nothing.
        /// </summary>
        private void toolStripMenuItemCoordDisegno_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            colorDialog1 = new ColorDialog();
            if (colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            Color color = colorDialog1.Color;
            graphPane.Fill.Color = color;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Colours the plot area inside the axes with a solid fill.
        /// </summary>
        private void toolStripMenuItemCoordDisegnoSEZBase_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            colorDialog1 = new ColorDialog();
            if (colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            Color color = colorDialog1.Color;
            graphPane.Chart.Fill = new Fill(color);
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Applies one chosen colour to the chart border and to the major tics and scale labels of
        /// both axes.
        /// </summary>
        private void toolStripMenuItemAscisseCrescenti_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            colorDialog1 = new ColorDialog();
            if (colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            Color color = colorDialog1.Color;
            graphPane.Chart.Border.Color = color;
            graphPane.XAxis.MajorTic.Color = color;
            graphPane.XAxis.Scale.FontSpec.FontColor = color;
            graphPane.YAxis.MajorTic.Color = color;
            graphPane.YAxis.Scale.FontSpec.FontColor = color;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// The dialog opens with the title's bold, italic and underline together, and the styles
        /// chosen replace them, so a dialog choice can add or remove each one. The chosen font goes
        /// to both axis titles.
        /// </summary>
        private void toolStripMenuItemAssiScalatura1a1_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            // A new dialog is made each time, so it starts from the X axis title font set below
            // rather than from the previous choice.
            fontDialog1 = new FontDialog();
            FontSpec fontSpec = graphPane.XAxis.Title.FontSpec;
            FontStyle style = FontStyle.Regular;
            if (fontSpec.IsBold)
                style |= FontStyle.Bold;
            if (fontSpec.IsItalic)
                style |= FontStyle.Italic;
            if (fontSpec.IsUnderline)
                style |= FontStyle.Underline;
            fontDialog1.Font = new Font(fontSpec.Family, fontSpec.Size, style);
            fontDialog1.ShowColor = true;
            fontDialog1.ShowEffects = true;
            if (fontDialog1.ShowDialog() != DialogResult.OK)
                return;
            FontSpec fontX = graphPane.XAxis.Title.FontSpec;
            FontSpec fontY = graphPane.YAxis.Title.FontSpec;
            fontX.Family = fontDialog1.Font.FontFamily.Name;
            fontX.Size = fontDialog1.Font.Size;
            fontX.FontColor = fontDialog1.Color;
            fontY.Family = fontDialog1.Font.FontFamily.Name;
            fontY.Size = fontDialog1.Font.Size;
            fontY.FontColor = fontDialog1.Color;
            fontX.IsBold = fontDialog1.Font.Bold;
            fontY.IsBold = fontDialog1.Font.Bold;
            fontX.IsItalic = fontDialog1.Font.Italic;
            fontY.IsItalic = fontDialog1.Font.Italic;
            fontX.IsUnderline = fontDialog1.Font.Underline;
            fontY.IsUnderline = fontDialog1.Font.Underline;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Same pattern as the axis title handler, but the dialog starts from the graph title font
        /// and the chosen font and colour go to the graph title only.
        /// </summary>
        private void toolStripMenuItemVisGriglieOrrizontali_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            fontDialog1 = new FontDialog();
            FontSpec fontSpec = graphPane.Title.FontSpec;
            FontStyle style = FontStyle.Regular;
            if (fontSpec.IsBold)
                style |= FontStyle.Bold;
            if (fontSpec.IsItalic)
                style |= FontStyle.Italic;
            if (fontSpec.IsUnderline)
                style |= FontStyle.Underline;
            fontDialog1.Font = new Font(fontSpec.Family, fontSpec.Size, style);
            fontDialog1.ShowColor = true;
            fontDialog1.ShowEffects = true;
            if (fontDialog1.ShowDialog() != DialogResult.OK)
                return;
            FontSpec fontTitolo = graphPane.Title.FontSpec;
            fontTitolo.Family = fontDialog1.Font.FontFamily.Name;
            fontTitolo.Size = fontDialog1.Font.Size;
            fontTitolo.FontColor = fontDialog1.Color;
            fontTitolo.IsBold = fontDialog1.Font.Bold;
            fontTitolo.IsItalic = fontDialog1.Font.Italic;
            fontTitolo.IsUnderline = fontDialog1.Font.Underline;
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Opens the scale dialog filled with the current X and Y limits and applies its result on
        /// OK.
        /// </summary>
        private void toolStripMenuItemImpostaScala_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            FormSetAssiScalaPortate f = new FormSetAssiScalaPortate();
            f.setXmin(graphPane.XAxis.Scale.Min);
            f.setXmaj(graphPane.XAxis.Scale.Max);
            f.setYmaj(graphPane.YAxis.Scale.Max);
            f.setYmin(graphPane.YAxis.Scale.Min);
            DialogResult result = f.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Autoscale 0 applies the four limits typed in the dialog.
                if (f.Autoscale == 0)
                {
                    graphPane.XAxis.Scale.Min = f.Xmin;
                    graphPane.XAxis.Scale.Max = f.Xmaj;
                    graphPane.YAxis.Scale.Max = f.Ymaj;
                    graphPane.YAxis.Scale.Min = f.Ymin;
                }
                // Autoscale 1 hands all four limits back to ZedGraph's automatic scaling; any
                // other value leaves the axes unchanged.
                if (f.Autoscale == 1)
                {
                    graphPane.XAxis.Scale.MinAuto = true;
                    graphPane.XAxis.Scale.MaxAuto = true;
                    graphPane.YAxis.Scale.MinAuto = true;
                    graphPane.YAxis.Scale.MaxAuto = true;
                }
            }
            // Runs even when the dialog is cancelled, which only repaints the chart.
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// The item checks itself on click, so Checked already holds the new state here. This one
        /// shows or hides curve 0, the measured points, together with its legend entry.
        /// </summary>
        private void toolStripMenuItemVisLinee_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            if (toolStripMenuItemVisLinee.Checked)
            {
                graphPane.CurveList[0].IsVisible = true;
                graphPane.CurveList[0].Label.IsVisible = true;
            }
            else
            {
                graphPane.CurveList[0].IsVisible = false;
                graphPane.CurveList[0].Label.IsVisible = false;
            }
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
        /// <summary>
        /// Shows or hides curve 1, the fitted line, and its legend entry, following the same
        /// self-checking pattern.
        /// </summary>
        private void toolStripMenuItemVisPunti_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl1.GraphPane;
            if (toolStripMenuItemVisPunti.Checked)
            {
                graphPane.CurveList[1].IsVisible = true;
                graphPane.CurveList[1].Label.IsVisible = true;
            }
            else
            {
                graphPane.CurveList[1].IsVisible = false;
                graphPane.CurveList[1].Label.IsVisible = false;
            }
            zedGraphControl1.Invalidate();
            zedGraphControl1.Refresh();
        }
    }
}
