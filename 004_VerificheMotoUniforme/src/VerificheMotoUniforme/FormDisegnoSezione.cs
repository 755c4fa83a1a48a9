/*
 * Plots one or two cross-section outlines in a ZedGraph window. The point lists are filled through
 * caricaLista, caricaLista2 or the DrawsezList properties, and CreateGraph is called afterwards to
 * add them as curves and give both axes one range. Titles come from the "dginterpolazione"
 * translation dictionary fetched in the constructor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using Idraulica;
using Quatania.CDTranslatorMgd;
namespace VerificheMotoUniforme
{
    public partial class FormDisegnoSezione : Form
    {
        
        public PointPairList DrawsezList
        {
            get { return srcssegnoSez; }
            set { srcssegnoSez = value; }
        }

        /// <summary>
        /// Setting this to null makes CreateGraph draw only the first outline.
        /// </summary>
        public PointPairList DrawsezList2
        {
            
            get { return srcssegnoSez2; }
            set { srcssegnoSez2 = value; }
        }
        IDizionarioMgd rdginterpolazione;
        PointPairList srcssegnoSez;
        PointPairList srcssegnoSez2;

        

        public FormDisegnoSezione()
        {
            // Fetched before anything else, because TrMsg is used just below and again in
            // CreateGraph.
            rdginterpolazione = IDizionarioFactoryMgd.getFactory().getDizionario("dginterpolazione");

            srcssegnoSez = new ZedGraph.PointPairList();
            srcssegnoSez2 = new ZedGraph.PointPairList();

            InitializeComponent();
            this.Text = rdginterpolazione.TrMsg("Sezione Trasversale");
        }



        public void CreateGraph(string nomesez)
        {
            
           
            ZedGraph.GraphPane myPane =zedgraphlivello.GraphPane;

            myPane.Title.Text = rdginterpolazione.TrMsg("Sezione ") + nomesez;
            myPane.XAxis.Title.Text = "Asse x la sezione";
            myPane.YAxis.Title.Text = "Asse y la profondità";
            myPane.Legend.IsVisible = false;

            ZedGraph.LineItem eventocurva;

            eventocurva = myPane.AddCurve(rdginterpolazione.TrMsg("Sezione"), this.srcssegnoSez, Color.DarkBlue, ZedGraph.SymbolType.Circle);
            eventocurva.Line.Width = 3.0F;

            // The constructor creates this list empty, so unless it is set to null, a second curve
            // is added even when it has no points.
            if (srcssegnoSez2 != null)
            {
                eventocurva = myPane.AddCurve(rdginterpolazione.TrMsg("Sezione"), this.srcssegnoSez2, Color.DeepSkyBlue, ZedGraph.SymbolType.Circle);
                eventocurva.Line.Width = 3.0F;
                // Gradient fill from white to DeepSkyBlue at 90 degrees, shading the area under
                // the second outline.
                eventocurva.Line.Fill = new ZedGraph.Fill(Color.White, Color.DeepSkyBlue, 90F);
            }

            // Both axes share one range, scaled first so that it holds the whole section.
            zedgraphlivello.AxisChange();
            // Example: if autoscaling gives X 0..20 and Y -5..3, both axes become -5..20, so width
            // and depth are drawn at the same scale.
            double xmax = System.Math.Max(myPane.YAxis.Scale.Max, myPane.XAxis.Scale.Max);
            double xmin = System.Math.Min(myPane.YAxis.Scale.Min, myPane.XAxis.Scale.Min);
            zedgraphlivello.GraphPane.XAxis.Scale.Max = xmax;
            zedgraphlivello.GraphPane.XAxis.Scale.Min = xmin;
            myPane.YAxis.Scale.Max = xmax;
            myPane.YAxis.Scale.Min = xmin;

            // The X axis now crosses the Y axis at its Cross value instead of being placed
            // automatically.
            myPane.XAxis.CrossAuto = false;

            zedgraphlivello.AxisChange();

        }


        public void caricaLista(List<sp_coords> sez)
        {
            ZedGraph.PointPair node;

            // Points are appended, so repeated calls add to what is already in the list.
            for (int i =0; i < sez.Count ; i++)
                {

                node = new ZedGraph.PointPair();
                node.X = sez[i].X;
                node.Y = sez[i].Y;
                srcssegnoSez.Add(node);  
                }
        }

        /// <summary>
        /// Same as caricaLista, but fills the list for the second, shaded curve.
        /// </summary>
        public void caricaLista2(List<sp_coords> sez)
        {
            ZedGraph.PointPair node;

            for (int i = 0; i < sez.Count; i++)
            {

                node = new ZedGraph.PointPair();
                node.X = sez[i].X;
                node.Y = sez[i].Y;
                srcssegnoSez2.Add(node);
            }
        }

    }


}
