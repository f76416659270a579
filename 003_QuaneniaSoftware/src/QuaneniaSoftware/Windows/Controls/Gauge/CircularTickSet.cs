using System;
using System.Collections;
using System.Windows;
using System.Windows.Media.Animation;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a set of tick marks with pointers and ranges.
	/// </summary>
	public class CircularTickSet : TickSetBase {

		private CircularPointerCollection pointers;
		private CircularRangeCollection ranges;
		private CircularTickCollection ticks;

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularTickSet"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public CircularTickSet() {
			this.pointers = new CircularPointerCollection(this);
			this.ranges = new CircularRangeCollection(this);
			this.ticks = new CircularTickCollection(this);
		}

		/// <summary>
		/// Arranges the pointers, ranges and ticks over the full available area.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			Rect rect = new Rect(new Point(0, 0), finalSize);
			foreach (CircularPointerBase pointer in this.Pointers) {
				pointer.Arrange(rect);
			}
			foreach (CircularRange range in this.Ranges) {
				range.Arrange(rect);
			}
			foreach (CircularTickBase tick in this.Ticks) {
				tick.Arrange(rect);
			}
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets an enumerator for the control logical tree.
		/// </summary>
		protected override IEnumerator LogicalChildren {
			get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.Pointers, this.Ranges, this.Ticks); }
		}

		/// <summary>
		/// Measures the pointers, ranges and ticks with unconstrained space.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			Size sizeAvailable = new Size(Double.PositiveInfinity, Double.PositiveInfinity);
			foreach (CircularPointerBase pointer in this.Pointers) {
				pointer.Measure(sizeAvailable);
			}
			foreach (CircularRange range in this.Ranges) {
				range.Measure(sizeAvailable);
			}
			foreach (CircularTickBase tick in this.Ticks) {
				tick.Measure(sizeAvailable);
			}
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Gets the pointer collection.
		/// </summary>
		public CircularPointerCollection Pointers {
			get { return this.pointers; }
		}

		/// <summary>
		/// Gets the range collection.
		/// </summary>
		public CircularRangeCollection Ranges {
			get { return this.ranges; }
		}

		/// <summary>
		/// Gets the tick collection.
		/// </summary>
		public CircularTickCollection Ticks {
			get { return this.ticks; }
		}
	}
}
