using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Displays the tabs of tabbed mdi windows.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TabbedMdiTabPanel : Panel, IChildBounds {

		private int firstVisibleChildIndex;
		private int lastVisibleChildIndex;

		/// <summary>
		/// A dependency property for identifying the currently selected tab in the tabbed mdi window.
		/// </summary>
		public static readonly DependencyProperty SelectedTabProperty;

		/// <summary>
		/// This is a static constructor for the <see cref="TabbedMdiTabPanel" /> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabbedMdiTabPanel() {

			// Register dependency properties
			SelectedTabProperty = DependencyProperty.Register("SelectedTab", typeof(UIElement), typeof(TabbedMdiTabPanel), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(InvalidatePanel)));

			TabbedMdiHost.TabPlacementProperty.OverrideMetadata(typeof(TabbedMdiTabPanel), new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.AffectsArrange));
		}

		#region SelectedTab

		/// <summary>
		/// Gets or sets the value of the <see cref="SelectedTabProperty"/> dependency property.
		/// </summary>
		/// <value>A <see cref="System.Windows.UIElement"/> that represents the currently selected tab.</value>
		public UIElement SelectedTab {
			get { return this.GetValue(SelectedTabProperty) as UIElement; }
			set { this.SetValue(SelectedTabProperty, value); }
		}

		#endregion

		#region AllChildrenVisible

		/// <summary>
		/// Gets a value indicating whether all children are visible.
		/// </summary>
		/// <value><c>true</c> if all children are visible; otherwise, <c>false</c>.</value>
		public bool AllChildrenVisible {
			get {
				return (this.firstVisibleChildIndex <= 0) && (this.lastVisibleChildIndex >= this.InternalChildren.Count - 1);
			}
		}

		#endregion

		#region IChildBounds

		/// <summary>
		/// Gets the layout bounds of each child, or an empty rectangle for each child that is not shown.
		/// </summary>
		/// <returns>The bounds of the children.</returns>
		Rect[] IChildBounds.GetChildBounds() {
			Rect[] bounds = new Rect[InternalChildren.Count];
			for (int index = 0; index < InternalChildren.Count; index++) {
				FrameworkElement element = InternalChildren[index] as FrameworkElement;
				if ((element != null) && element.IsVisible && (index >= firstVisibleChildIndex) && (index <= lastVisibleChildIndex))
					bounds[index] = LayoutInformation.GetLayoutSlot(element);
				else
					bounds[index] = Rect.Empty;
			}
			return bounds;
		}

		#endregion

		#region Visible Range

		/// <summary>
		/// Keeps the visible child indices within the range of the children.
		/// </summary>
		private void CoerceVisibleIndices() {
			firstVisibleChildIndex = Math.Max(0, Math.Min(InternalChildren.Count - 1, firstVisibleChildIndex));
			lastVisibleChildIndex = Math.Max(0, Math.Min(InternalChildren.Count - 1, lastVisibleChildIndex));
		}

		/// <summary>
		/// Shrinks the visible range of children until it fits in the available width.
		/// </summary>
		/// <param name="availableWidth">The available width.</param>
		/// <param name="keepFirst">Whether the first visible child is kept and the last one moves; otherwise the last is kept.</param>
		private void TrimVisibleRange(double availableWidth, bool keepFirst) {
			if (!this.IsMeasureValid) return;

			CoerceVisibleIndices();
			if (InternalChildren.Count == 0) return;

			double width = 0;
			if (keepFirst) {
				int last = lastVisibleChildIndex;
				for (int index = firstVisibleChildIndex; index <= last; index++) {
					width += InternalChildren[index].DesiredSize.Width;
					if (!(width <= availableWidth)) return;
					lastVisibleChildIndex = index;
				}
			} else {
				int first = firstVisibleChildIndex;
				for (int index = lastVisibleChildIndex; index >= first; index--) {
					width += InternalChildren[index].DesiredSize.Width;
					if (!(width <= availableWidth)) return;
					firstVisibleChildIndex = index;
				}
			}
		}

		/// <summary>
		/// Grows the visible range of children for as long as it fits in the available width.
		/// </summary>
		/// <param name="availableWidth">The available width.</param>
		/// <param name="towardsEnd">Whether the range grows towards the last child; otherwise towards the first.</param>
		private void ExpandVisibleRange(double availableWidth, bool towardsEnd) {
			if (!this.IsMeasureValid) return;

			CoerceVisibleIndices();
			if (InternalChildren.Count == 0) return;

			double width = 0;
			for (int index = firstVisibleChildIndex; index <= lastVisibleChildIndex; index++)
				width += InternalChildren[index].DesiredSize.Width;

			if (towardsEnd) {
				for (int index = lastVisibleChildIndex + 1; index < InternalChildren.Count; index++) {
					width += InternalChildren[index].DesiredSize.Width;
					if (!(width <= availableWidth)) return;
					lastVisibleChildIndex = index;
				}
			} else {
				for (int index = firstVisibleChildIndex - 1; index >= 0; index--) {
					width += InternalChildren[index].DesiredSize.Width;
					if (!(width <= availableWidth)) return;
					firstVisibleChildIndex = index;
				}
			}
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Invalidates the layout when the <see cref="SelectedTabProperty"/> dependency property changes.
		/// </summary>
		/// <param name="d">The sender.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that indicates the event arguments.</param>
		private static void InvalidatePanel(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			TabbedMdiTabPanel me = (TabbedMdiTabPanel)d;
			if (!me.IsInitialized) return;

			UIElement[] elements = new UIElement[me.InternalChildren.Count];
			me.InternalChildren.CopyTo(elements, 0);

			foreach (UIElement element in elements) {
				me.RemoveVisualChild(element);
				me.AddVisualChild(element);
			}
		}

		/// <summary>
		/// Arranges the content of a <see cref="T:System.Windows.Controls.Panel"/> element.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		protected override Size ArrangeOverride(Size finalSize) {

			// Clip the tabs to the panel, leaving room for the selected tab to overlap the border
			if (TabbedMdiHost.GetTabPlacement(this) == TabPlacement.Bottom)
				this.Clip = new RectangleGeometry(new Rect(0, -2, finalSize.Width, finalSize.Height + 2));
			else
				this.Clip = new RectangleGeometry(new Rect(0, 0, finalSize.Width, finalSize.Height + 2));

			TrimVisibleRange(finalSize.Width, true);
			TrimVisibleRange(finalSize.Width, false);

			// Make sure the selected tab is in the visible range
			if (SelectedTab != null) {
				int selectedTabIndex = InternalChildren.IndexOf(SelectedTab);
				if (selectedTabIndex >= 0) {
					if (selectedTabIndex < firstVisibleChildIndex) {
						firstVisibleChildIndex = selectedTabIndex;
						TrimVisibleRange(finalSize.Width, true);
					} else if (selectedTabIndex > lastVisibleChildIndex) {
						lastVisibleChildIndex = selectedTabIndex;
						TrimVisibleRange(finalSize.Width, false);
					}
				}
			}

			// Fill the remaining space with neighbouring tabs
			ExpandVisibleRange(finalSize.Width, true);
			ExpandVisibleRange(finalSize.Width, false);

			double x = 0;
			int index = 0;
			foreach (UIElement element in InternalChildren) {
				double width = ((index >= firstVisibleChildIndex) && (index <= lastVisibleChildIndex)) ? element.DesiredSize.Width : 0;

				element.Arrange(new Rect(x, 0, width, finalSize.Height));
				x += width;

				Visibility visibility = (width > 0) ? Visibility.Visible : Visibility.Hidden;
				if (element.Visibility != visibility)
					element.Visibility = visibility;

				index++;
			}

			return finalSize;
		}

		/// <summary>
		/// Gets the visual child at the specified index, so that the selected tab is drawn last.
		/// </summary>
		/// <returns>The child <see cref="T:System.Windows.Media.Visual"/> that is located at the specified index value in the parent <see cref="T:System.Windows.Media.VisualCollection"/>.</returns>
		/// <param name="index">The zero-based index value of the child <see cref="T:System.Windows.Media.Visual"/> to return.</param>
		protected override Visual GetVisualChild(int index) {
			int reverseIndex = this.InternalChildren.Count - 1 - index;
			int selectedIndex = this.InternalChildren.IndexOf(this.SelectedTab);

			if (selectedIndex < 0)
				return base.GetVisualChild(index);
			if (reverseIndex == 0)
				return this.SelectedTab;
			if (reverseIndex > selectedIndex)
				return this.InternalChildren[reverseIndex];
			return this.InternalChildren[reverseIndex - 1];
		}

		/// <summary>
		/// Measures the size in layout required for child elements and determines a size for the <see cref="T:System.Windows.Controls.Panel"/> element.
		/// </summary>
		/// <param name="availableSize">The available size that parent elements can give to child elements.</param>
		/// <returns>The size that this element determines it needs during layout, based on its calculations of child element sizes.</returns>
		protected override Size MeasureOverride(Size availableSize) {

			double desiredHeight = 0.0d;
			double desiredWidth = 0.0d;

			// measure the contained elements
			foreach (UIElement element in InternalChildren) {
				element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

				Size size = element.DesiredSize;

				if (size.Height > desiredHeight)
					desiredHeight = size.Height;

				if (desiredWidth + size.Width <= availableSize.Width)
					desiredWidth += size.Width;
			}

			return new Size(desiredWidth, desiredHeight);
		}

		#endregion
	}
}
