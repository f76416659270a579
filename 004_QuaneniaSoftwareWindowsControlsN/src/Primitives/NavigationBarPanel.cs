using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Navigation;
using QuaneniaSoftware.Windows.Controls.Navigation.Themes;
using QuaneniaSoftware.Windows.Data;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives
{
	/// <summary>Represents a <see cref="Panel" /> which contains the <see cref="NavigationBarPane">panes</see> in a <see cref="NavigationBar" />.</summary>
	public class NavigationBarPanel : Panel
	{
		#region Private Members
		private Border border;
		private NavigationBarCustomizeButton customizeButton;
		#endregion

		#region Public Properties

		#region LargePaneCount

		private static readonly DependencyPropertyKey largePaneCountPropertyKey = DependencyProperty.RegisterReadOnly("LargePaneCount", typeof(int), typeof(NavigationBarPanel), new FrameworkPropertyMetadata(0), new ValidateValueCallback(value => ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 0)));
		
		/// <summary>Identifies the <see cref="LargePaneCount" /> dependency property.</summary>
		public static readonly DependencyProperty LargePaneCountProperty = largePaneCountPropertyKey.DependencyProperty;

		/// <summary>Returns the number of large sized panes in the <see cref="NavigationBarPanel" />.</summary>
		public int LargePaneCount
		{
			get { return (int)GetValue(LargePaneCountProperty); }
			private set { SetValue(largePaneCountPropertyKey, value); }
		}
		#endregion

		#region PaneHeight

		private static readonly DependencyPropertyKey paneHeightPropertyKey = DependencyProperty.RegisterReadOnly("PaneHeight", typeof(double), typeof(NavigationBarPanel), new FrameworkPropertyMetadata(0.0), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPositive));

		/// <summary>Identifies the <see cref="PaneHeight" /> dependency property.</summary>
		public static readonly DependencyProperty PaneHeightProperty = paneHeightPropertyKey.DependencyProperty;

		/// <summary>Returns the height of a pane in the <see cref="NavigationBarPanel" />.</summary>
		public double PaneHeight
		{
			get { return (double)GetValue(PaneHeightProperty); }
			private set { SetValue(paneHeightPropertyKey, value); }
		}
		#endregion

		#region SmallPaneCount

		private static readonly DependencyPropertyKey smallPaneCountPropertyKey = DependencyProperty.RegisterReadOnly("SmallPaneCount", typeof(int), typeof(NavigationBarPanel), new FrameworkPropertyMetadata(0), new ValidateValueCallback(value => ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 0)));
		
		/// <summary>Identifies the <see cref="SmallPaneCount" /> dependency property.</summary>
		public static readonly DependencyProperty SmallPaneCountProperty = smallPaneCountPropertyKey.DependencyProperty;

		/// <summary>Returns the number of small sized panes in the <see cref="NavigationBarPanel" />.</summary>
		public int SmallPaneCount
		{
			get { return (int)GetValue(SmallPaneCountProperty); }
			private set { SetValue(smallPaneCountPropertyKey, value); }
		}
		#endregion

		#region SmallPaneWidth

		private static readonly DependencyPropertyKey smallPaneWidthPropertyKey = DependencyProperty.RegisterReadOnly("SmallPaneWidth", typeof(double), typeof(NavigationBarPanel), new FrameworkPropertyMetadata(0.0), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPositive));

		internal static readonly DependencyProperty SmallPaneWidthProperty = smallPaneWidthPropertyKey.DependencyProperty;

		internal double SmallPaneWidth
		{
			get { return (double)GetValue(SmallPaneWidthProperty); }
			private set { SetValue(smallPaneWidthPropertyKey, value); }
		}
		#endregion

		#endregion

		#region Protected Properties

		#region LogicalChildren
		/// <summary>
		/// Gets an enumerator that enumerates the logical child <see cref="DependencyObject" /> elements of the element.
		/// </summary>
		protected override IEnumerator LogicalChildren
		{
			get
			{
				// Create the list of logical children
				var logicalChildren = new List<object>();

				if (border != null)
					logicalChildren.Add(border);

				// Add all base children
				var baseChildren = base.LogicalChildren;
				if (baseChildren != null) {
					// Must call reset on the enumerator
					baseChildren.Reset();

					while (baseChildren.MoveNext())
						logicalChildren.Add(baseChildren.Current);
				}

				if (customizeButton != null)
					logicalChildren.Add(customizeButton);

				// Return the enumerator
				return (logicalChildren.Count > 0) ? logicalChildren.GetEnumerator() : null;
			}
		}
		#endregion

		#region VisualChildrenCount
		/// <summary>
		/// Gets the number of visual child elements within this element.
		/// </summary>
		protected override int VisualChildrenCount
		{
			get
			{
				// Get the border count
				int borderCount = 0;
				if (border != null)
					borderCount = 1;

				return borderCount + base.VisualChildrenCount + (customizeButton != null ? 1 : 0);
			}
		}
		#endregion		
		#endregion

		#region Protected Methods

		#region ArrangeOverride
		/// <summary>
		/// When implemented in a derived class, positions child elements and determines a size for a <see cref="FrameworkElement" /> derived class.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			// Get the parent navigation bar
			var parent = ((NavigationBar)VisualTreeHelperExtended.GetAncestor(this, typeof(NavigationBar)));
			if (parent == null)
				return new Size();

			// Get the number of large panes to display
			int largePaneCount = Math.Min(parent.MaxLargePaneCount, Math.Max(0, (int)Math.Floor(Math.Min(100000, finalSize.Height) / this.PaneHeight) - 1)) + 1;

			// Determine the remaining client area by removing the small pane area
			double clientWidth = finalSize.Width - this.SmallPaneCount * this.SmallPaneWidth;

			if (this.customizeButton != null)
				clientWidth -= this.customizeButton.DesiredSize.Width;

			double paneLeft = clientWidth;
			double paneTop = 0;

			int paneIndex = 0;
			double remainingSmallPaneWidth = finalSize.Width;
			if (this.customizeButton != null)
				remainingSmallPaneWidth -= this.customizeButton.DesiredSize.Width;
			foreach (UIElement child in this.InternalChildren) {
				var pane = child as NavigationPane;
				if (pane != null) {
					if (pane.Visibility == Visibility.Visible) {
						if (!parent.IsMinimized) {
							if (paneIndex < (largePaneCount - 1)) {
								// Arrange a large pane
								paneIndex++;
								pane.Arrange(new Rect(0, paneTop, finalSize.Width, this.PaneHeight));

								// Se the paneTop
								paneTop += this.PaneHeight;
							}
							else {
								// Should the pane be visible as a small pane?
								if (this.SmallPaneWidth <= remainingSmallPaneWidth) {
									// Arrange a small pane
									remainingSmallPaneWidth -= this.SmallPaneWidth;
									pane.Arrange(new Rect(paneLeft, paneTop, this.SmallPaneWidth, this.PaneHeight));

									// Set the paneLeft
									paneLeft += this.SmallPaneWidth;
								}
								else {
									// Arrange a collapsed pane
									pane.Arrange(new Rect(-100, -100, 0, 0));
								}
							}
						}
						else {
							if (paneIndex < (largePaneCount - 1)) {
								// Arrange a large pane
								paneIndex++;
								pane.Arrange(new Rect(0, paneTop, finalSize.Width, this.PaneHeight));

								// Se the paneTop
								paneTop += this.PaneHeight;
							}
							else {
								// Arrange a collapsed pane
								pane.Arrange(new Rect(-100, -100, 0, 0));
							}
						}
					}
				}
			}

			if (this.border != null)
				this.border.Arrange(new Rect(0, paneTop, finalSize.Width, this.PaneHeight));

			if (this.customizeButton != null)
				this.customizeButton.Arrange(new Rect(finalSize.Width - this.customizeButton.DesiredSize.Width, paneTop, this.customizeButton.DesiredSize.Width, this.PaneHeight));

			return new Size(finalSize.Width, largePaneCount * this.PaneHeight);
		}
		#endregion

		#region GetVisualChild
		/// <summary>
		/// Returns the child at the specified index.
		/// </summary>
		protected override Visual GetVisualChild(int index)
		{
			// Get the border count
			int borderCount = 0;
			if (border != null)
				borderCount = 1;

			// Check for a border reference
			if (this.border != null) {
				// Check for the index of the border
				if (index == 0)
					return this.border;
			}

			// Check for the customize button
			if (customizeButton != null) {
				var customizeIndex = base.VisualChildrenCount + borderCount;
				if (index == customizeIndex)
					return customizeButton;
			}

			// Return the panes
			return base.GetVisualChild(index - borderCount);
		}
		#endregion

		#region MeasureOverride
		/// <summary>When overridden in a derived class, measures the size in preparation for arranging child elements.</summary>
		/// <param name="availableSize">An upper limit <see cref="Size" /> that should not be exceeded.</param>
		/// <returns>The size effectively used by the panel based on its children.</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Get the parent navigation bar
			var parent = ((NavigationBar)VisualTreeHelperExtended.GetAncestor(this, typeof(NavigationBar)));
			if (parent == null)
				return new Size();

			if (this.border == null) {
				// Create the border
				this.border = new Border();
				this.border.SetResourceReference(Control.BackgroundProperty, NavigationBarCommonDictionary.PaneHeaderBackgroundNormalBrushKey);
				this.border.SetResourceReference(Control.BorderBrushProperty, NavigationBarCommonDictionary.BorderBrushKey);
				this.border.BorderThickness = new Thickness(0, 1, 0, 0);
				this.AddLogicalChild(this.border);
				this.AddVisualChild(this.border);
			}

			if (parent.IsCustomizationEnabled) {
				if (this.customizeButton == null) {
					this.customizeButton = new NavigationBarCustomizeButton();
					this.AddLogicalChild(this.customizeButton);
					this.AddVisualChild(this.customizeButton);
				}
			} else {
				if (this.customizeButton != null) {
					this.RemoveVisualChild(this.customizeButton);
					this.RemoveLogicalChild(this.customizeButton);
					this.customizeButton = null;
				}
			}

			double availableLargeWidth = Math.Min(30000, availableSize.Width);
			double availableMediumWidth = Math.Min(20000, availableSize.Width);
			double availableSmallWidth = Math.Min(10000, availableSize.Width);

			// Reset variables
			this.LargePaneCount = 0;
			this.SmallPaneCount = 0;
			this.SmallPaneWidth = 0;
			this.PaneHeight = 0;

			// Loop through once and calculate sizes
			foreach (UIElement child in this.InternalChildren) {
				var pane = child as NavigationPane;
				if (pane != null) {
					if (pane.Visibility == Visibility.Visible) {
						if (!parent.IsMinimized) {
							// Large size
							pane.VariantSize = NavigationPaneVariantSize.Large;
							pane.Measure(new Size(availableLargeWidth, Double.PositiveInfinity));
							pane.UpdateLayout();
							this.PaneHeight = Math.Max(this.PaneHeight, pane.DesiredSize.Height);

							// Small size
							pane.VariantSize = NavigationPaneVariantSize.Small;
							pane.Measure(new Size(availableSmallWidth, Double.PositiveInfinity));
							pane.UpdateLayout();
							this.SmallPaneWidth = Math.Max(this.SmallPaneWidth, pane.DesiredSize.Width);
							this.PaneHeight = Math.Max(this.PaneHeight, pane.DesiredSize.Height);
						} else {
							// Medium size
							pane.VariantSize = NavigationPaneVariantSize.Medium;
							pane.Measure(new Size(availableMediumWidth, Double.PositiveInfinity));
							pane.UpdateLayout();
							this.PaneHeight = Math.Max(this.PaneHeight, pane.DesiredSize.Height);
						}
					}
				}
			}

			if (this.border != null) {
				this.border.Measure(availableSize);
			}

			if (this.customizeButton != null) {
				this.customizeButton.Measure(availableSize);
				this.customizeButton.UpdateLayout();
				this.PaneHeight = Math.Max(this.PaneHeight, this.customizeButton.DesiredSize.Height);
			}

			// Get the number of large panes to display
			int largePaneCount = Math.Min(parent.MaxLargePaneCount, Math.Max(0, (int)Math.Floor(Math.Min(100000, availableSize.Height) / this.PaneHeight) - 1)) + 1;

			var size = new Size(0, this.PaneHeight);

			// Loop through a second time and calculate the final size
			int paneIndex = 0;
			double remainingSmallPaneWidth = availableSize.Width;
			if (this.customizeButton != null)
				remainingSmallPaneWidth -= this.customizeButton.DesiredSize.Width;
			foreach (UIElement child in this.InternalChildren) {
				var pane = child as NavigationPane;
				if (pane != null) {
					// Make sure the item is visible
					if (pane.Visibility == Visibility.Visible) {
						if (!parent.IsMinimized) {
							if (paneIndex < (largePaneCount - 1)) {
								// Large pane
								this.LargePaneCount++;
								paneIndex++;
								pane.VariantSize = NavigationPaneVariantSize.Large;
								pane.Measure(new Size(availableSize.Width, this.PaneHeight));
								size.Width = Math.Max(size.Width, pane.DesiredSize.Width);
								size.Height += this.PaneHeight;
							}
							else {
								// Should the pane be visible as a small size
								if (this.SmallPaneWidth <= remainingSmallPaneWidth) {
									// Small pane
									this.SmallPaneCount++;
									remainingSmallPaneWidth -= this.SmallPaneWidth;
									pane.VariantSize = NavigationPaneVariantSize.Small;
									pane.Measure(new Size(this.SmallPaneWidth, this.PaneHeight));
								}
								else {
									// Collapsed pane
									pane.VariantSize = NavigationPaneVariantSize.Collapsed;
									pane.Measure(new Size(0, 0));
								}
							}
						}
						else {
							if (paneIndex < (largePaneCount - 1)) {
								// Medium pane
								this.LargePaneCount++;
								paneIndex++;
								pane.VariantSize = NavigationPaneVariantSize.Medium;
								pane.Measure(new Size(availableSize.Width, this.PaneHeight));
								size.Width = Math.Max(size.Width, pane.DesiredSize.Width);
								size.Height += this.PaneHeight;
							}
							else {
								// Collapsed pane
								pane.VariantSize = NavigationPaneVariantSize.Collapsed;
								pane.Measure(new Size(0, 0));
							}
						}
					}
					else {
						// Collapsed pane
						pane.VariantSize = NavigationPaneVariantSize.Collapsed;
					}
				}
			}

			size.Width = Math.Max(size.Width, this.SmallPaneCount * this.SmallPaneWidth);

			// Return the final desired size
			return size;
		}
		#endregion

		#endregion
	}
}
