/*
 * Builds the outline of a circular or trapezoidal channel cross-section from the form's text
 * boxes. When a water level is entered, it also builds a second outline of the part below that
 * level. Each handler returns silently when a required box equals a Module1 string, then parses
 * the boxes, shows a translated message for invalid dimensions and fills lists of sp_coords. The
 * drawCad field picks the output: when false, the lists go to a new FormDisegnoSezione shown as a
 * modal dialog; otherwise they go to CreatePolylineEntities, and drawCad is then reassigned. The
 * circular handler also overwrites the form fields currentPoint and anchorPoint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Idraulica;
using App.Core;


namespace VerificheMotoUniforme
{
  
    public partial class FormVerificheMotoUniforme : Form
    {

        /// <summary>
        /// Event handler that samples the section perimeter into alfa and, when a level is given,
        /// clips it at that level into geometry_grafico.
        /// </summary>
        private void DrawCircularSection(object sender, EventArgs e)
        {
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(CircularDBox), Module1.qj<string>(-1380835633)))
            {
                return;
            }

            double diametro = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularDBox));

            // A diameter not above this Module1 threshold stops drawing with a translated message.
            if (diametro <= Module1.qf<double>(-384288549))
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qg<string>(1759416771)));
                return;
            }

            List<sp_coords> alfa = new List<sp_coords>();
            List<sp_coords> geometry_grafico = null;
            double beta = Module1.qi<double>(-1501362129);

            // Each id gives the angle id * beta. X comes from its cosine and Y from its sine, both
            // scaled by the diameter, and Y also gets a diameter-scaled offset that shifts every
            // point vertically.
            for (int id = Module1.qh<int>(-1500551687); id <= Module1.qg<int>(-1620904429); id += Module1.qh<int>(188276390))
            {
                sp_coords punto = default(sp_coords);
                punto.X = diametro / Module1.qh<double>(-1063169066) * Calls.Cos.Invoke(id * beta);
                punto.Y = diametro / Module1.qi<double>(-894401848) * Calls.Sin.Invoke(id * beta) + diametro / Module1.qh<double>(-1063169066);
                alfa.Add(punto);
            }

            // The level box is optional; without it geometry_grafico stays null and only alfa is
            // drawn.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(CircularYqesBox), Module1.qj<string>(-1380835633)))
            {
                geometry_grafico = new List<sp_coords>();
                // Both fields are reset first so X values left from an earlier call cannot leak
                // in, then both get the parsed level as Y.
                currentPoint = default(sp_coords);
                anchorPoint = default(sp_coords);
                currentPoint.Y = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularYqesBox));
                anchorPoint.Y = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularYqesBox));

                // entrato records that the entry point on the level line was added and uscito the
                // exit point; each is added at most once because its insertion is guarded by the
                // flag.
                bool entrato = Module1.qh<int>(-1500551687) != 0;
                bool uscito = Module1.qj<int>(-469330733) != 0;

                // The loop reads the element at i minus an offset, so its start constant must keep
                // that index inside alfa.
                for (int i = Module1.qg<int>(-395956309); i < alfa.Count; i += Module1.qf<int>(-1065517595))
                {
                    // The walk has two forms depending on whether the level lies above this
                    // diameter-scaled threshold; in both, only sampled points below the level are
                    // kept.
                    if (anchorPoint.Y > diametro / Module1.qj<double>(1009572282))
                    {
                        if (alfa[i].Y < currentPoint.Y)
                        {
                            geometry_grafico.Add(alfa[i]);

                            if (entrato && !uscito)
                            {
                                anchorPoint.X = alfa[i].X;
                                geometry_grafico.Add(anchorPoint);
                                uscito = Module1.qi<int>(677072376) != 0;
                            }
                        }
                        else if (!entrato)
                        {
                            // The level point borrows the X of a neighbouring sample instead of
                            // interpolating, so its accuracy depends on the sampling step beta.
                            currentPoint.X = alfa[i - Module1.qh<int>(188276390)].X;
                            geometry_grafico.Add(currentPoint);
                            entrato = Module1.qf<int>(-1065517595) != 0;
                        }
                    }
                    else if (alfa[i].Y >= currentPoint.Y)
                    {
                        if (entrato && !uscito)
                        {
                            anchorPoint.X = alfa[i].X;
                            geometry_grafico.Add(anchorPoint);
                            uscito = Module1.qf<int>(-1065517595) != 0;
                        }
                    }
                    else
                    {
                        if (!entrato)
                        {
                            currentPoint.X = alfa[i - Module1.qh<int>(188276390)].X;
                            geometry_grafico.Add(currentPoint);
                            entrato = Module1.qj<int>(280368362) != 0;
                        }

                        geometry_grafico.Add(alfa[i]);
                    }
                }

                // If the walk did not find both crossings, the level line is completed with two
                // points at plus and minus a diameter-scaled X.
                if (!(entrato && uscito))
                {
                    currentPoint.X = -diametro / Module1.qg<double>(1248607486);
                    anchorPoint.X = diametro / Module1.qh<double>(-1063169066);
                    geometry_grafico.Add(currentPoint);
                    geometry_grafico.Add(anchorPoint);
                }
                else if (anchorPoint.Y < diametro / Module1.qh<double>(-1063169066))
                {
                    geometry_grafico.Add(currentPoint);
                }
            }

            if (!drawCad)
            {
                FormDisegnoSezione GraficoG = new FormDisegnoSezione();
                // Sets the dialog width equal to its height.
                int valore = Calls.GetHeight.Invoke(GraficoG);
                Calls.SetWidth.Invoke(GraficoG, valore);
                GraficoG.caricaLista(alfa);

                if (geometry_grafico != null)
                {
                    GraficoG.caricaLista2(geometry_grafico);
                }

                GraficoG.CreateGraph(Calls.GetText.Invoke(CircularNameBox));
                Calls.ShowFormDialog.Invoke(GraficoG);
            }
            else
            {
                CreatePolylineEntities(alfa, geometry_grafico);
                // In this handler drawCad is reassigned only after CAD output; the trapezoidal
                // handler reassigns it on both paths.
                drawCad = Module1.qg<int>(-395956309) != 0;
            }
        }

        /// <summary>
        /// Event handler that builds the trapezoid from bottom width, height and the two side
        /// slopes m1 and m2, plus an optional level outline.
        /// </summary>
        private void DrawTrapezoidalSection(object sender, EventArgs e)
        {
            // Width, height and both slopes are all required; the level box alone is optional.
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(TrapezoidalBBox), Module1.qf<string>(1299822502)))
            {
                return;
            }

            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(TrapezoidalHBox), Module1.qf<string>(1299822502)))
            {
                return;
            }

            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(TrapezoidalM1Box), Module1.qi<string>(-926893655)))
            {
                return;
            }

            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(TrapezoidalM2Box), Module1.qi<string>(-926893655)))
            {
                return;
            }

            double larghezza = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalBBox));
            double altezza = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalHBox));
            double m1 = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM1Box));
            double m2 = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM2Box));

            // Written as !(larghezza > ...), so a NaN width also triggers the message.
            if (!(larghezza > Module1.qg<double>(-976760348)) || altezza <= Module1.qj<double>(-2110470672))
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qf<string>(1522262314)));
                return;
            }

            List<sp_coords> alfa = new List<sp_coords>();
            List<sp_coords> profilo = null;

            // Vertices are added as top-left, bottom-left, bottom-right and top-right, giving an
            // open outline. For example, with m1 = 1.5 and altezza = 2 the top-left X lies 3 units
            // further left than the bottom-left X.
            sp_coords A = default(sp_coords);
            A.X = -larghezza / Module1.qg<double>(1248607486) - m1 * altezza;
            A.Y = altezza;
            alfa.Add(A);
            A.X = -larghezza / Module1.qj<double>(1009572282);
            A.Y = Module1.qj<double>(-2110470672);
            alfa.Add(A);
            A.X = larghezza / Module1.qi<double>(-894401848);
            A.Y = Module1.qf<double>(-384288549);
            alfa.Add(A);
            A.X = larghezza / Module1.qj<double>(1009572282) + m2 * altezza;
            A.Y = altezza;
            alfa.Add(A);

            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(TrapezoidalYqesBox), Module1.qf<string>(1299822502)))
            {
                double livello = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalYqesBox));
                profilo = new List<sp_coords>();

                // The level outline applies the slopes at livello instead of altezza, and its
                // fifth point is placed again on the m1 side at the level after the m2 side point.
                A.X = -larghezza / Module1.qj<double>(1009572282) - m1 * livello;
                A.Y = livello;
                profilo.Add(A);
                A.X = -larghezza / Module1.qj<double>(1009572282);
                A.Y = Module1.qi<double>(-17094302);
                profilo.Add(A);
                A.X = larghezza / Module1.qj<double>(1009572282);
                A.Y = Module1.qf<double>(-384288549);
                profilo.Add(A);
                A.X = larghezza / Module1.qg<double>(1248607486) + m2 * livello;
                A.Y = livello;
                profilo.Add(A);
                A.X = -larghezza / Module1.qg<double>(1248607486) - m1 * livello;
                A.Y = livello;
                profilo.Add(A);
            }

            if (!drawCad)
            {
                FormDisegnoSezione GraficoG = new FormDisegnoSezione();
                int valore = Calls.GetHeight.Invoke(GraficoG);
                Calls.SetWidth.Invoke(GraficoG, valore);
                GraficoG.caricaLista(alfa);

                if (profilo != null)
                {
                    GraficoG.caricaLista2(profilo);
                }

                GraficoG.CreateGraph(Calls.GetText.Invoke(TrapezoidalNameBox));
                Calls.ShowFormDialog.Invoke(GraficoG);
            }
            else
            {
                CreatePolylineEntities(alfa, profilo);
            }

            // drawCad is reassigned after either output path, so it does not stay set into the
            // next call.
            drawCad = Module1.qh<int>(-1500551687) != 0;
        }

    }

}
