/*
 * Computes section readings for two groups of text boxes: the Ovoid boxes and the ModifiedOvoid
 * boxes. Each entry point calls ValidateInputs with its own integer code. On success it builds a
 * new ChannelSection, parses three input boxes into Slope, bit and biu, and writes result
 * properties formatted with numberFormat; on failure it writes placeholder text. The only state
 * kept between calls is numberFormat and settings, which most entry points refresh first through
 * Calls.SetNumberDecimalDigits. RunSecondCheck chains into RunThirdCheck and UpdateAxisReadings,
 * so the dependent modified-ovoid boxes are recomputed when the max inputs change.
 */
using System;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using System.Drawing.Drawing2D;
using App.Core;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme
    {
        /// <summary>
        /// Fills the ovoid max-discharge and max-velocity boxes. A fresh ChannelSection is built on
        /// each call, so nothing carries over between runs.
        /// </summary>
        private void RenderFirstReadings()
        {
            // Every entry point first passes the current number format and step setting to
            // Calls.SetNumberDecimalDigits, so the values formatted below follow the latest settings.
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            // ValidateInputs decides the branch: on false no ChannelSection is built, nothing is
            // parsed, and both output boxes get placeholder text instead of numbers.
            if (ValidateInputs(Module1.qi<int>(493931508)))
            {
                // The three constructor arguments come from Module1, not from any box; only Slope,
                // bit and biu carry user input.
                ChannelSection section = new ChannelSection(Module1.qj<double>(563851860), Module1.qh<double>(1305489826), Module1.qh<double>(-1252051324));

                // The input boxes are read again on every call, so an edit in any of them shows up
                // on the next run without any cached value.
                section.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidDBox));

                section.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidKsBox));

                section.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidPendBox));

                // UpdateGeometry and then b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn run only
                // after all three inputs are assigned, and the result properties are read only
                // after both calls, so this order must be kept.
                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                // dmB4bzHSrxGEGUgvIrzKQQM and NRNF7s5Kim0dr2emceomec4 are formatted with different
                // Module1 format expressions but the same numberFormat, set at the top of the
                // method.
                Calls.SetText.Invoke(OvoidQmaxBox, section.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qh<string>(-647059395), numberFormat));

                Calls.SetText.Invoke(OvoidVmaxBox, section.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            else
            {
                // On validation failure the two boxes are cleared to placeholder text, so no stale
                // number from an earlier run stays visible.
                Calls.SetText.Invoke(OvoidQmaxBox, Module1.qh<string>(841324237));

                Calls.SetText.Invoke(OvoidVmaxBox, Module1.qj<string>(-1380835633));
            }
        }
        /// <summary>
        /// Ovoid tab: finds the depth and velocity for the discharge typed in OvoidQesBox.
        /// </summary>
        private void RunFirstCheck(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qf<int>(2088269201)))
            {
                ChannelSection section = new ChannelSection(Module1.qh<double>(1494372084), Module1.qh<double>(1305489826), Module1.qg<double>(-2099177792));

                section.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidDBox));

                section.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidKsBox));

                section.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidPendBox));

                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                // Text in OvoidQesBox that matches this Module1 string skips Evaluate entirely and
                // goes to the placeholder branch, so ParseDouble never sees it.
                if (!Calls.StringsEqual.Invoke(Calls.GetText.Invoke(OvoidQesBox), Module1.qg<string>(-1777907521)))
                {
                    double flowRate = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidQesBox));

                    // settings is passed by ref, so Evaluate can change it, and settings.Steps is
                    // read again by the next SetNumberDecimalDigits call. A return of 0 leads to a
                    // translated message and placeholders instead of readings.
                    if (section.Evaluate(flowRate, ref settings) == 0)
                    {
                        Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qg<string>(-717226580)));

                        Calls.SetText.Invoke(OvoidYqesBox, Module1.qi<string>(-926893655));

                        Calls.SetText.Invoke(OvoidVqesBox, Module1.qh<string>(841324237));
                    }
                    else
                    {
                        // These two properties are read only after a nonzero Evaluate return;
                        // Y_iObN3iAHOGRPNiueGkhgY is also the velocity source in the depth-based
                        // checks.
                        Calls.SetText.Invoke(OvoidYqesBox, section.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qj<string>(2104671519), numberFormat));

                        Calls.SetText.Invoke(OvoidVqesBox, section.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
                    }
                }
                else
                {
                    // With OvoidQesBox matching the Module1 string, the section is still built and
                    // updated above, but none of its results are shown.
                    Calls.SetText.Invoke(OvoidYqesBox, Module1.qg<string>(-1777907521));

                    Calls.SetText.Invoke(OvoidVqesBox, Module1.qj<string>(-1380835633));
                }
            }
            else
            {
                // Failing ValidateInputs writes placeholders to the depth and velocity boxes
                // without reading OvoidQesBox at all.
                Calls.SetText.Invoke(OvoidYqesBox, Module1.qi<string>(-926893655));

                Calls.SetText.Invoke(OvoidVqesBox, Module1.qg<string>(-1777907521));
            }
        }
        /// <summary>
        /// Ovoid tab: finds discharge and velocity for the depth typed in OvoidYesBox.
        /// </summary>
        private void RunDepthCheck(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(-1969290630)))
            {
                // This path parses the same three inputs as the discharge check, then goes from
                // the depth straight to Propagate.
                ChannelSection section = new ChannelSection(Module1.qi<double>(-1771709394), Module1.qf<double>(-988509119), Module1.qf<double>(-1559099369));

                section.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidDBox));

                section.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidKsBox));

                section.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidPendBox));

                // Text in OvoidYesBox that matches this Module1 string writes placeholders and
                // skips parsing and Propagate.
                if (!Calls.StringsEqual.Invoke(Calls.GetText.Invoke(OvoidYesBox), Module1.qj<string>(-1380835633)))
                {
                    double depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidYesBox));

                    // Propagate takes the parsed depth, and the discharge and velocity properties
                    // are read right after it returns.
                    section.Propagate(depth);

                    // H9cLBn0QNq95vn6j9lHqXHU fills the discharge box here, while velocity comes
                    // from the same Y_iObN3iAHOGRPNiueGkhgY property that RunFirstCheck shows.
                    Calls.SetText.Invoke(OvoidQyesBox, section.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qg<string>(1920605135), numberFormat));

                    Calls.SetText.Invoke(OvoidVyesBox, section.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
                }
                else
                {
                    Calls.SetText.Invoke(OvoidQyesBox, Module1.qj<string>(-1380835633));

                    Calls.SetText.Invoke(OvoidVyesBox, Module1.qf<string>(1299822502));
                }
            }
            else
            {
                Calls.SetText.Invoke(OvoidQyesBox, Module1.qj<string>(-1380835633));

                Calls.SetText.Invoke(OvoidVyesBox, Module1.qi<string>(-926893655));
            }
        }
        /// <summary>
        /// Modified-ovoid tab: computes max discharge and velocity from ModifiedOvoidDBox, ModifiedOvoidKsBox and
        /// ModifiedOvoidPendBox, then reruns the dependent modified-ovoid checks.
        /// </summary>
        private void RunSecondCheck(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            // This is the same ValidateInputs code expression that RenderSummary uses, so both
            // methods accept or reject the same input states.
            if (ValidateInputs(Module1.qh<int>(1202783670)))
            {
                ChannelSection section = new ChannelSection(Module1.qj<double>(-1543503676), Module1.qi<double>(1640131640), Module1.qf<double>(-417918869));

                // Modified-ovoid inputs go into the same properties as the ovoid ones, each box to one
                // property: ModifiedOvoidDBox to Slope, ModifiedOvoidKsBox to bit, ModifiedOvoidPendBox to biu.
                section.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidDBox));

                section.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidKsBox));

                section.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidPendBox));

                // The order matches the ovoid max path: assign all three inputs, call
                // UpdateGeometry, then the b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn step, then
                // read the results.
                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                Calls.SetText.Invoke(ModifiedOvoidQmaxBox, section.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qj<string>(2104671519), numberFormat));

                Calls.SetText.Invoke(ModifiedOvoidVmaxBox, section.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                // Placeholders here replace only the max boxes; the chained checks below decide
                // for themselves what to write to their own boxes.
                Calls.SetText.Invoke(ModifiedOvoidQmaxBox, Module1.qg<string>(-1777907521));

                Calls.SetText.Invoke(ModifiedOvoidVmaxBox, Module1.qi<string>(-926893655));
            }

            // After the max values, the discharge-based check runs again, but only when
            // ModifiedOvoidQesBox passes this text test. Otherwise its result boxes keep their previous
            // text.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(ModifiedOvoidQesBox), Module1.qi<string>(-926893655)))
            {
                // RunThirdCheck gets the same sender and e and calls SetNumberDecimalDigits again
                // on its own before it validates.
                RunThirdCheck(sender, e);
            }

            // The depth-based check is chained the same way on ModifiedOvoidYesBox. It runs after
            // Calls.SetNumberDecimalDigits has already run at the top of this method.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(ModifiedOvoidYesBox), Module1.qi<string>(-926893655)))
            {
                // If RunThirdCheck ran just before, its Evaluate had settings by ref, and
                // UpdateAxisReadings does not refresh numberFormat from any change made there.
                UpdateAxisReadings(sender, e);
            }
        }
        /// <summary>
        /// Same modified-ovoid max computation as RunSecondCheck, but it does not chain to the dependent
        /// checks.
        /// </summary>
        private void RenderSummary()
        {
            // RenderSummary takes no event arguments, so code can call it directly; its
            // constructor and format expressions are separate Module1 calls from RunSecondCheck's.
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qh<int>(1202783670)))
            {
                // A new section on each call means results depend only on the three ModifiedOvoid
                // boxes read below.
                ChannelSection section = new ChannelSection(Module1.qf<double>(535614359), Module1.qj<double>(507341226), Module1.qj<double>(1682265568));

                section.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidDBox));

                section.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidKsBox));

                section.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidPendBox));

                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                Calls.SetText.Invoke(ModifiedOvoidQmaxBox, section.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qg<string>(1920605135), numberFormat));

                Calls.SetText.Invoke(ModifiedOvoidVmaxBox, section.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qf<string>(-761260906), numberFormat));
            }
            else
            {
                Calls.SetText.Invoke(ModifiedOvoidQmaxBox, Module1.qi<string>(-926893655));

                Calls.SetText.Invoke(ModifiedOvoidVmaxBox, Module1.qf<string>(1299822502));
            }
        }
        /// <summary>
        /// Modified-ovoid tab: finds depth and velocity for the discharge in ModifiedOvoidQesBox. Its steps match
        /// RunFirstCheck, taking input from the modified-ovoid boxes.
        /// </summary>
        private void RunThirdCheck(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            // The ValidateInputs code here is a separate expression from RunSecondCheck's, so this
            // check can fail on its own even after the max values were shown.
            if (ValidateInputs(Module1.qj<int>(-448835558)))
            {
                ChannelSection section = new ChannelSection(Module1.qj<double>(-1543503676), Module1.qf<double>(-1368902619), Module1.qf<double>(-417918869));

                section.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidDBox));

                section.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidKsBox));

                section.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidPendBox));

                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                // The test here is plain equality with the placeholder branch first, the mirror of
                // RunFirstCheck's negated test; both send matching text to placeholders.
                if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(ModifiedOvoidQesBox), Module1.qg<string>(-1777907521)))
                {
                    Calls.SetText.Invoke(ModifiedOvoidYqesBox, Module1.qh<string>(841324237));

                    Calls.SetText.Invoke(ModifiedOvoidVqesBox, Module1.qj<string>(-1380835633));
                }
                else
                {
                    // ParseDouble runs only for text that did not match the Module1 string, after
                    // the section is fully updated.
                    double flowRate = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidQesBox));

                    // A return of 0 from Evaluate shows the same translated message as the ovoid
                    // side, then placeholders.
                    if (section.Evaluate(flowRate, ref settings) == 0)
                    {
                        Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qg<string>(-717226580)));

                        Calls.SetText.Invoke(ModifiedOvoidYqesBox, Module1.qh<string>(841324237));

                        Calls.SetText.Invoke(ModifiedOvoidVqesBox, Module1.qf<string>(1299822502));
                    }
                    else
                    {
                        // The depth and velocity readings are read only after a nonzero Evaluate
                        // return, the same as on the ovoid side.
                        Calls.SetText.Invoke(ModifiedOvoidYqesBox, section.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qh<string>(-647059395), numberFormat));

                        Calls.SetText.Invoke(ModifiedOvoidVqesBox, section.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qf<string>(-761260906), numberFormat));
                    }
                }
            }
            else
            {
                Calls.SetText.Invoke(ModifiedOvoidYqesBox, Module1.qg<string>(-1777907521));

                Calls.SetText.Invoke(ModifiedOvoidVqesBox, Module1.qf<string>(1299822502));
            }
        }
        /// <summary>
        /// Modified-ovoid tab: finds discharge and velocity for the depth in ModifiedOvoidYesBox. It does not
        /// call Calls.SetNumberDecimalDigits itself. When called from RunSecondCheck, that call has already run.
        /// </summary>
        private void UpdateAxisReadings(object sender, EventArgs e)
        {
            // The method starts straight at ValidateInputs, so numberFormat keeps the digits from
            // whichever SetNumberDecimalDigits call ran last.
            if (ValidateInputs(Module1.qg<int>(638843422)))
            {
                ChannelSection section = new ChannelSection(Module1.qi<double>(1790694430), Module1.qh<double>(485374822), Module1.qf<double>(-417918869));

                section.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidDBox));

                section.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidKsBox));

                section.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidPendBox));

                // Matching text in ModifiedOvoidYesBox writes the same placeholder expression to
                // both output boxes and skips Propagate.
                if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(ModifiedOvoidYesBox), Module1.qg<string>(-1777907521)))
                {
                    Calls.SetText.Invoke(ModifiedOvoidQyesBox, Module1.qj<string>(-1380835633));

                    Calls.SetText.Invoke(ModifiedOvoidVyesBox, Module1.qj<string>(-1380835633));
                }
                else
                {
                    double depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ModifiedOvoidYesBox));

                    // As in RunDepthCheck, Propagate follows the three input assignments directly,
                    // with no UpdateGeometry call in between.
                    section.Propagate(depth);

                    // The discharge and velocity properties are read right after Propagate; their
                    // format expressions differ from each other but share numberFormat.
                    Calls.SetText.Invoke(ModifiedOvoidQyesBox, section.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qg<string>(1920605135), numberFormat));

                    Calls.SetText.Invoke(ModifiedOvoidVyesBox, section.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
                }
            }
            else
            {
                // A validation failure leaves ModifiedOvoidYesBox unread and puts placeholders in
                // both result boxes.
                Calls.SetText.Invoke(ModifiedOvoidQyesBox, Module1.qh<string>(841324237));

                Calls.SetText.Invoke(ModifiedOvoidVyesBox, Module1.qf<string>(1299822502));
            }
        }
    }
}
