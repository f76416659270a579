using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	/// <summary>
	/// Represents the panel of a <see cref="StandardMdiHost"/>: it places each window at the location and size that the
	/// host gives it (<see cref="StandardMdiHost.StandardMdiLeftProperty"/> and the like).
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class StandardMdiPanel : Panel {

		/// <summary>
		/// Measures each window at its MDI size.
		/// </summary>
		/// <param name="availableSize">The available size.</param>
		/// <returns>The size that holds all windows.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			double width = 0;
			double height = 0;
			foreach (UIElement child in this.InternalChildren) {
				Rect bounds = GetBounds(child);
				child.Measure(bounds.Size);
				width = Math.Max(width, bounds.Right);
				height = Math.Max(height, bounds.Bottom);
			}
			return new Size(double.IsInfinity(availableSize.Width) ? width : 0, double.IsInfinity(availableSize.Height) ? height : 0);
		}

		/// <summary>
		/// Arranges each window at its MDI location and size.
		/// </summary>
		/// <param name="finalSize">The final size.</param>
		/// <returns>The final size.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			foreach (UIElement child in this.InternalChildren)
				child.Arrange(GetBounds(child));
			return finalSize;
		}

		private static Rect GetBounds(UIElement child) {
			return new Rect(StandardMdiHost.GetStandardMdiLeft(child), StandardMdiHost.GetStandardMdiTop(child),
				StandardMdiHost.GetStandardMdiWidth(child), StandardMdiHost.GetStandardMdiHeight(child));
		}
	}
}
