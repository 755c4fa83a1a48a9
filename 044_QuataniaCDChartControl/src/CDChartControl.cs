using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quatania.CDChartControl
{
    /// <summary>
    /// A chart of values along the stations of an alignment: each series a line over the stations
    /// from IniProg to EndProg (the series' own range when EndProg is not past IniProg), a grid, the
    /// title, the legend and the current station as a vertical line.
    /// </summary>
    public class CDChartControl : UserControl
    {
        /// <summary>A line of the chart.</summary>
        public class Serie
        {
            public string Nome;
            public Color Colore;
            public double[] Prog, Valori;
        }

        public List<Serie> Series { get; } = new List<Serie>();

        public Color ChartColor { get; set; } = SystemColors.ButtonFace;
        public Font ChartFont { get; set; } = new Font("Verdana", 6F);
        /// <summary>Vertical zoom: the values' range is divided by it.</summary>
        public double ChartScale { get; set; } = 1;
        public double CurrentProg { get; set; }
        public Color CurrentProgColor { get; set; } = Color.Red;
        public double IniProg { get; set; }
        public double EndProg { get; set; }
        public Color GridColor { get; set; } = Color.Gray;
        public bool Legend { get; set; }
        public int LegendWidth { get; set; } = 150;
        /// <summary>The values' range follows the series (else it keeps zero inside).</summary>
        public bool ResizeChart { get; set; } = true;
        public Color TextColor { get; set; } = Color.Black;
        public string Title { get; set; } = "";
        public Color TitleColor { get; set; } = Color.Gray;
        public Font TitleFont { get; set; } = new Font("Verdana", 10F);
        /// <summary>Shows the station and the values under the mouse.</summary>
        public bool ToolTip { get; set; }

        private readonly ToolTip tip = new ToolTip();
        private RectangleF area;
        private double x0, x1, y0, y1;

        public CDChartControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void AddSerie(string nome, Color colore, double[] prog, double[] valori)
        {
            Series.Add(new Serie { Nome = nome, Colore = colore, Prog = prog, Valori = valori });
            Invalidate();
        }

        public void ClearSeries()
        {
            Series.Clear();
            Invalidate();
        }

        private PointF Punto(double x, double y) =>
            new PointF(area.Left + (float)((x - x0) / (x1 - x0) * area.Width), area.Bottom - (float)((y - y0) / (y1 - y0) * area.Height));

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(ChartColor);
            SizeF titolo = g.MeasureString(Title ?? "", TitleFont);
            g.DrawString(Title ?? "", TitleFont, new SolidBrush(TitleColor), (Width - titolo.Width) / 2, 2);
            float margine = g.MeasureString("-0000.00", ChartFont).Width + 4;
            area = new RectangleF(margine, titolo.Height + 6, Width - margine - (Legend ? LegendWidth : 0) - 10, Height - titolo.Height - 30);
            if (Series.Count == 0 || area.Width <= 0 || area.Height <= 0)
                return;
            List<double> xs = Series.SelectMany(s => s.Prog).ToList(), ys = Series.SelectMany(s => s.Valori).ToList();
            x0 = EndProg > IniProg ? IniProg : xs.Min();
            x1 = EndProg > IniProg ? EndProg : xs.Max();
            y0 = ResizeChart ? ys.Min() : Math.Min(0, ys.Min());
            y1 = ResizeChart ? ys.Max() : Math.Max(0, ys.Max());
            double h = Math.Max(y1 - y0, 1e-6) / (ChartScale > 0 ? ChartScale : 1), c = (y0 + y1) / 2;
            y0 = c - h * 0.55;
            y1 = c + h * 0.55;
            if (x1 <= x0) x1 = x0 + 1;
            Brush testo = new SolidBrush(TextColor);
            using (Pen griglia = new Pen(GridColor))
                for (int k = 0; k <= 5; k++)
                {
                    double x = x0 + (x1 - x0) * k / 5, y = y0 + (y1 - y0) * k / 5;
                    g.DrawLine(griglia, Punto(x, y0), Punto(x, y1));
                    g.DrawLine(griglia, Punto(x0, y), Punto(x1, y));
                    g.DrawString(x.ToString("F2"), ChartFont, testo, Punto(x, y0).X - 10, area.Bottom + 2);
                    g.DrawString(y.ToString("F2"), ChartFont, testo, 2, Punto(x0, y).Y - 5);
                }
            for (int i = 0; i < Series.Count; i++)
            {
                Serie s = Series[i];
                using (Pen p = new Pen(s.Colore, 2))
                    if (s.Prog.Length > 1)
                        g.DrawLines(p, s.Prog.Select((x, k) => Punto(x, s.Valori[k])).ToArray());
                if (Legend)
                {
                    g.DrawLine(new Pen(s.Colore, 2), area.Right + 10, area.Top + 8 + i * 14, area.Right + 30, area.Top + 8 + i * 14);
                    g.DrawString(s.Nome, ChartFont, testo, area.Right + 34, area.Top + 3 + i * 14);
                }
            }
            if (CurrentProg >= x0 && CurrentProg <= x1)
                using (Pen p = new Pen(CurrentProgColor))
                    g.DrawLine(p, Punto(CurrentProg, y0), Punto(CurrentProg, y1));
        }

        /// <summary>The values of each series at the station under the mouse.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!ToolTip || Series.Count == 0 || !area.Contains(e.Location))
                return;
            double x = x0 + (e.X - area.Left) / area.Width * (x1 - x0);
            string t = "Prog. " + x.ToString("F2");
            foreach (Serie s in Series)
                for (int k = 1; k < s.Prog.Length; k++)
                    if (x >= s.Prog[k - 1] && x <= s.Prog[k])
                    {
                        double v = s.Prog[k] == s.Prog[k - 1] ? s.Valori[k] : s.Valori[k - 1] + (s.Valori[k] - s.Valori[k - 1]) * (x - s.Prog[k - 1]) / (s.Prog[k] - s.Prog[k - 1]);
                        t += "\n" + s.Nome + ": " + v.ToString("F2");
                        break;
                    }
            if (tip.GetToolTip(this) != t)
                tip.SetToolTip(this, t);
        }
    }
}
