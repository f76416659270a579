using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {

	/// <summary>
	/// Represents the panel of a <see cref="SwitcherGridListBox"/>: it lays the items out in columns of
	/// <see cref="SwitcherGridListBox.MaxRows"/> cells, at most <see cref="SwitcherGridListBox.MaxColumns"/> columns, and
	/// scrolls through them from <see cref="VisibilityIndex"/>. While it can scroll up, its first cell stays empty for the
	/// scroll button; while it can scroll down, its last cell does.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SwitcherGridListBoxPanel : Panel {

		private int visibilityIndex;

		/// <summary>Gets the number of columns shown.</summary>
		public int Columns { get; private set; }

		/// <summary>Gets the number of rows shown.</summary>
		public int Rows { get; private set; }

		/// <summary>Gets or sets the index of the first item shown.</summary>
		public int VisibilityIndex {
			get { return this.visibilityIndex; }
			set {
				if (this.visibilityIndex == value)
					return;
				this.visibilityIndex = value;
				this.InvalidateMeasure();
				this.UpdateLayout();
			}
		}

		/// <summary>Gets the number of items shown.</summary>
		public int VisibleItemsCount { get; private set; }

		/// <summary>
		/// Measures the items and works out the grid and the scroll state.
		/// </summary>
		/// <param name="availableSize">The available size.</param>
		/// <returns>The size of the grid.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			SwitcherGridListBox owner = ItemsControl.GetItemsOwner(this) as SwitcherGridListBox;
			int maxRows = (owner != null ? owner.MaxRows : 15);
			int maxColumns = (owner != null ? owner.MaxColumns : 1);
			int count = this.InternalChildren.Count;

			// The cell size is that of the largest item
			double itemWidth = (owner != null ? owner.ItemWidth : 0);
			double itemHeight = (owner != null ? owner.ItemHeight : 0);
			foreach (UIElement child in this.InternalChildren) {
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				itemWidth = Math.Max(itemWidth, child.DesiredSize.Width);
				itemHeight = Math.Max(itemHeight, child.DesiredSize.Height);
			}
			if (owner != null) {
				owner.ItemWidth = itemWidth;
				owner.ItemHeight = itemHeight;
			}

			this.Rows = Math.Max(1, Math.Min(maxRows, count));
			this.Columns = Math.Max(1, Math.Min(maxColumns, (count + this.Rows - 1) / this.Rows));
			int cells = this.Rows * this.Columns;

			// Keep the first shown item within range, then reserve the cells of the scroll buttons
			this.visibilityIndex = Math.Max(0, Math.Min(this.visibilityIndex, Math.Max(0, count - 1)));
			bool canScrollUp = (this.visibilityIndex > 0);
			int available = cells - (canScrollUp ? 1 : 0);
			bool canScrollDown = (this.visibilityIndex + available < count);
			if (canScrollDown)
				available--;
			this.VisibleItemsCount = Math.Max(0, Math.Min(available, count - this.visibilityIndex));
			if (owner != null) {
				owner.CanScrollUp = canScrollUp;
				owner.CanScrollDown = canScrollDown;
			}

			return new Size(this.Columns * itemWidth, this.Rows * itemHeight);
		}

		/// <summary>
		/// Places the shown items in their cells, column by column, and hides the others.
		/// </summary>
		/// <param name="finalSize">The final size.</param>
		/// <returns>The final size.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			SwitcherGridListBox owner = ItemsControl.GetItemsOwner(this) as SwitcherGridListBox;
			double itemWidth = (this.Columns > 0 ? finalSize.Width / this.Columns : 0);
			double itemHeight = (this.Rows > 0 ? finalSize.Height / this.Rows : 0);
			int offset = ((owner != null) && owner.CanScrollUp ? 1 : 0);

			for (int index = 0; index < this.InternalChildren.Count; index++) {
				UIElement child = this.InternalChildren[index];
				if ((index < this.visibilityIndex) || (index >= this.visibilityIndex + this.VisibleItemsCount)) {
					child.Arrange(new Rect());
					continue;
				}
				int cell = index - this.visibilityIndex + offset;
				child.Arrange(new Rect((cell / this.Rows) * itemWidth, (cell % this.Rows) * itemHeight, itemWidth, itemHeight));
			}
			return finalSize;
		}
	}
}
