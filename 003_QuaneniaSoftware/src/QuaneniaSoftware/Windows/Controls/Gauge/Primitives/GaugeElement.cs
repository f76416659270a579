/*
 * Gives gauge elements their own collection of visuals for WPF's visual-child lookup, and lets
 * outside collections add and remove logical and visual children through the ILogicalParent and
 * IVisualParent interfaces. Adding or removing a visual child through IVisualParent also marks the
 * element for a new layout and redraw.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
    using System;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Media;
    using QuaneniaSoftware.Windows.Media;

    /// <summary>
    /// Represents the base class for all elements in a gauge.
    /// </summary>
    public abstract class GaugeElement : FrameworkElement, ILogicalParent, IVisualParent {
        private VisualCollection visualChildren;

        /// <summary>
        /// Initializes a new instance of the <see cref="GaugeElement"/> class.
        /// </summary>
        protected GaugeElement() {
             this.visualChildren = new VisualCollection(this);
        }

        /// <summary>
        /// The three invalidations mark measure, arrange and render as dirty, and UpdateLayout then
        /// runs that layout pass at once instead of waiting for the dispatcher.
        /// </summary>
        private void RefreshLayout() {
            this.InvalidateArrange();
            this.InvalidateMeasure();
            this.InvalidateVisual();
            this.UpdateLayout();
        }

        /// <summary>
        /// These forward to FrameworkElement's protected methods so that outside collections can
        /// reach them.
        /// </summary>
        void ILogicalParent.AddLogicalChild(object child) {
            this.AddLogicalChild(child);
        }

        void ILogicalParent.RemoveLogicalChild(object child) {
            this.RemoveLogicalChild(child);
        }

        void IVisualParent.AddVisualChild(Visual child) {
            this.VisualChildren.Add(child);
            this.RefreshLayout();
        }

        void IVisualParent.RemoveVisualChild(Visual child) {
            VisualChildren.Remove(child);
            RefreshLayout();
        }

        /// <summary>
        /// The index is checked against VisualChildren, the same source VisualChildrenCount reads,
        /// so valid indexes run from 0 to Count minus 1.
        /// </summary>
        protected override System.Windows.Media.Visual GetVisualChild(int index) {
            if (index < 0) {
                throw new ArgumentOutOfRangeException(global::Module.Decode("", 10));
            }
            if (index >= VisualChildren.Count) {
                throw new ArgumentOutOfRangeException(global::Module.Decode("", 10));
            }
            return VisualChildren[index];
        }

        protected virtual System.Windows.Media.VisualCollection VisualChildren {
            get {return this.visualChildren;
                
            }
        }
        protected override int VisualChildrenCount {
            get {return VisualChildren.Count;
                
            }
        }
    }
}
