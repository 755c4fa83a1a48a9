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
        /// Fills the Order max-discharge and max-velocity boxes. A fresh ChannelSection is built on
        /// each call, so nothing carries over between runs.
        /// </summary>
        private void RenderFirstReadings()
        {
            // Every entry point first passes the current number format and step setting to
            // RecordStore, so the values formatted below follow the latest settings.
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            // When this check fails, no section is built and both result boxes get fixed
            // placeholder text instead of numbers.
            if (ValidateInputs(Module1.qi<int>(493931508)))
            {
                ChannelSection section = new ChannelSection(Module1.qj<double>(563851860), Module1.qh<double>(1305489826), Module1.qh<double>(-1252051324));

                // Slope, bit and biu must all be set before the two calls below, because those
                // calls work from them.
                section.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderDBox));

                section.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderKsBox));

                section.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderPendBox));

                // These two calls must run before dmB4bzHSrxGEGUgvIrzKQQM and
                // NRNF7s5Kim0dr2emceomec4 are read, or the boxes show values from an incomplete
                // section.
                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                ItemHolderBT.DefaultItemBTA.Invoke(OrderQmaxBox, section.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qh<string>(-647059395), numberFormat));

                ItemHolderBT.DefaultItemBTA.Invoke(OrderVmaxBox, section.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(OrderQmaxBox, Module1.qh<string>(841324237));

                ItemHolderBT.DefaultItemBTA.Invoke(OrderVmaxBox, Module1.qj<string>(-1380835633));
            }
        }
        /// <summary>
        /// Order side: finds the depth and velocity for the discharge typed in OrderQesBox.
        /// </summary>
        private void RunFirstCheck(object sender, EventArgs e)
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qf<int>(2088269201)))
            {
                ChannelSection section = new ChannelSection(Module1.qh<double>(1494372084), Module1.qh<double>(1305489826), Module1.qg<double>(-2099177792));

                section.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderDBox));

                section.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderKsBox));

                section.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderPendBox));

                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                // An input that fails this text test skips Evaluate and leaves placeholder text in
                // both result boxes.
                if (!ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderQesBox), Module1.qg<string>(-1777907521)))
                {
                    double flowRate = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderQesBox));

                    // Evaluate receives settings by ref, so it may change them for later runs. A
                    // return of 0 shows a translated message and placeholders instead of results.
                    if (section.Evaluate(flowRate, ref settings) == 0)
                    {
                        ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qg<string>(-717226580)));

                        ItemHolderBT.DefaultItemBTA.Invoke(OrderYqesBox, Module1.qi<string>(-926893655));

                        ItemHolderBT.DefaultItemBTA.Invoke(OrderVqesBox, Module1.qh<string>(841324237));
                    }
                    else
                    {
                        // SUWUAwKh3_ddQGqrAVowkNQ and Y_iObN3iAHOGRPNiueGkhgY are read only after
                        // a nonzero Evaluate.
                        ItemHolderBT.DefaultItemBTA.Invoke(OrderYqesBox, section.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qj<string>(2104671519), numberFormat));

                        ItemHolderBT.DefaultItemBTA.Invoke(OrderVqesBox, section.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
                    }
                }
                else
                {
                    ItemHolderBT.DefaultItemBTA.Invoke(OrderYqesBox, Module1.qg<string>(-1777907521));

                    ItemHolderBT.DefaultItemBTA.Invoke(OrderVqesBox, Module1.qj<string>(-1380835633));
                }
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(OrderYqesBox, Module1.qi<string>(-926893655));

                ItemHolderBT.DefaultItemBTA.Invoke(OrderVqesBox, Module1.qg<string>(-1777907521));
            }
        }
        /// <summary>
        /// Order side: finds discharge and velocity for the depth typed in OrderYesBox.
        /// </summary>
        private void RunDepthCheck(object sender, EventArgs e)
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(-1969290630)))
            {
                // Unlike the discharge checks, this path calls Propagate directly after setting
                // Slope, bit and biu, with no call to the two section methods in between.
                ChannelSection section = new ChannelSection(Module1.qi<double>(-1771709394), Module1.qf<double>(-988509119), Module1.qf<double>(-1559099369));

                section.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderDBox));

                section.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderKsBox));

                section.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderPendBox));

                if (!ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderYesBox), Module1.qj<string>(-1380835633)))
                {
                    double depth = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderYesBox));

                    // H9cLBn0QNq95vn6j9lHqXHU and Y_iObN3iAHOGRPNiueGkhgY are read only after
                    // Propagate has run on this depth.
                    section.Propagate(depth);

                    ItemHolderBT.DefaultItemBTA.Invoke(OrderQyesBox, section.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qg<string>(1920605135), numberFormat));

                    ItemHolderBT.DefaultItemBTA.Invoke(OrderVyesBox, section.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
                }
                else
                {
                    ItemHolderBT.DefaultItemBTA.Invoke(OrderQyesBox, Module1.qj<string>(-1380835633));

                    ItemHolderBT.DefaultItemBTA.Invoke(OrderVyesBox, Module1.qf<string>(1299822502));
                }
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(OrderQyesBox, Module1.qj<string>(-1380835633));

                ItemHolderBT.DefaultItemBTA.Invoke(OrderVyesBox, Module1.qi<string>(-926893655));
            }
        }
        /// <summary>
        /// Owner side: computes max discharge and velocity from OwnerDBox, OwnerKsBox and
        /// OwnerPendBox, then reruns the dependent Owner checks.
        /// </summary>
        private void RunSecondCheck(object sender, EventArgs e)
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qh<int>(1202783670)))
            {
                ChannelSection section = new ChannelSection(Module1.qj<double>(-1543503676), Module1.qi<double>(1640131640), Module1.qf<double>(-417918869));

                // Owner inputs go into the same properties as the Order ones, each box to one
                // property: OwnerDBox to Slope, OwnerKsBox to bit, OwnerPendBox to biu.
                section.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDBox));

                section.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerKsBox));

                section.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerPendBox));

                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                ItemHolderBT.DefaultItemBTA.Invoke(OwnerQmaxBox, section.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qj<string>(2104671519), numberFormat));

                ItemHolderBT.DefaultItemBTA.Invoke(OwnerVmaxBox, section.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(OwnerQmaxBox, Module1.qg<string>(-1777907521));

                ItemHolderBT.DefaultItemBTA.Invoke(OwnerVmaxBox, Module1.qi<string>(-926893655));
            }

            // After the max values, the discharge-based check runs again, but only when
            // OwnerQesBox passes this text test. Otherwise its result boxes keep their previous
            // text.
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQesBox), Module1.qi<string>(-926893655)))
            {
                RunThirdCheck(sender, e);
            }

            // The depth-based check is chained the same way on OwnerYesBox. It runs after
            // RecordStore has already been updated at the top of this method.
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYesBox), Module1.qi<string>(-926893655)))
            {
                UpdateAxisReadings(sender, e);
            }
        }
        /// <summary>
        /// Same Owner max computation as RunSecondCheck, but it does not chain to the dependent
        /// checks.
        /// </summary>
        private void RenderSummary()
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qh<int>(1202783670)))
            {
                ChannelSection section = new ChannelSection(Module1.qf<double>(535614359), Module1.qj<double>(507341226), Module1.qj<double>(1682265568));

                section.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDBox));

                section.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerKsBox));

                section.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerPendBox));

                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                ItemHolderBT.DefaultItemBTA.Invoke(OwnerQmaxBox, section.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qg<string>(1920605135), numberFormat));

                ItemHolderBT.DefaultItemBTA.Invoke(OwnerVmaxBox, section.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qf<string>(-761260906), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(OwnerQmaxBox, Module1.qi<string>(-926893655));

                ItemHolderBT.DefaultItemBTA.Invoke(OwnerVmaxBox, Module1.qf<string>(1299822502));
            }
        }
        /// <summary>
        /// Owner side: finds depth and velocity for the discharge in OwnerQesBox. Its steps match
        /// RunFirstCheck, taking input from the Owner boxes.
        /// </summary>
        private void RunThirdCheck(object sender, EventArgs e)
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qj<int>(-448835558)))
            {
                ChannelSection section = new ChannelSection(Module1.qj<double>(-1543503676), Module1.qf<double>(-1368902619), Module1.qf<double>(-417918869));

                section.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDBox));

                section.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerKsBox));

                section.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerPendBox));

                section.UpdateGeometry();

                section.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

                // The branches are in reverse order compared with RunFirstCheck: a passing test
                // here means placeholders are shown.
                if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQesBox), Module1.qg<string>(-1777907521)))
                {
                    ItemHolderBT.DefaultItemBTA.Invoke(OwnerYqesBox, Module1.qh<string>(841324237));

                    ItemHolderBT.DefaultItemBTA.Invoke(OwnerVqesBox, Module1.qj<string>(-1380835633));
                }
                else
                {
                    double flowRate = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQesBox));

                    // A return of 0 from Evaluate shows the same translated message as the Order
                    // side, then placeholders.
                    if (section.Evaluate(flowRate, ref settings) == 0)
                    {
                        ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qg<string>(-717226580)));

                        ItemHolderBT.DefaultItemBTA.Invoke(OwnerYqesBox, Module1.qh<string>(841324237));

                        ItemHolderBT.DefaultItemBTA.Invoke(OwnerVqesBox, Module1.qf<string>(1299822502));
                    }
                    else
                    {
                        ItemHolderBT.DefaultItemBTA.Invoke(OwnerYqesBox, section.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qh<string>(-647059395), numberFormat));

                        ItemHolderBT.DefaultItemBTA.Invoke(OwnerVqesBox, section.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qf<string>(-761260906), numberFormat));
                    }
                }
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(OwnerYqesBox, Module1.qg<string>(-1777907521));

                ItemHolderBT.DefaultItemBTA.Invoke(OwnerVqesBox, Module1.qf<string>(1299822502));
            }
        }
        /// <summary>
        /// Owner side: finds discharge and velocity for the depth in OwnerYesBox. It does not
        /// update RecordStore itself. When called from RunSecondCheck, that update has already run.
        /// </summary>
        private void UpdateAxisReadings(object sender, EventArgs e)
        {
            if (ValidateInputs(Module1.qg<int>(638843422)))
            {
                ChannelSection section = new ChannelSection(Module1.qi<double>(1790694430), Module1.qh<double>(485374822), Module1.qf<double>(-417918869));

                section.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDBox));

                section.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerKsBox));

                section.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerPendBox));

                // A passing test on the depth text puts placeholder text in both result boxes, and
                // Propagate is not called.
                if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYesBox), Module1.qg<string>(-1777907521)))
                {
                    ItemHolderBT.DefaultItemBTA.Invoke(OwnerQyesBox, Module1.qj<string>(-1380835633));

                    ItemHolderBT.DefaultItemBTA.Invoke(OwnerVyesBox, Module1.qj<string>(-1380835633));
                }
                else
                {
                    double depth = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYesBox));

                    // Propagate is called right after the three inputs are set, with no call to
                    // the two section methods, as in RunDepthCheck.
                    section.Propagate(depth);

                    ItemHolderBT.DefaultItemBTA.Invoke(OwnerQyesBox, section.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qg<string>(1920605135), numberFormat));

                    ItemHolderBT.DefaultItemBTA.Invoke(OwnerVyesBox, section.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
                }
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(OwnerQyesBox, Module1.qh<string>(841324237));

                ItemHolderBT.DefaultItemBTA.Invoke(OwnerVyesBox, Module1.qf<string>(1299822502));
            }
        }
    }
}
