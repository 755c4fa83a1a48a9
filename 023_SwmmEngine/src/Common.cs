/*
 * Holds a time-stamped numeric sample, and gives OxyPlot an annotation whose drawing is supplied
 * by the caller as a delegate. The annotation runs the base rendering first, then the delegate,
 * and reports an unbounded clipping rectangle.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing.Design;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Legends;
using OxyPlot.Series;

namespace SwmmEngine
{
    #region General

    public class DateTimeValue
    {
        private DateTime time;

        private double value;

        public DateTime Time {
            get {
                return time;
            }
            set {
                time = value;
            }
        }

        public double Value {
            get {
                return value;
            }
            set {
                this.value = value;
            }
        }

        public DateTimeValue(DateTime time, double value)
        {
            Time = time;

            Value = value;
        }
    }

    #endregion General

    public class DelegateAnnotation : Annotation
    {
        private Action<IRenderContext> rendering;

        public DelegateAnnotation(Action<IRenderContext> rendering)
        {
            Rendering = rendering;
        }

        public Action<IRenderContext> Rendering {
            get {
                return rendering;
            }
            private set {
                rendering = value;
            }
        }

        public override void Render(IRenderContext rc)
        {
            base.Render(rc);
            // Runs after base.Render with the same context; the delegate is called without a null
            // check, so a null delegate from the constructor throws here.
            Rendering(rc);
        }

        /// <summary>
        /// OxyRect.Everything lets the delegate draw anywhere rather than being clipped to the plot
        /// area.
        /// </summary>
        public override OxyRect GetClippingRect()
        {
            return OxyRect.Everything;
        }
    }
}
