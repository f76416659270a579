namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Represents a presenter used to host <see cref="Group"/> objects.
	/// </summary>
	public class GroupPresenter : ScrollableHorizontalSelector {

		/// <summary>
		/// Each table row holds the row width at index 0, a column or step count at index 1, and
		/// one VariantSize per group from index 2 onward.
		/// </summary>
		private const int SizesOffset = 2;
		private const int ColumnOffset = 1;
		private const int WidthOffset = 0;

		private int[,] groupVariantSizes;
		private int minRow = -1;
		private GroupPresenterFlagSet groupPresenterFlags = new GroupPresenterFlagSet();

		[Flags]
		private enum GroupPresenterFlags : int {
			ComputingVariantSizes = 1,
			ComputingLayout = 2,
		}

		private class GroupPresenterFlagSet {
			private GroupPresenterFlags flags;

			internal void Set(GroupPresenterFlags flag, bool value) {
				if (value) {
					this.flags |= flag;
					return;
				}
				this.flags = this.flags & ~flag;
			}
		}

		private int ExpandedVariantIndex {
			get {
				if (this.groupVariantSizes != null) {
					for (int y = 0; y < this.groupVariantSizes.GetLength(0); y++) {
						// The expanded row is the first with a column count of 0 or 1; with no
						// table, row 0 is used.
						if (this.groupVariantSizes[y, ColumnOffset] <= 1) return y;
					}
				}
				return 0;
			}
		}

		private double ExpandedWidth {
			get {
				if (this.groupVariantSizes != null) return this.groupVariantSizes[ExpandedVariantIndex, WidthOffset];
				return 0;
			}
		}

		/// <summary>
		/// Computes the layout size of the groups this presenter will display.
		/// </summary>
		internal void ComputeLayout() {
			if (this.groupVariantSizes == null) this.ComputeVariantSizes();
		}

		/// <summary>
		/// Invalidates the computed variant sizes.
		/// </summary>
		/// <param name="invalidateMeasure">A value indicating whether the measure process also should be invalidated.</param>
		internal void InvalidateVariantSizes(bool invalidateMeasure) {
			// Clearing the table makes the next layout pass rebuild it from the current groups.
			this.groupVariantSizes = null;
			if (invalidateMeasure) {
				this.InvalidateMeasure();
				// UpdateLayout runs layout at once rather than waiting for the dispatcher.
				this.UpdateLayout();
			}
		}

		private void UpdateDimensionContextInformation(double width) {
			// A zero or negative width cannot select a row, so the previous sizes are kept.
			if (width <= 0) return;

			this.groupPresenterFlags.Set(GroupPresenterFlags.ComputingLayout, true);
			try {
				this.ComputeLayout();
				if (this.groupVariantSizes == null) return;

				int localMinRow = this.minRow;
				bool isInDesignMode = DesignerProperties.GetIsInDesignMode(this);
				// Rows run from widest to narrowest, so the first row whose width fits is the
				// least reduced layout; if none fits, minRow stays on the last (minimum) row.
				for (int y = 0; y < groupVariantSizes.GetLength(0); y++) {
					this.minRow = y;
					// In design mode the width is ignored and the first row with a column count of
					// 0 is chosen.
					if (isInDesignMode) {
						if (this.groupVariantSizes[y, ColumnOffset] == 0) break;
					}
					else if (width >= this.groupVariantSizes[y, WidthOffset]) break;
				}

				// Groups are only pushed new sizes when the chosen row changed, so repeated
				// measure and arrange passes at the same width do no group work.
				if (localMinRow != this.minRow) {
					int expandedVariantIndex = this.ExpandedVariantIndex;
					for (int i = 0; i < this.Items.Count; i++) {
						Group targetGroup = (Group)this.Items[i];
						// The last argument tells the group whether this row is past the expanded
						// row, that is, whether it is being reduced.
						targetGroup.SetVariantStylingAndColumnCounts((VariantSize)this.groupVariantSizes[this.minRow, SizesOffset + i], this.groupVariantSizes[this.minRow, ColumnOffset], (this.minRow > expandedVariantIndex));
						targetGroup.UpdateLayout();
					}
				}
			}
			finally {
				this.groupPresenterFlags.Set(GroupPresenterFlags.ComputingLayout, false);
			}
		}

		private void ComputeVariantSizes() {
			this.groupPresenterFlags.Set(GroupPresenterFlags.ComputingVariantSizes, true);
			try {
				// Resetting minRow to -1 ensures the next layout pass sees a change and pushes
				// sizes to every group.
				this.minRow = -1;
				// With no groups there is no table, and layout falls back to an expanded width of
				// 0.
				if (this.Items.Count == 0) {
					this.groupVariantSizes = null;
					return;
				}

				// Compute the dimension context priorities
				List<int> dimensionContextPriorities = new List<int>();
				foreach (Group group in this.Items) {
					foreach (GroupVariant groupVariant in group.Variants) {
						if (!dimensionContextPriorities.Contains(groupVariant.Priority)) dimensionContextPriorities.Add(groupVariant.Priority);
					}
				}
				dimensionContextPriorities.Sort();

				// Determine whether the widths are constant
				bool isConstantWidth = (dimensionContextPriorities.Count == 0);
				foreach (Group group in this.Items) group.SizeVariants(isConstantWidth);

				// Create an array to hold the current sizes of the groups
				int[] currentSizes = new int[this.Items.Count];

				// Compute the number of columns when all groups are large
				int columnCount = 1;
				for (int i = 0; i < currentSizes.Length; i++) {
					currentSizes[i] = (int)VariantSize.Large;
					columnCount = Math.Max(columnCount, ((Group)this.Items[i]).GetVariantCount(VariantSize.Large));
				}

				int rowIndex = 0;
				if (dimensionContextPriorities.Count > 0) {
					// Compute the step count of each dimension context
					int[] stepCounts = new int[dimensionContextPriorities.Count];
					// The extra row beyond the Large column rows holds the minimum sizes written
					// last.
					int rowCount = columnCount + 1;
					for (int p = 0; p < dimensionContextPriorities.Count; p++) {
						int priority = dimensionContextPriorities[p];
						stepCounts[p] = 1;
						for (int i = 0; i < this.Items.Count; i++) {
							GroupVariant groupVariant = ((Group)this.Items[i]).GetVariantForAvailableSize(priority);
							// A Large-to-Medium change may take several steps, one per column, so
							// the widest such group sets the step count for this priority.
							if ((groupVariant.Size == VariantSize.Medium) && (currentSizes[i] == (int)VariantSize.Large))
								stepCounts[p] = Math.Max(stepCounts[p], groupVariant.StepCount);
							currentSizes[i] = (int)groupVariant.Size;
						}
						rowCount += stepCounts[p];
					}

					// Rows: one per column count while every group is Large, then each priority's
					// steps in ascending priority order, plus a final row for the minimum sizes.
					// Example: 3 Large columns and two priorities with 2 and 1 steps give 3 + 2 +
					// 1 + 1 = 7 rows.
					this.groupVariantSizes = new int[rowCount, SizesOffset + this.Items.Count];

					// Write the rows where all groups are large
					for (int column = columnCount - 1; column >= 0; column--) {
						this.groupVariantSizes[rowIndex, ColumnOffset] = column;
						for (int i = 0; i < this.Items.Count; i++) this.groupVariantSizes[rowIndex, SizesOffset + i] = (int)VariantSize.Large;
						rowIndex++;
					}

					// Write the rows for each dimension context
					for (int p = 0; p < dimensionContextPriorities.Count; p++) {
						int priority = dimensionContextPriorities[p];
						for (int step = stepCounts[p] - 1; step >= 0; step--) {
							this.groupVariantSizes[rowIndex, ColumnOffset] = step;
							for (int i = 0; i < this.Items.Count; i++) {
								GroupVariant groupVariant = ((Group)this.Items[i]).GetVariantForAvailableSize(priority);
								this.groupVariantSizes[rowIndex, SizesOffset + i] = (int)groupVariant.Size;
							}
							rowIndex++;
						}
					}

					// Write the minimum sizes
					for (int i = 0; i < this.Items.Count; i++) this.groupVariantSizes[rowIndex, SizesOffset + i] = (int)((Group)this.Items[i]).MinimumVariantSize;
				}
				else {
					// Compute the step count of each size reduction, shrinking groups from the right
					int[] stepCounts = new int[this.Items.Count * 3];
					int rowCount = columnCount;
					int stepIndex = 0;
					for (VariantSize size = VariantSize.Large; (int)size > 0; size--) {
						for (int lastIndex = this.Items.Count - 1; lastIndex >= 0; lastIndex--) {
							stepCounts[stepIndex] = 1;
							for (int i = 0; i < this.Items.Count; i++) {
								// Groups to the right of lastIndex are already one size smaller
								// than the current size.
								VariantSize groupSize = (VariantSize)((int)size - (i > lastIndex ? 1 : 0));
								if ((groupSize == VariantSize.Medium) && (currentSizes[i] == (int)VariantSize.Large))
									stepCounts[stepIndex] = Math.Max(stepCounts[stepIndex], ((Group)this.Items[i]).GetVariantCount(groupSize));
								currentSizes[i] = (int)groupSize;
							}
							rowCount += stepCounts[stepIndex++];
						}
					}

					this.groupVariantSizes = new int[rowCount, SizesOffset + this.Items.Count];
					stepIndex = 0;

					// Write the rows where all groups are large
					for (int column = columnCount - 1; column >= 1; column--) {
						this.groupVariantSizes[rowIndex, ColumnOffset] = column;
						for (int i = 0; i < this.Items.Count; i++) this.groupVariantSizes[rowIndex, SizesOffset + i] = (int)VariantSize.Large;
						rowIndex++;
					}

					// Write the rows for each size reduction
					for (VariantSize size = VariantSize.Large; (int)size > 0; size--) {
						for (int lastIndex = this.Items.Count - 1; lastIndex >= 0; lastIndex--) {
							for (int step = stepCounts[stepIndex++] - 1; step >= 0; step--) {
								this.groupVariantSizes[rowIndex, ColumnOffset] = step;
								for (int i = 0; i < this.Items.Count; i++) {
									Group group = (Group)this.Items[i];
									// A group never goes below its own minimum size, so some
									// reduction rows can repeat a previous row.
									VariantSize groupSize = (VariantSize)Math.Max((int)size - (i > lastIndex ? 1 : 0), (int)group.MinimumVariantSize);
									this.groupVariantSizes[rowIndex, SizesOffset + i] = (int)groupSize;
								}
								rowIndex++;
							}
						}
					}

					// Write the minimum sizes
					for (int i = 0; i < this.Items.Count; i++) this.groupVariantSizes[rowIndex, SizesOffset + i] = Math.Max(0, (int)((Group)this.Items[i]).MinimumVariantSize);
				}

				// Compute the width of each row
				int expandedVariantIndex = this.ExpandedVariantIndex;
				for (int y = 0; y < this.groupVariantSizes.GetLength(0); y++) {
					double maxContentWidth = 0;
					for (int i = 0; i < this.Items.Count; i++) {
						Group group = (Group)this.Items[i];
						VariantSize size = (VariantSize)this.groupVariantSizes[y, SizesOffset + i];
						int column = this.groupVariantSizes[y, ColumnOffset];
						// Past the expanded row, Large groups are measured at column 0 so
						// reduction rows are not widened by the extra columns used only while
						// expanding.
						if ((size == VariantSize.Large) && (y > expandedVariantIndex)) column = 0;
						maxContentWidth += group.GetWidthForVariantSize(size, column);
					}
					this.groupVariantSizes[y, WidthOffset] = (int)Math.Ceiling(maxContentWidth);
				}
			}
			finally {
				this.groupPresenterFlags.Set(GroupPresenterFlags.ComputingVariantSizes, false);
			}
		}

		/// <summary>
		/// Arranges the content of the <see cref="GroupPresenter"/> within a given final size.
		/// </summary>
		/// <param name="arrangeBounds">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		protected override Size ArrangeOverride(Size arrangeBounds) {
			this.UpdateDimensionContextInformation(arrangeBounds.Width);

			double totalSize = 0;
			foreach (Group group in this.Items) totalSize += group.DesiredSize.Width;

			// Rounded up to match the whole-number row widths in the size table.
			this.MinContentWidth = Math.Ceiling(totalSize);

			this.UpdateScrollOffset(arrangeBounds.Width);

			this.IsMinContentWidth = (arrangeBounds.Width <= this.MinContentWidth);
			return base.ArrangeOverride(arrangeBounds);
		}

		/// <summary>
		/// Provides the behavior for the Measure pass of layout. Classes can override this method to define their own Measure pass behavior.
		/// </summary>
		/// <param name="availableSize">The available size that the object can give to child objects. Infinity can be specified as a value to indicate that the object will size to whatever content is available.</param>
		/// <returns>The size that the object determines it needs during layout, based on its calculations of child object allocated sizes.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			this.UpdateDimensionContextInformation(availableSize.Width);

			Size desiredSize = base.MeasureOverride(availableSize);
			// The width is capped at the expanded width so the presenter never asks for more than
			// its groups use fully expanded; the height has a floor of 87.
			return new Size(
				Math.Min(availableSize.Width, this.ExpandedWidth),
				Math.Max(desiredSize.Height, 87)
			);
		}

		/// <summary>
		/// Called when the items change.
		/// </summary>
		/// <param name="e">A <see cref="NotifyCollectionChangedEventArgs"/> containing information about the event.</param>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);

			// The table depends on the item list, so it is dropped without a remeasure here; the
			// arrange pass rebuilds it.
			this.InvalidateVariantSizes(false);

			this.InvalidateArrange();
		}

	}
}
