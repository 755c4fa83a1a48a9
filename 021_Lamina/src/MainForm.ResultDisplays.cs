/*
 * Refreshes three result panels of the main form (reservoir, sole-piogge and kinematic) so that
 * their text boxes and unit labels follow the volume and time units chosen in settings. Each
 * method checks settings.UIvolume and settings.UItempo in two separate chains. The METERCUBO and
 * SECONDO branches write the calculator values unscaled. Every other matched unit multiplies
 * volume-type values, or divides time-type values, by a factor before formatting with the
 * BuildDecimalText format and this.culture. A unit that matches no branch leaves that panel's
 * boxes and labels as they were, and invasoCalc, solePioggeCalc and cinematicCalc must already
 * hold results before a call.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using App.Singletons;

namespace Lamina
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Updates the reservoir panel. invasoQcBox and invasoW0Box follow the volume unit, while
		/// invasoThetaCBox and invasoThetawBox follow the time unit. A box is rewritten only when
		/// TextInequality.Differs returns true for its current text and a comparison string, so a
		/// box holding that string keeps it. The volume and time chains are evaluated one after the
		/// other on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateReservoirDisplay()
		{
			// Base volume unit: Qc and W0 are shown exactly as the calculator holds them, with no
			// factor applied.
			if (this.settings.UIvolume == UI_VOLUME.METERCUBO)
			{
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoQcBox), Module1.ot<string>(1100221091)))
				{
					// BuildDecimalText is called afresh for each value written, so any change in
					// what it returns shows on the next update.
					ControlTextSetter.SetText.Invoke(this.invasoQcBox, this.invasoCalc.Qc.ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoW0Box), Module1.oq<string>(1606353652)))
				{
					ControlTextSetter.SetText.Invoke(this.invasoW0Box, this.invasoCalc.W0.ToString(this.BuildDecimalText(), this.culture));
				}
				// Both labels are set unconditionally, whether or not the boxes above were
				// rewritten.
				ControlTextSetter.SetText.Invoke(this.reservoirStatusLabel, Module1.ou<string>(-1727358822));
				ControlTextSetter.SetText.Invoke(this.reservoirVolumeLabel, Module1.ot<string>(-535079820));
			}
			else if ((int)this.settings.UIvolume == Module1.ot<int>(-1785701617))
			{
				// Any other volume unit is matched on its integer value. W0 and Qc are each
				// multiplied by a factor from a separate lookup, and each box is checked against
				// its own comparison string.
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoW0Box), Module1.ot<string>(1100221091)))
				{
					ControlTextSetter.SetText.Invoke(this.invasoW0Box, (this.invasoCalc.W0 * Module1.os<double>(-759762013)).ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoQcBox), Module1.os<string>(-419329303)))
				{
					ControlTextSetter.SetText.Invoke(this.invasoQcBox, (this.invasoCalc.Qc * Module1.ou<double>(-1835754577)).ToString(this.BuildDecimalText(), this.culture));
				}
				ControlTextSetter.SetText.Invoke(this.reservoirVolumeLabel, Module1.ot<string>(57674886));
				ControlTextSetter.SetText.Invoke(this.reservoirStatusLabel, Module1.ot<string>(650429592));
			}

			// The time chain does not depend on the volume branch taken, so a panel can pair a
			// scaled volume unit with the base time unit.
			if (this.settings.UItempo == UI_TEMPO.SECONDO)
			{
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoThetaCBox), Module1.op<string>(195013765)))
				{
					ControlTextSetter.SetText.Invoke(this.invasoThetaCBox, this.invasoCalc.ThetaC.ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoThetawBox), Module1.os<string>(-419329303)))
				{
					ControlTextSetter.SetText.Invoke(this.invasoThetawBox, this.invasoCalc.Thetaw.ToString(this.BuildDecimalText(), this.culture));
				}
				// The title and tempo labels receive the same text in this branch.
				ControlTextSetter.SetText.Invoke(this.reservoirTitleLabel, Module1.ot<string>(1243184298));
				ControlTextSetter.SetText.Invoke(this.reservoirTempoLabel, Module1.ot<string>(1243184298));
			}
			else if ((int)this.settings.UItempo == Module1.ou<int>(-1833624479))
			{
				// Time values are divided, not multiplied, by the factor for the unit. ThetaC and
				// Thetaw take their divisors from different lookups.
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoThetaCBox), Module1.op<string>(195013765)))
				{
					ControlTextSetter.SetText.Invoke(this.invasoThetaCBox, (this.invasoCalc.ThetaC / Module1.ot<double>(-745876559)).ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoThetawBox), Module1.ou<string>(-907250459)))
				{
					ControlTextSetter.SetText.Invoke(this.invasoThetawBox, (this.invasoCalc.Thetaw / Module1.op<double>(-1799229473)).ToString(this.BuildDecimalText(), this.culture));
				}
				ControlTextSetter.SetText.Invoke(this.reservoirTempoLabel, Module1.op<string>(-617722842));
				ControlTextSetter.SetText.Invoke(this.reservoirTitleLabel, Module1.ot<string>(1835939004));
			}
			else if ((int)this.settings.UItempo == Module1.ou<int>(1647624748))
			{
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoThetaCBox), Module1.ot<string>(1100221091)))
				{
					// This ThetaC divisor is the same one the kinematic panel uses for Thetaw in
					// its third time branch.
					ControlTextSetter.SetText.Invoke(this.invasoThetaCBox, (this.invasoCalc.ThetaC / Module1.oq<double>(-1541460056)).ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.invasoThetawBox), Module1.op<string>(195013765)))
				{
					ControlTextSetter.SetText.Invoke(this.invasoThetawBox, (this.invasoCalc.Thetaw / Module1.ot<double>(720984271)).ToString(this.BuildDecimalText(), this.culture));
				}
				// In this branch the tempo and title labels again share a single text.
				ControlTextSetter.SetText.Invoke(this.reservoirTempoLabel, Module1.oq<string>(1331604641));
				ControlTextSetter.SetText.Invoke(this.reservoirTitleLabel, Module1.oq<string>(1331604641));
			}
		}

		/// <summary>
		/// Updates the sole-piogge panel for the current units. Unlike the other two methods, the
		/// non-base branches write solePioggeW0Box and solePioggeThetawBox with no Differs check.
		/// Any text in those boxes is therefore replaced whenever a non-base unit is active.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSolePioggeDisplay()
		{
			if (this.settings.UIvolume == UI_VOLUME.METERCUBO)
			{
				// With the base volume unit only the label is set, and solePioggeW0Box keeps its
				// current text.
				ControlTextSetter.SetText.Invoke(this.solePioggeVolumeLabel, Module1.ou<string>(1234907944));
			}
			else if ((int)this.settings.UIvolume == Module1.oq<int>(431177704))
			{
				// W0 is scaled by the same factor the other panels use for invasoCalc.Qc and for
				// the kinematic Wp and Qc.
				ControlTextSetter.SetText.Invoke(this.solePioggeW0Box, (this.solePioggeCalc.W0 * Module1.ou<double>(-1835754577)).ToString(this.BuildDecimalText(), this.culture));
				ControlTextSetter.SetText.Invoke(this.solePioggeVolumeLabel, Module1.oq<string>(-1099164609));
			}

			if (this.settings.UItempo == UI_TEMPO.SECONDO)
			{
				// With the base time unit only the tempo label is set, and solePioggeThetawBox keeps its
				// current text.
				ControlTextSetter.SetText.Invoke(this.solePioggeTempoLabel, Module1.ou<string>(790674434));
			}
			else if ((int)this.settings.UItempo == Module1.os<int>(1593184557))
			{
				// Thetaw is divided by the same divisor the reservoir panel uses for Thetaw in its
				// second time branch.
				ControlTextSetter.SetText.Invoke(this.solePioggeThetawBox, (this.solePioggeCalc.Thetaw / Module1.op<double>(-1799229473)).ToString(this.BuildDecimalText(), this.culture));
				ControlTextSetter.SetText.Invoke(this.solePioggeTempoLabel, Module1.ou<string>(-542026096));
			}
			else if ((int)this.settings.UItempo == Module1.ou<int>(1647624748))
			{
				// This divisor is not shared with the third time branch of either other panel.
				ControlTextSetter.SetText.Invoke(this.solePioggeThetawBox, (this.solePioggeCalc.Thetaw / Module1.op<double>(-1618386015)).ToString(this.BuildDecimalText(), this.culture));
				ControlTextSetter.SetText.Invoke(this.solePioggeTempoLabel, Module1.ou<string>(-97792586));
			}
		}

		/// <summary>
		/// Updates the kinematic panel from cinematicCalc: four volume-type boxes (W0, Wmarone, Wp,
		/// Qc) and one time box (Thetaw). Each box is guarded by Differs, as in the reservoir
		/// panel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateKinematicDisplay()
		{
			if (this.settings.UIvolume == UI_VOLUME.METERCUBO)
			{
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicW0Box), Module1.oq<string>(1606353652)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicW0Box, this.cinematicCalc.W0.ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicWmaroneBox), Module1.oq<string>(1606353652)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicWmaroneBox, this.cinematicCalc.Wmarone.ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicWpBox), Module1.os<string>(-419329303)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicWpBox, this.cinematicCalc.Wp.ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicQcBox), Module1.op<string>(195013765)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicQcBox, this.cinematicCalc.Qc.ToString(this.BuildDecimalText(), this.culture));
				}
				// Here the volume, flow, tempo and unit labels are all set from the volume chain.
				// The time chain below sets only kinematicTitleLabel.
				ControlTextSetter.SetText.Invoke(this.kinematicVolumeLabel, Module1.op<string>(-401134274));
				ControlTextSetter.SetText.Invoke(this.kinematicFlowLabel, Module1.os<string>(845686556));
				ControlTextSetter.SetText.Invoke(this.kinematicTempoLabel, Module1.ou<string>(1234907944));
				ControlTextSetter.SetText.Invoke(this.kinematicUnitLabel, Module1.oq<string>(-910307541));
			}
			else if ((int)this.settings.UIvolume == Module1.oq<int>(431177704))
			{
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicW0Box), Module1.ou<string>(-907250459)))
				{
					// Each of W0, Wmarone, Wp and Qc is scaled by its own lookup; W0 and
					// Wmarone use lookups that no other field here uses.
					ControlTextSetter.SetText.Invoke(this.kinematicW0Box, (this.cinematicCalc.W0 * Module1.oq<double>(1483902758)).ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicWmaroneBox), Module1.op<string>(195013765)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicWmaroneBox, (this.cinematicCalc.Wmarone * Module1.op<double>(366656207)).ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicWpBox), Module1.ot<string>(1100221091)))
				{
					// Wp and Qc share one factor, while W0 and Wmarone each use a different one.
					ControlTextSetter.SetText.Invoke(this.kinematicWpBox, (this.cinematicCalc.Wp * Module1.ou<double>(-1835754577)).ToString(this.BuildDecimalText(), this.culture));
				}
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicQcBox), Module1.ou<string>(-907250459)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicQcBox, (this.cinematicCalc.Qc * Module1.ou<double>(-1835754577)).ToString(this.BuildDecimalText(), this.culture));
				}
				ControlTextSetter.SetText.Invoke(this.kinematicVolumeLabel, Module1.ot<string>(57674886));
				ControlTextSetter.SetText.Invoke(this.kinematicFlowLabel, Module1.ot<string>(650429592));
				ControlTextSetter.SetText.Invoke(this.kinematicTempoLabel, Module1.ou<string>(1679141454));
				ControlTextSetter.SetText.Invoke(this.kinematicUnitLabel, Module1.op<string>(1800496516));
			}

			if (this.settings.UItempo == UI_TEMPO.SECONDO)
			{
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicThetawBox), Module1.ou<string>(-907250459)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicThetawBox, this.cinematicCalc.Thetaw.ToString(this.BuildDecimalText(), this.culture));
				}
				ControlTextSetter.SetText.Invoke(this.kinematicTitleLabel, Module1.os<string>(1471534580));
			}
			else if ((int)this.settings.UItempo == Module1.oq<int>(431177704))
			{
				// This branch is entered when UItempo's integer equals the same value that selects
				// the second volume branch above. Thetaw is then divided by a factor of its own.
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicThetawBox), Module1.op<string>(195013765)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicThetawBox, (this.cinematicCalc.Thetaw / Module1.os<double>(-219882861)).ToString(this.BuildDecimalText(), this.culture));
				}
				// The title reuses the text that the sole-piogge tempo label gets for this unit.
				ControlTextSetter.SetText.Invoke(this.kinematicTitleLabel, Module1.ou<string>(-542026096));
			}
			else if ((int)this.settings.UItempo == Module1.os<int>(-2108173042))
			{
				if (TextInequality.Differs.Invoke(ControlTextReader.ReadText.Invoke(this.kinematicThetawBox), Module1.oq<string>(1606353652)))
				{
					ControlTextSetter.SetText.Invoke(this.kinematicThetawBox, (this.cinematicCalc.Thetaw / Module1.oq<double>(-1541460056)).ToString(this.BuildDecimalText(), this.culture));
				}
				// The title again shares its text with the sole-piogge tempo label for the same
				// unit.
				ControlTextSetter.SetText.Invoke(this.kinematicTitleLabel, Module1.ou<string>(-97792586));
			}
		}
	}
}
