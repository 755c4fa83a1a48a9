/*
 * Shows a rainfall-runoff result as three chart panes stacked in one column of a ZedGraph control:
 * rain per interval, rain intensity in mm/h, and the discharge curve from Q. The constructor
 * stores the rain grid, the discharge points and the interval length. It picks the model label
 * from modeltype, then calls drawAll. drawAll rebuilds the master pane from scratch, lays the
 * panes out with a Graphics object, and only then sizes the fonts from each pane's scale factor.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

#endregion

namespace RensaFen
{
	public class GraphAll: Form
	{
		/// <summary>
		/// Rain grid read by drawAll, which uses only its first column, parsed as invariant-culture
		/// numbers.
		/// </summary>
		private DataGridView dataGridViewRain;
		/// <summary>
		/// Model label; stays null when modeltype is not 0, 1 or 2, so the title then shows only
		/// the prefix and the discharge pane gets no title.
		/// </summary>
		private string modelstr;
		/// <summary>
		/// Interval length; pane 0 uses it directly on an axis titled in minutes, and panes 1 and 2
		/// divide it by 60 to get hours.
		/// </summary>
		private double deltaT;
		private MasterPane master;
		private ZedGraphControl zedGraphAll;
		private IContainer components;
        private ZedGraph.PointPairList drawQ = new PointPairList();
        #region traduzione
        Quatania.CDTranslatorMgd.IDizionarioMgd _diz = Quatania.CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("RensaFen.dll");
        #endregion
        #region Constructor

        /// <summary>
        /// Builds the controls first, because drawAll reads zedGraphAll, which InitializeComponent
        /// creates.
        /// </summary>
        public GraphAll(DataGridView pioggia, PointPairList Q, int modeltype, double dT, bool isSynteticIeto, List<double> I, List<double>Rnet, List<double> Inet)
		{
			InitializeComponent();
			dataGridViewRain = new DataGridView();
			dataGridViewRain = pioggia;
			drawQ = Q;

            if (modeltype == 0)
            {
                //	NASH
                modelstr = _diz.TrMsg("DI NASH");
            }
            else 
            if (modeltype == 1)
            {
                //	CLARK
                modelstr = _diz.TrMsg("DI CLARK");
            }
            else
            if (modeltype == 2)
            {
                modelstr = _diz.TrMsg("DEL SERBATOIO LINEARE");
            }

            deltaT = dT;

			drawAll(isSynteticIeto,I,Rnet,Inet);
		}
		#endregion
	
		#region methods

		public  void drawAll(bool isSynteticIeto, List<double> I, List<double> Rnet, List<double> Inet)
		{
			//gestione multiple panes
			master = this.zedGraphAll.MasterPane;
			master.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0F);
			// drawAll is public; clearing the list keeps a repeated call from adding three more
			// panes.
			master.PaneList.Clear();
			//titolo su tutti i pannelli sotto
			master.Title.IsVisible = true;
			master.Title.Text = _diz.TrMsg("TRASFORMAZIONE AFFLUSSI-DEFLUSSI: MODELLO ") + modelstr;
			master.Title.FontSpec.IsBold = false;
			master.Title.FontSpec.IsUnderline = true;
			//tikness
			master.Margin.All = 10;
			master.InnerPaneGap = 10;
			master.TitleGap = 1;
			string[] ylabel = { _diz.TrMsg("Pioggia [mm]"), _diz.TrMsg("Ietogramma [mm/h]"), _diz.TrMsg("Portata [mc/s]") };
			ColorSymbolRotator rotator = new ColorSymbolRotator();


			//draw three panes with data
			for (int i = 0; i < 3; i++)
			{
				// The rectangle is only a placeholder, because SetLayout later assigns each pane
				// its real position and size.
				GraphPane pane = new GraphPane(new RectangleF(10, 10, 20, 20), "", _diz.TrMsg("Tempo [ore]"), ylabel[i]);
				pane.Fill.IsVisible = false;
				pane.Chart.Fill = new Fill(Color.White, Color.LightYellow, 45.0f);
				pane.BaseDimension = 5;
				pane.Legend.IsVisible = false;
				// no line round the pane
				pane.Border.IsVisible = false;
				//titlebar
				pane.Title.IsVisible = true;
				//Outside tics
				pane.XAxis.MajorTic.IsOutside = true;
				pane.XAxis.MinorTic.IsOutside = true;
				pane.YAxis.MajorTic.IsOutside = true;
				pane.YAxis.MinorTic.IsOutside = true;

				pane.Margin.All = 0;

				// The same minimum y-axis space on all three panes keeps their chart areas lined
				// up in the single column.
				pane.YAxis.MinSpace = 60;
				// The loop stops one short of RowCount, so the grid's last row is never read, and
				// a grid with 0 or 1 rows leaves this pane empty; Rnet needs at least RowCount-1
				// entries.
				if (i == 0 && dataGridViewRain.RowCount > 1)
				{
					PointPairList list1 = new PointPairList();
					PointPairList list2 = null;
					if (Rnet != null && Inet != null)
					{
						list2 = new PointPairList();
					}
					for (int k = 0; k < dataGridViewRain.RowCount - 1; k++)
					{
						
						PointPair point = new PointPair();
						string str = dataGridViewRain[0, k].Value.ToString();
						// Centres each bar on its interval: with deltaT 10, rows 0 and 1 land at x
						// = 5 and 15.
						point.X = deltaT * (k + 1) - deltaT / 2;
						// Parses with a '.' decimal separator whatever the UI culture; a null cell
						// value throws here.
						double d = Convert.ToDouble(str, System.Globalization.CultureInfo.InvariantCulture);
						point.Y = d;
						point.Z = d;
						list1.Add(point);

						if (list2 != null)
						{
							PointPair point2 = new PointPair();
							double d2 = Rnet[k];
							point2.X = deltaT * (k + 1) - deltaT / 2;
							point2.Y = d2;
							point2.Z = d2;
							list2.Add(point2);
						}
					}

					pane.Title.Text = _diz.TrMsg("GRAFICO PRECIPITAZIONE");
					Legend l = pane.Legend;
					l.IsVisible = false;
					pane.BarSettings.ClusterScaleWidth = deltaT * 2;
					BarItem b1 = pane.AddBar(_diz.TrMsg("Pioggia"), list1, Color.Blue);
					BarItem b2 = null;
					if (list2 != null)
					{
						b2 = pane.AddBar(_diz.TrMsg("Pioggia Netta"), list2, Color.Red);
					}
					b1.Bar.Border.IsVisible = false;
					if (list2 != null)
					{
						l.IsVisible = true;
						// With net rain present, the bars are stacked, so the red net bar sits on
						// top of the blue total and their heights add.
						pane.BarSettings.Type = BarType.Stack;
						b2.Bar.Border.IsVisible = false;
						b1.Label.Text = _diz.TrMsg("Pioggia");
						b2.Label.Text = _diz.TrMsg("Pioggia Netta");
					}
					else
					{
						pane.BarSettings.Type = BarType.Cluster;
					}
					pane.XAxis.Type = AxisType.Linear; 
					pane.XAxis.Title.Text = _diz.TrMsg("Tempo [min]");
					pane.YAxis.Title.Text = _diz.TrMsg("H[mm] pioggia per intervallo");
					pane.XAxis.MinSpace = 50;
					pane.XAxis.Scale.MinorStep = (float) deltaT;
					pane.XAxis.Scale.MajorStep = (float) deltaT; 
					pane.XAxis.Scale.Min = 0;
				}

				if (i == 1 && dataGridViewRain.RowCount > 1)
				{
					// Converts the interval to hours for the intensity pane: with deltaT 30 this
					// gives 0.5, so 5 mm of rain plots as 10 mm/h at x = 0.25.
					double deltaTHours = deltaT / 60;
					PointPairList list1 = new PointPairList();
					PointPairList list2 = null;
					if (Rnet != null && Inet != null)
					{
						list2 = new PointPairList();
					}

					// For a measured hyetograph the intensity is derived from the grid, while Inet
					// is plotted as given, without dividing by the interval.
					if (!isSynteticIeto)
					{
						for (int k = 0; k < dataGridViewRain.RowCount - 1; k++)
						{
							PointPair point = new PointPair();
							string str = dataGridViewRain[0, k].Value.ToString();
							point.X = deltaTHours * (k + 1) - deltaTHours / 2;
							double d = Convert.ToDouble(str, System.Globalization.CultureInfo.InvariantCulture);
							point.Y = d / deltaTHours;
							point.Z = d / deltaTHours;
							list1.Add(point);

							if (list2 != null)
							{
								PointPair point2 = new PointPair();
								double d2 = Inet[k];
								point2.X = deltaTHours * (k + 1) - deltaTHours / 2;
								point2.Y = d2;
								point2.Z = d2;
								list2.Add(point2);
							}
						}
					}
					else
					{
						for (int k = 0; k < I.Count; k++)
						{
							PointPair point = new PointPair();
							point.X = deltaTHours * (k + 1) - deltaTHours / 2;
							double d = I[k];
							point.Y = d;
							point.Z = d;
							list1.Add(point);
						}
						if (list2!=null)
						{
							for (int k = 0; k < Inet.Count; k++)
							{
								PointPair point = new PointPair();
								double d = Inet[k];
								point.X = deltaTHours * (k + 1) - deltaTHours / 2;
								point.Y = d;
								point.Z = d;
								list2.Add(point);
							}
						}
					}

					pane.Title.Text = _diz.TrMsg("GRAFICO IETOGRAMMA");
					Legend l = pane.Legend;
					l.IsVisible = false;
					pane.BarSettings.ClusterScaleWidth = deltaTHours * 2;
					BarItem b1 = pane.AddBar(_diz.TrMsg("Pioggia"), list1, Color.DeepSkyBlue);
					BarItem b2 = null;
					if (list2 != null)
					{
						b2 = pane.AddBar(_diz.TrMsg("Pioggia Netta"), list2, Color.YellowGreen);
					}
					b1.Bar.Border.IsVisible = false;
					if (list2 != null)
					{
						l.IsVisible = true;
						pane.BarSettings.Type = BarType.Stack;
						b2.Bar.Border.IsVisible = false;
						b1.Label.Text = _diz.TrMsg("Ietograma");
						b2.Label.Text = _diz.TrMsg("Ietogramma Netto");
					}
					else
					{
						pane.BarSettings.Type = BarType.Cluster;
					}
					
					pane.XAxis.Type = AxisType.Linear;
					pane.XAxis.Title.Text = _diz.TrMsg("Tempo [ore]");
					pane.YAxis.Title.Text = _diz.TrMsg("Intensità di pioggia [mm/ora]");
					pane.XAxis.MinSpace = 20;
					pane.XAxis.Scale.MinorStep = (float) deltaTHours;
					pane.XAxis.Scale.MajorStep = (float)deltaTHours;  
					pane.XAxis.Scale.Min = 0;
				}
				// The discharge pane is filled only when Q has points; otherwise it stays as an
				// empty pane.
				if (i == 2 && drawQ.Count != 0)
				{
					pane.XAxis.Title.Text = _diz.TrMsg("Tempo [ore]");
					pane.YAxis.Title.Text = _diz.TrMsg("Portata [mc/sec]");
					// Picks the title by comparing modelstr against fresh TrMsg results, which
					// works only if TrMsg returns the same text for the same key.
					if (modelstr == _diz.TrMsg("DI NASH"))
					{
                        pane.Title.Text = _diz.TrMsg("IDROGRAMMA DI NASH");
                    }
					else 
					if (modelstr == _diz.TrMsg("DI CLARK"))
					{
						pane.Title.Text = _diz.TrMsg("IDROGRAMMA DI CLARK");
                    }
					else 
					if (modelstr == _diz.TrMsg("DEL SERBATOIO LINEARE"))
					{
						pane.Title.Text = _diz.TrMsg("IDROGRAMMA DEL SERBATOIO LINEARE");
                    }
					pane.Legend.IsVisible = false;
					LineItem myCurve = pane.AddCurve("", drawQ, Color.Black, SymbolType.None);
					myCurve.Line.Width = 1;
					myCurve.Line.Fill = new Fill(Color.White, Color.LightBlue, 45.0f);

					// Minor ticks fall every interval in hours; the major step is forced to 1 hour
					// only when the interval is shorter than an hour.
					pane.XAxis.Scale.MinorStep = (float) deltaT / 60d;
					if (deltaT / 60 < 1)
						pane.XAxis.Scale.MajorStep = 1;
					pane.XAxis.Scale.Min = 0;
				}

				//add new pane
				master.Add(pane);
			}

			//create graphics
			using (Graphics g = CreateGraphics())
			{
				//set layout
				master.SetLayout(g, PaneLayout.SingleColumn);

				//set sizes
				master.AxisChange(g);
			}

			//fonts
			for (int i = 0; i < 3; i++)
			{
				// Runs after SetLayout because CalcScaleFactor depends on the pane size it set;
				// dividing by the factor keeps the drawn text at 14 and 12 points, so a factor of
				// 2 stores 7 and 6.
				float axisfontsize = 12f;
				float titlefontsize = 14;
				if (i != 2)
				{
					float scl = master.PaneList[i].CalcScaleFactor();
					master.PaneList[i].Title.FontSpec.Size = titlefontsize / scl;
					master.PaneList[i].XAxis.Title.FontSpec.Size = axisfontsize / scl;
					master.PaneList[i].YAxis.Title.FontSpec.Size = axisfontsize / scl;
					master.PaneList[i].XAxis.Scale.FontSpec.Size = axisfontsize / scl;
					master.PaneList[i].YAxis.Scale.FontSpec.Size = axisfontsize / scl;
				}
				else
				{
					float scl = master.PaneList[i].CalcScaleFactor();
					master.PaneList[i].Title.FontSpec.Size = titlefontsize / scl;
					master.PaneList[i].XAxis.Title.FontSpec.Size = axisfontsize / scl;
					master.PaneList[i].YAxis.Title.FontSpec.Size = axisfontsize / scl;
					master.PaneList[i].XAxis.Scale.FontSpec.Size = axisfontsize / scl;
					master.PaneList[i].YAxis.Scale.FontSpec.Size = axisfontsize / scl;
				}
			}
		}
		

		/// <summary>
		/// Releases the designer container's components before the base form's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
        	if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
       	}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for designer support.
		/// </summary>

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RensaFen.GraphAll));
			this.zedGraphAll = new ZedGraph.ZedGraphControl();
			this.SuspendLayout();
			// 
			// zedGraphAll
			// 
			this.zedGraphAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zedGraphAll.Location = new System.Drawing.Point(0, 0);
			this.zedGraphAll.Name = "zedGraphAll";
			this.zedGraphAll.ScrollGrace = 0;
			this.zedGraphAll.ScrollMaxX = 0;
			this.zedGraphAll.ScrollMaxY = 0;
			this.zedGraphAll.ScrollMaxY2 = 0;
			this.zedGraphAll.ScrollMinX = 0;
			this.zedGraphAll.ScrollMinY = 0;
			this.zedGraphAll.ScrollMinY2 = 0;
			this.zedGraphAll.Size = new System.Drawing.Size(873, 448);
			this.zedGraphAll.TabIndex = 0;
			// 
			// GraphAll
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(873, 448);
			this.Controls.Add(this.zedGraphAll);
			this.Name = "GraphAll";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Grafico";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
