namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	/// <summary>
	/// The base of the horizontal strips of a Ribbon (tabs, groups) whose items can be wider than the
	/// strip: the items are shifted left by the <see cref="ScrollOffset"/>, which stays between the
	/// difference of the widths and zero.
	/// </summary>
	public abstract class ScrollableHorizontalSelector : ItemsControl {

		private static readonly DependencyPropertyKey IsMinContentWidthPropertyKey = DependencyProperty.RegisterReadOnly("IsMinContentWidth", typeof(bool), typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="IsMinContentWidth"/> dependency property.</summary>
		public static readonly DependencyProperty IsMinContentWidthProperty = IsMinContentWidthPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="ScrollOffset"/> dependency property.</summary>
		public static readonly DependencyProperty ScrollOffsetProperty = DependencyProperty.Register("ScrollOffset", typeof(double), typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsArrange, OnScrollOffsetChanged));

		private readonly TranslateTransform itemsTransform = new TranslateTransform();

		static ScrollableHorizontalSelector() {
			ClipToBoundsProperty.OverrideMetadata(typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(true));
			FocusableProperty.OverrideMetadata(typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(false));
		}

		/// <summary>Gets whether the strip is no wider than the least width its items need.</summary>
		public bool IsMinContentWidth { get { return (bool)this.GetValue(IsMinContentWidthProperty); } protected set { this.SetValue(IsMinContentWidthPropertyKey, value); } }

		/// <summary>Gets or sets the least width the items need.</summary>
		protected double MinContentWidth { get; set; }

		/// <summary>Gets the horizontal offset of the items: zero or less.</summary>
		public double ScrollOffset { get { return (double)this.GetValue(ScrollOffsetProperty); } private set { this.SetValue(ScrollOffsetProperty, value); } }

		/// <summary>Gets the offset the strip last scrolled to.</summary>
		protected double TargetScrollOffset { get; private set; }

		/// <summary>Shifts the items of the strip by the scroll offset.</summary>
		protected override Size ArrangeOverride(Size arrangeBounds) {
			Size result = base.ArrangeOverride(arrangeBounds);
			if (VisualTreeHelper.GetChildrenCount(this) > 0) {
				UIElement root = VisualTreeHelper.GetChild(this, 0) as UIElement;
				if ((root != null) && (root.RenderTransform != this.itemsTransform)) root.RenderTransform = this.itemsTransform;
			}
			return result;
		}

		private static void OnScrollOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((ScrollableHorizontalSelector)d).itemsTransform.X = (double)e.NewValue;
		}

		/// <summary>Scrolls the items to an offset, kept within the scrollable range.</summary>
		protected void ScrollTo(double offset) {
			this.TargetScrollOffset = offset;
			this.UpdateScrollOffset(this.ActualWidth);
		}

		/// <summary>Keeps the scroll offset within the range the strip width leaves.</summary>
		/// <param name="width">The width of the strip.</param>
		protected void UpdateScrollOffset(double width) {
			double minOffset = Math.Min(0, width - this.MinContentWidth);
			this.ScrollOffset = Math.Max(minOffset, Math.Min(0, this.TargetScrollOffset));
		}
	}
}
