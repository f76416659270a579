using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
	/// <summary>
	/// Displays the tabs of tool windows.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ToolWindowTabPanel : Panel
	{
		private static readonly DependencyProperty FlexibleProperty;

		static ToolWindowTabPanel()
		{
			ToolWindowTabPanel.FlexibleProperty = DependencyProperty.RegisterAttached("Flexible", typeof(double), typeof(ToolWindowTabPanel), new FrameworkPropertyMetadata((double)(0)));
		}

		#region Property Accessors

		private static double GetFlexible(DependencyObject dependencyObject)
		{
			if (dependencyObject == null) { throw new System.ArgumentNullException("dependencyObject"); }
			return (double)dependencyObject.GetValue(FlexibleProperty);
		}
		private static void SetFlexible(DependencyObject dependencyObject, double value)
		{
			if (dependencyObject == null) { throw new System.ArgumentNullException("dependencyObject"); }
			dependencyObject.SetValue(FlexibleProperty, value);
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Arranges the contents of the panel using the width that was determined by measure.
		/// </summary>
		/// <param name="finalSize">The final size of the panel.</param>
		/// <returns></returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			double left = 0;
			foreach (UIElement element in InternalChildren)
			{
				if (element.Visibility != Visibility.Collapsed)
				{
					Rect slot = new Rect(left, 0, GetFlexible(element), finalSize.Height);
					element.Arrange(slot);
					left += slot.Width;
				}
			}
			return finalSize;
		}

		/// <summary>
		/// Determines the extent of the combined children for each tab.
		/// </summary>
		/// <param name="availableSize">The maximum width of the panel.</param>
		/// <returns></returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Leave one pixel of room when the width is limited
			if (availableSize.Width != double.PositiveInfinity)
				availableSize.Width = System.Math.Max(0, availableSize.Width - 1);

			// Measure each child with desired width
			double desiredHeight = 0;
			double width = 0;
			int count = 0;
			foreach (UIElement element in InternalChildren)
			{
				if (element.Visibility != Visibility.Collapsed)
				{
					count++;

					element.Measure(new Size(double.PositiveInfinity, availableSize.Height));

					Size size = element.DesiredSize;
					size.Width = System.Math.Ceiling(size.Width);
					size.Height = System.Math.Ceiling(size.Height);
					width += size.Width;

					if (size.Height > desiredHeight)
						desiredHeight = size.Height;
				}
			}

			// No need to share the space when all children fit
			if ((width <= availableSize.Width) || (count <= 0))
			{
				foreach (UIElement element in InternalChildren)
				{
					if (element.Visibility != Visibility.Collapsed)
						SetFlexible(element, element.DesiredSize.Width);
				}
				return new Size(width, desiredHeight);
			}

			// Determine the extent of each sibling
			double maximumWidthForChildren = System.Math.Floor(availableSize.Width / count);
			double remainingWidth = 0;
			double flexibleWidth = 0;
			int numOfFlexibleChildren = 0;
			double[] childrenWidths = new double[InternalChildren.Count];

			// First, allocate their desired width to all children that fit within the maximum width, and the maximum width to the rest
			for (int i = 0;i < InternalChildren.Count;i++)
			{
				UIElement element = InternalChildren[i];

				if (element.Visibility != Visibility.Collapsed)
				{
					childrenWidths[i] = System.Math.Ceiling(element.DesiredSize.Width);
					if (childrenWidths[i] > maximumWidthForChildren)
					{
						childrenWidths[i] = maximumWidthForChildren;
						numOfFlexibleChildren++;
					}
					else
						remainingWidth += maximumWidthForChildren - childrenWidths[i];
				}
			}

			// Next, share the unused width among the children that were sized larger than the maximum
			if (numOfFlexibleChildren>0)
				flexibleWidth = System.Math.Floor(remainingWidth / numOfFlexibleChildren);

			// Lastly, measure each child with the updated width
			double actualWidth = 0;
			for (int i = 0;i < InternalChildren.Count;i++)
			{
				UIElement element = InternalChildren[i];
				if (element.Visibility == Visibility.Collapsed)
					continue;

				if (element.DesiredSize.Width > childrenWidths[i])
				{
					if (--numOfFlexibleChildren != 0)
						childrenWidths[i] += flexibleWidth;
					else
					{
						// The last flexible child takes whatever width the other children leave
						for (int j = i + 1;j < InternalChildren.Count;j++)
							if (InternalChildren[j].Visibility != Visibility.Collapsed)
								actualWidth += childrenWidths[j];
						childrenWidths[i] = availableSize.Width - actualWidth;
					}
				}

				actualWidth += childrenWidths[i];
				SetFlexible(element, childrenWidths[i]);
				element.Measure(new Size(childrenWidths[i], desiredHeight));
			}
			// Return the total extent
			return new Size(width, desiredHeight);
		}

		#endregion
	}
}
