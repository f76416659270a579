using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	/// <summary>
	/// Represents a horizontal strip of tabs.
	/// </summary>
	public class TabStrip : ScrollableHorizontalSelector {

		// Position constants
		private const int widthMaxWidthLayoutBoundsIndex = 0;
		private const int widthIsContextualIndex = 1;
		private const int widthIdealWidthIndex = 2;
		private const int widthMinWidthIndex = 3;
		private const int widthWidthIndex = 4;
		private const int widthMinContentWidthIndex = 5;

		/// <summary>
		/// Initializes the <see cref="TabStrip"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabStrip() {
			AutomationProperties.NameProperty.OverrideMetadata(typeof(TabStrip), new FrameworkPropertyMetadata(RibbonLocalizedStrings.GetInstance().TabStrip_Name));

			EventManager.RegisterClassHandler(typeof(TabStrip), FrameworkElement.RequestBringIntoViewEvent, new RoutedEventHandler(OnRequestBringIntoView));
		}

		/// <summary>
		/// Resizes the tabs so that they fit within <paramref name="tabStripWidth"/> as well as possible.
		/// </summary>
		/// <param name="tabStripWidth">The desired width of the entire tab strip</param>
		private void ArrangeMeasure(double tabStripWidth) {

			// It is an array of arrays, where each subarray row represents the following values:
			//		[0] = Original index of the tab
			//		[1] = 1 if the tab is contextual, otherwise 0
			//		[2] = IdealWidth
			//		[3] = MinWidth (contextual tabs keep their ideal width)
			//		[4] = Width
			//		[5] = MinContentWidth
			// The extra row at the end holds the totals of all tabs.
			var tabListProperties = new double[Items.Count + 1][];

			var lastIndex = Items.Count;
			var firstContextualIndex = lastIndex;
			tabListProperties[lastIndex] = new double[6];
			tabListProperties[lastIndex][widthMaxWidthLayoutBoundsIndex] = Double.MaxValue;

			// Create a list of items with their tab properties
			for (int i = 0; i < Items.Count; i++) {
				Tab tab = (Tab)Items[i];

				// Force this since the layout may not have been performed yet (because the control is not visible, etc.)
				tab.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
				tab.UpdateLayout();

				if (tab.IsContextualTab)
					firstContextualIndex = Math.Min(firstContextualIndex, i);

				var itemProperties = tabListProperties[i] = new double[6];
				itemProperties[widthMaxWidthLayoutBoundsIndex] = i;
				itemProperties[widthIsContextualIndex] = tab.IsContextualTab ? 1 : 0;
				itemProperties[widthIdealWidthIndex] = tab.ResizeMaxWidth;
				itemProperties[widthMinWidthIndex] = tab.IsContextualTab ? tab.ResizeMaxWidth : tab.ResizeMaxWidthMinPadding;
				itemProperties[widthWidthIndex] = tab.ResizeMaxWidthMinPadding;
				itemProperties[widthMinContentWidthIndex] = tab.ResizeMinWidth;

				// Accumulate the totals in the last row
				tabListProperties[lastIndex][widthIdealWidthIndex] += itemProperties[widthIdealWidthIndex];
				tabListProperties[lastIndex][widthMinWidthIndex] += itemProperties[widthMinWidthIndex];
				tabListProperties[lastIndex][widthWidthIndex] += itemProperties[widthWidthIndex];
				tabListProperties[lastIndex][widthMinContentWidthIndex] += itemProperties[widthMinContentWidthIndex];
			}

			MinContentWidth = tabListProperties[lastIndex][widthMinContentWidthIndex];

			if (tabListProperties[lastIndex][widthIdealWidthIndex] <= tabStripWidth) {
				// All tabs fit at their ideal width
				for (int i = 0; i < Items.Count; i++)
					UpdateTabLayout((Tab)Items[i], Tab.LabelIdealPadding, tabListProperties[i][widthIdealWidthIndex]);
			}
			else if (tabListProperties[lastIndex][widthMinWidthIndex] <= tabStripWidth) {
				// Contextual tabs keep their ideal width, the other tabs share the remaining space evenly
				double extraWidth = (tabStripWidth - tabListProperties[lastIndex][widthMinWidthIndex]) / firstContextualIndex;
				for (int i = 0; i < Items.Count; i++) {
					Tab tab = (Tab)Items[i];
					if (i < firstContextualIndex)
						UpdateTabLayout(tab, Tab.LabelResizeMinPadding + extraWidth / 2, tabListProperties[i][widthMinWidthIndex] + extraWidth);
					else
						UpdateTabLayout(tab, Tab.LabelIdealPadding, tabListProperties[i][widthIdealWidthIndex]);
				}
			}
			else if ((tabListProperties[lastIndex][widthWidthIndex] <= tabStripWidth) && (lastIndex - firstContextualIndex > 0)) {
				// All tabs use minimum padding, the contextual tabs share the remaining space evenly
				double extraWidth = (tabStripWidth - tabListProperties[lastIndex][widthWidthIndex]) / (lastIndex - firstContextualIndex);
				for (int i = 0; i < Items.Count; i++) {
					Tab tab = (Tab)Items[i];
					if (i < firstContextualIndex)
						UpdateTabLayout(tab, Tab.LabelResizeMinPadding, tabListProperties[i][widthWidthIndex]);
					else
						UpdateTabLayout(tab, Tab.LabelResizeMinPadding + extraWidth / 2, tabListProperties[i][widthWidthIndex] + extraWidth);
				}
			}
			else if ((lastIndex >= 2) && (tabListProperties[lastIndex][widthMinContentWidthIndex] <= tabStripWidth)) {
				// Shrink the widest tabs first until everything fits
				double deficitWidth = tabListProperties[lastIndex][widthWidthIndex] - tabStripWidth;
				var sorter = new ContextualWidthSorter();
				while (deficitWidth > 0) {
					Array.Sort(tabListProperties, sorter);
					if ((tabListProperties[1][widthWidthIndex] == tabListProperties[1][widthMinContentWidthIndex]) && (!sorter.IsContextualFirst)) {
						sorter.IsContextualFirst = true;
						Array.Sort(tabListProperties, sorter);
					}

					double reduction = tabListProperties[1][widthWidthIndex] - tabListProperties[2][widthWidthIndex];
					if (reduction > 0)
						reduction = Math.Min(reduction, deficitWidth);
					else
						reduction = 1;

					tabListProperties[1][widthWidthIndex] -= reduction;
					deficitWidth -= reduction;
				}

				// Restore the original order
				Array.Sort(tabListProperties, new WidthMaxWidthLayoutBoundsSorter());

				for (int i = 0; i < Items.Count; i++)
					UpdateTabLayout((Tab)Items[i], Tab.LabelResizeMinPadding, tabListProperties[i][widthWidthIndex]);
			}
			else {
				// Not enough room, use the minimum content widths
				for (int i = 0; i < Items.Count; i++)
					UpdateTabLayout((Tab)Items[i], Tab.LabelResizeMinPadding, tabListProperties[i][widthMinContentWidthIndex]);
			}

			UpdateScrollOffset(tabStripWidth);
			IsMinContentWidth = tabStripWidth <= MinContentWidth;
		}

		private static void UpdateTabLayout(Tab tab, double labelMargin, double width) {
			if (tab.LabelMargin != labelMargin)
				tab.LabelMargin = labelMargin;

			double separatorOpacity = 1 - (tab.LabelMargin - 4) / 8;
			if (tab.SeparatorOpacity != separatorOpacity)
				tab.SeparatorOpacity = separatorOpacity;

			if (tab.Width != width)
				tab.Width = Math.Max(0, width);
		}

		private static void OnRequestBringIntoView(object sender, RoutedEventArgs e) {
			var tabStrip = (TabStrip)sender;
			var originalSource = e.OriginalSource as Tab;
			if (originalSource == null) return;

			double visibleLeft = 0;
			foreach (Tab tab in tabStrip.Items) {
				if (tab == originalSource) break;
				if (tab.Visibility == Visibility.Collapsed) continue;
				visibleLeft += tab.Width;
			}

			double left = Math.Abs(tabStrip.ScrollOffset), right = Math.Abs(tabStrip.ScrollOffset) + tabStrip.ActualWidth, visibleRight = visibleLeft + originalSource.Width;

			double targetScrollOffset = tabStrip.TargetScrollOffset;
			if (visibleLeft < left) {
				targetScrollOffset = -visibleLeft;
			} else if (visibleRight > right) {
				targetScrollOffset = -(visibleRight - tabStrip.ActualWidth); // Make sure it'll be all the way at the right
			}

			if (targetScrollOffset != tabStrip.TargetScrollOffset)
				tabStrip.ScrollTo(targetScrollOffset);
		}

		/// <summary>
		/// When overridden in a derived class, positions child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement"/> derived class.
		/// </summary>
		/// <param name="arrangeBounds">The final area within the parent that this element should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size used.
		/// </returns>
		protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeBounds) {
			ArrangeMeasure(arrangeBounds.Width);
			return base.ArrangeOverride(arrangeBounds);
		}

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="T:System.Windows.FrameworkElement"/>-derived class.
		/// </summary>
		/// <param name="availableSize">The available size that the parent element can give to the child elements.</param>
		/// <returns>
		/// The size that this element determines it needs during layout, based on its calculations of child element sizes.
		/// </returns>
		protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize) {
			ArrangeMeasure(availableSize.Width);
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Returns class-specific <see cref="AutomationPeer"/> subclass to associate with the <see cref="TabStrip"/>.
		/// </summary>
		/// <returns>
		/// The class-specific <see cref="AutomationPeer"/> subclass to associate with the <see cref="TabStrip"/>.
		/// </returns>
    protected override AutomationPeer OnCreateAutomationPeer() {
      return new RibbonControlAutomationPeer(this, AutomationControlType.Tab);
    }

		/// <summary>
		/// This method is invoked when the Items property changes.
		/// </summary>
		/// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
		protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			ArrangeMeasure(ActualWidth);
		}

		/// <summary>
		/// Invoked when an unhandled <see cref="E:System.Windows.FrameworkElement.SizeChanged"/> event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="sizeInfo">Details of the old and new size involved in the change.</param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);

			var ribbon = this.TemplatedParent as Ribbon;
			if (ribbon != null) ribbon.EnsureSmallIconQuickAccessToolBarVisible(false);
		}

		private class WidthMaxWidthLayoutBoundsSorter : IComparer {

			public int Compare(object arrayModelX, object arrayModelY) {
				return ((double[])arrayModelX)[widthMaxWidthLayoutBoundsIndex].CompareTo(((double[])arrayModelY)[widthMaxWidthLayoutBoundsIndex]);
			}
		}

		private class ContextualWidthSorter : IComparer {

			internal bool IsContextualFirst;

			public int Compare(object arrayModelX, object arrayModelY) {
				double[] x = (double[])arrayModelX;
				double[] y = (double[])arrayModelY;

				// Group the tabs by whether they are contextual
				if (x[widthIsContextualIndex] != y[widthIsContextualIndex]) {
					if (x[widthIsContextualIndex] < y[widthIsContextualIndex])
						return IsContextualFirst ? 1 : -1;
					else
						return IsContextualFirst ? -1 : 1;
				}

				// Within a group, the widest tabs come first so they are shrunk down first
				return -1 * x[widthWidthIndex].CompareTo(y[widthWidthIndex]);
			}
		}
	}
}
