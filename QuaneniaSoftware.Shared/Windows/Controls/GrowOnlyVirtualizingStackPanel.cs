namespace QuaneniaSoftware.Windows.Controls {
	using System;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// A <see cref="VirtualizingStackPanel"/> whose width only grows while it is shown, so that a
	/// list does not shrink and jump as wider or narrower items scroll into view.
	/// </summary>
	public class GrowOnlyVirtualizingStackPanel : VirtualizingStackPanel {

		private double maxWidth;

		/// <summary>Measures the items, keeping the widest width seen so far.</summary>
		protected override Size MeasureOverride(Size constraint) {
			Size size = base.MeasureOverride(constraint);
			this.maxWidth = Math.Max(this.maxWidth, size.Width);
			return new Size(this.maxWidth, size.Height);
		}

		/// <summary>Forgets the widest width when the panel is hidden.</summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if ((e.Property == UIElement.IsVisibleProperty) && false.Equals(e.NewValue))
				this.maxWidth = 0;
		}
	}
}
