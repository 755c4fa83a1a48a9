/*
 * Builds and shows a rating table for whichever of the eight input tabs is selected. The handler
 * reads that tab's text boxes as doubles into a tab-specific section or solver object, then calls
 * its BuildProfilePoints with settings.Ratio. A non-null Results list is loaded into a modal
 * FormScalaPortate with a graph named from the tab's name box; a null list gets the translated
 * invalid-data message instead. The form's numberFormat, settings and translator are shared across
 * all cases, and each click builds a fresh calculation object.
 */
using App.Core;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Utility;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		/// <summary>
		/// Switches on mainTabs.SelectedIndex, so tab order must match the case numbers 0 to 7. A
		/// SelectedIndex of -1 or above 7 matches no case, and the handler ends after the
		/// decimal-digit call without any dialog or message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ValidateAndShowSections(object b, EventArgs x)
		{
			// Runs before the switch, so every tab, valid or not, passes settings.Steps and
			// numberFormat to Calls.SetNumberDecimalDigits.
			Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
			switch (mainTabs.SelectedIndex)
			{
			case 0:
			{
				// Each case follows the same order: set inputs, call BuildProfilePoints, then test
				// Results. Reading Results before BuildProfilePoints would skip the calculation
				// for this click, because the object is new.
				RectangularChannel rectangularSection = new RectangularChannel();
				rectangularSection.Width = RectangularBBox.Text.ToDouble();
				rectangularSection.Slope = RectangularHBox.Text.ToDouble();
				rectangularSection.Roughness = RectangularKsBox.Text.ToDouble();
				rectangularSection.BedSlope = RectangularPendBox.Text.ToDouble();
				rectangularSection.BuildProfilePoints(settings.Ratio, null);
				// Results being null is the only failure signal checked here. The same message
				// therefore covers every reason the calculation produced no list.
				if (rectangularSection.Results != null)
				{
					FormScalaPortate formScalaPortate = new FormScalaPortate();
					formScalaPortate.Text = translator.TrMsg("Scala delle Portate SIA");
					formScalaPortate.caricaLista(rectangularSection.Results);
					formScalaPortate.CreateGraph(RectangularNameBox.Text);
					// ShowDialog blocks this handler until the user closes the table. The title,
					// list and graph must be set before this call to appear in the dialog.
					formScalaPortate.ShowDialog();
				}
				else
				{
					MessageBox.Show(translator.TrMsg("Dati non validi"));
				}
				break;
			}
			case 1:
			{
				// The B box feeds Flow and the H box feeds Depth on this tab. This is the mapping
				// as written, and it differs from case 0, where B feeds Width and H feeds Slope.
				TrapezoidalChannel flowProfile = new TrapezoidalChannel();
				flowProfile.Flow = TrapezoidalBBox.Text.ToDouble();
				flowProfile.Depth = TrapezoidalHBox.Text.ToDouble();
				flowProfile.SlopeTerm = TrapezoidalM1Box.Text.ToDouble();
				flowProfile.ShapeTerm = TrapezoidalM2Box.Text.ToDouble();
				flowProfile.BedSlope = TrapezoidalPendBox.Text.ToDouble();
				flowProfile.Roughness = TrapezoidalKsBox.Text.ToDouble();
				flowProfile.BuildProfilePoints(settings.Ratio, null);
				if (flowProfile.Results != null)
				{
					FormScalaPortate formScalaPortate2 = new FormScalaPortate();
					formScalaPortate2.Text = translator.TrMsg("Verifica di capacità confinata SIA");
					formScalaPortate2.caricaLista(flowProfile.Results);
					formScalaPortate2.CreateGraph(TrapezoidalNameBox.Text);
					formScalaPortate2.ShowDialog();
				}
				else
				{
					MessageBox.Show(translator.TrMsg("Dati non validi"));
				}
				break;
			}
			case 2:
			{
				// Only three inputs are read here, and the D box goes to Position.
				FlowReach flowReach = new FlowReach();
				flowReach.Position = CircularDBox.Text.ToDouble();
				flowReach.Roughness = CircularKsBox.Text.ToDouble();
				flowReach.BedSlope = CircularPendBox.Text.ToDouble();
				flowReach.BuildProfilePoints(settings.Ratio, null);
				if (flowReach.Results != null)
				{
					FormScalaPortate formScalaPortate3 = new FormScalaPortate();
					formScalaPortate3.Text = translator.TrMsg("Raccordo a Paratia SIA");
					formScalaPortate3.caricaLista(flowReach.Results);
					formScalaPortate3.CreateGraph(CircularNameBox.Text);
					formScalaPortate3.ShowDialog();
				}
				else
				{
					MessageBox.Show(translator.TrMsg("Dati non validi"));
				}
				break;
			}
			case 3:
			{
				// Cases 3 and 4 share ChannelSection but pass different constructor arguments. The
				// two tabs differ by how the object is constructed, as well as by which boxes they
				// read.
				ChannelSection orderSection = new ChannelSection(Module1.qh<double>(1494372084), Module1.qg<double>(-1716411574), Module1.qi<double>(762824094));
				orderSection.Slope = OvoidDBox.Text.ToDouble();
				orderSection.Roughness = OvoidKsBox.Text.ToDouble();
				orderSection.BedSlope = OvoidPendBox.Text.ToDouble();
				orderSection.BuildProfilePoints(settings.Ratio, null);
				if (orderSection.Results != null)
				{
					FormScalaPortate formScalaPortate4 = new FormScalaPortate();
					formScalaPortate4.Text = translator.TrMsg("Verifica di comporta");
					formScalaPortate4.caricaLista(orderSection.Results);
					formScalaPortate4.CreateGraph(OvoidNameBox.Text);
					formScalaPortate4.ShowDialog();
				}
				else
				{
					MessageBox.Show(translator.TrMsg("Dati non validi"));
				}
				break;
			}
			case 4:
			{
				// Roughness and BedSlope are set in the reverse order from case 3. The sequence
				// does not matter unless ChannelSection's setters depend on each other.
				ChannelSection ownerSection = new ChannelSection(Module1.qg<double>(710072896), Module1.qf<double>(-1368902619), Module1.qf<double>(-417918869));
				// In this case ModifiedOvoidDBox is assigned to Slope, while in case 2 the D box is
				// assigned to Position. Keep this mapping if either tab's fields change.
				ownerSection.Slope = ModifiedOvoidDBox.Text.ToDouble();
				ownerSection.BedSlope = ModifiedOvoidPendBox.Text.ToDouble();
				ownerSection.Roughness = ModifiedOvoidKsBox.Text.ToDouble();
				ownerSection.BuildProfilePoints(settings.Ratio, null);
				if (ownerSection.Results != null)
				{
					FormScalaPortate formScalaPortate5 = new FormScalaPortate();
					formScalaPortate5.Text = translator.TrMsg("Scala delle Portate PAT");
					formScalaPortate5.caricaLista(ownerSection.Results);
					formScalaPortate5.CreateGraph(ModifiedOvoidNameBox.Text);
					formScalaPortate5.ShowDialog();
				}
				else
				{
					MessageBox.Show(translator.TrMsg("Dati non validi"));
				}
				break;
			}
			case 5:
			{
				// The D box on this tab is read into Width.
				ChannelFlowSolver channelFlowSolver = new ChannelFlowSolver();
				channelFlowSolver.Width = FerrocementoDBox.Text.ToDouble();
				channelFlowSolver.BedSlope = FerrocementoPendBox.Text.ToDouble();
				channelFlowSolver.Roughness = FerrocementoKsBox.Text.ToDouble();
				channelFlowSolver.BuildProfilePoints(settings.Ratio, null);
				if (channelFlowSolver.Results != null)
				{
					FormScalaPortate formScalaPortate6 = new FormScalaPortate();
					formScalaPortate6.Text = translator.TrMsg("Scala delle Altezze SIA");
					formScalaPortate6.caricaLista(channelFlowSolver.Results);
					formScalaPortate6.CreateGraph(FerrocementoNameBox.Text);
					formScalaPortate6.ShowDialog();
				}
				else
				{
					MessageBox.Show(translator.TrMsg("Dati non validi"));
				}
				break;
			}
			case 6:
			{
				Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
				PathRouter pathRouter = new PathRouter();
				pathRouter.Roughness = GeneralKsBox.Text.ToDouble();
				pathRouter.BedSlope = GeneralPendBox.Text.ToDouble();
				// Reads the grid rows into points in row order, stopping before the end of
				// Rows.Count by the amount subtracted in the condition. Each cell is read with
				// Value.ToString(), so an empty cell in a row that is read (null Value) shows the
				// invalid data message before the calculation starts.
				for (int row = Module1.qi<int>(-1031757499); row < DataGrid.Rows.Count - Module1.qj<int>(280368362); row += Module1.qf<int>(-1065517595))
				{
					// Each point starts from default, and X and Y are filled from two grid columns
					// before the point is added.
					PathRouter.Point2D point = default(PathRouter.Point2D);
					// Both cells are checked before either is read, so no half-filled point is
					// added. The return leaves the whole handler, so points already collected are
					// dropped and BuildProfilePoints never runs.
					if (DataGrid[Module1.qh<int>(-1500551687), row].Value == null || DataGrid[Module1.qg<int>(-1813522258), row].Value == null)
					{
						MessageBox.Show(translator.TrMsg("Dati non validi"));
						return;
					}
					point.X = DataGrid[Module1.qh<int>(-1500551687), row].Value.ToString().ToDouble();
					point.Y = DataGrid[Module1.qg<int>(-1813522258), row].Value.ToString().ToDouble();
					pathRouter.Points.Add(point);
				}
				// Only this case passes the settings object as the second argument. Every other
				// tab passes null.
				pathRouter.BuildProfilePoints(settings.Ratio, settings);
				if (pathRouter.Results != null)
				{
					FormScalaPortate formScalaPortate7 = new FormScalaPortate();
					formScalaPortate7.Text = translator.TrMsg("Scala delle portate Canale Deivatore");
					formScalaPortate7.caricaLista(pathRouter.Results);
					formScalaPortate7.CreateGraph(GeneralNameBox.Text);
					formScalaPortate7.ShowDialog();
				}
				else
				{
					MessageBox.Show(translator.TrMsg("Dati non validi"));
				}
				break;
			}
			case 7:
			{
				// Twelve inputs are read on this tab. The box suffixes do not line up one-to-one
				// with property names: G1 feeds BaseLevel, G2 feeds StartLevel, Mg1 and Mg2 feed
				// StartSlope and EndSlope, and H1 and H2 feed StartBound and EndBound.
				HydraulicSection hydraulicSection = new HydraulicSection();
				hydraulicSection.Flow = GolaBBox.Text.ToDouble();
				hydraulicSection.BaseLevel = GolaG1Box.Text.ToDouble();
				hydraulicSection.Roughness = GolaKsBox.Text.ToDouble();
				hydraulicSection.BedSlope = GolaPendBox.Text.ToDouble();
				hydraulicSection.StartSlope = GolaMg1Box.Text.ToDouble();
				hydraulicSection.EndSlope = GolaMg2Box.Text.ToDouble();
				hydraulicSection.StartLevel = GolaG2Box.Text.ToDouble();
				hydraulicSection.StartBound = GolaH1Box.Text.ToDouble();
				hydraulicSection.EndBound = GolaH2Box.Text.ToDouble();
				hydraulicSection.SlopeTerm = GolaM1Box.Text.ToDouble();
				hydraulicSection.ShapeTerm = GolaM2Box.Text.ToDouble();
				hydraulicSection.Depth = GolaHBox.Text.ToDouble();
				// BuildProfilePoints runs only after all twelve properties are assigned. Moving a
				// property assignment below this call leaves it out of this click's result.
				hydraulicSection.BuildProfilePoints(settings.Ratio, null);
				if (hydraulicSection.Results != null)
				{
					FormScalaPortate formScalaPortate8 = new FormScalaPortate();
					formScalaPortate8.Text = translator.TrMsg("Scala delle portate Gallerie");
					formScalaPortate8.caricaLista(hydraulicSection.Results);
					formScalaPortate8.CreateGraph(GolaNameBox.Text);
					formScalaPortate8.ShowDialog();
				}
				else
				{
					MessageBox.Show(translator.TrMsg("Dati non validi"));
				}
				break;
			}
			}
		}

		/// <summary>
		/// Does nothing, so any event wired to it has no visible effect.
		/// </summary>
		private void HandleNoOp(object b, EventArgs x)
		{
		}
	}
}
