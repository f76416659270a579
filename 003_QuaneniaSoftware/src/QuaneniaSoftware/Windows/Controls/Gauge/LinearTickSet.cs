namespace QuaneniaSoftware.Windows.Controls.Gauge {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using QuaneniaSoftware.Windows.Media;

    /// <summary>
    /// A collection of ticks with a shared minimum and maximum.
    /// </summary>
    public class LinearTickSet : QuaneniaSoftware.Windows.Controls.Gauge.Primitives.TickSetBase {
        private LinearPointerCollection pointers;
        private LinearRangeCollection ranges;
        private LinearTickCollection ticks;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearTickSet"/> class.
        /// </summary>
        [
        SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")
        ]
        public LinearTickSet() {
            pointers = new LinearPointerCollection(this);
            this.ranges = new LinearRangeCollection(this);
            ticks = new LinearTickCollection(this);
        }

        /// <summary>
        /// Positions the pointers, ranges and ticks of this tick set.
        /// </summary>
        /// <param name="finalSize">The final area within the parent that this element should use.</param>
        /// <returns>The actual size used.</returns>
        /// <remarks>
        /// This member overrides <see cref="FrameworkElement.ArrangeOverride"/>.
        /// </remarks>
        protected override System.Windows.Size ArrangeOverride(System.Windows.Size finalSize) {
            Rect finalRect = new Rect(new Point(0, 0), finalSize);

            foreach (QuaneniaSoftware.Windows.Controls.Gauge.Primitives.LinearPointerBase pointer in Pointers) {
                pointer.Arrange(finalRect);
            }

            foreach (LinearRange range in Ranges) {
                range.Arrange(finalRect);
            }

            foreach (QuaneniaSoftware.Windows.Controls.Gauge.Primitives.LinearTickBase tick in Ticks) {
                tick.Arrange(finalRect);
            }

            return base.ArrangeOverride(finalSize);
        }

        /// <summary>
        /// Gets an enumerator over the logical children of this element.
        /// </summary>
        /// <returns>
        /// An enumerator over the logical children of this element.
        /// </returns>
        protected override System.Collections.IEnumerator LogicalChildren {
            get {return LogicalTreeHelperExtended.Merge(base.LogicalChildren, Pointers, Ranges, Ticks);
                
            }
        }

        /// <summary>
        /// Measures the pointers, ranges and ticks of this tick set.
        /// </summary>
        /// <param name="availableSize">The available size that this element can give to child elements.</param>
        /// <returns>The size that this element determines it needs during layout.</returns>
        /// <remarks>
        /// This member overrides <see cref="FrameworkElement.MeasureOverride"/>.
        /// </remarks>
        protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize) {
            Size unboundedSize = new Size(Double.PositiveInfinity, Double.PositiveInfinity);

            foreach (QuaneniaSoftware.Windows.Controls.Gauge.Primitives.LinearPointerBase pointer in Pointers) {
                pointer.Measure(unboundedSize);
            }

            foreach (LinearRange range in Ranges) {
                range.Measure(unboundedSize);
            }

            foreach (QuaneniaSoftware.Windows.Controls.Gauge.Primitives.LinearTickBase tick in Ticks) {
                tick.Measure(unboundedSize);
            }

            return base.MeasureOverride(availableSize);
        }

        /// <summary>
        /// Gets the collection of pointers.
        /// </summary>
        /// <value>The collection of pointers.</value>
        public LinearPointerCollection Pointers {
            get {return this.pointers;
                
            }
        }

        /// <summary>
        /// Gets the collection of <see cref="LinearRange"/> instances.
        /// </summary>
        /// <value>The collection of <see cref="LinearRange"/> instances.</value>
        public LinearRangeCollection Ranges {
            get {return this.ranges;
                
            }
        }

        /// <summary>
        /// Gets the collection of ticks.
        /// </summary>
        /// <value>The collection of ticks.</value>
        public LinearTickCollection Ticks {
            get {return this.ticks;
                
            }
        }

    } // LinearTickSet
}
