namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// Represents a panel in a <see cref="Group"/> that lays its controls out in two or three rows:
	/// each control goes in the row its <see cref="RowProperty"/> names, the controls of a row side by side.
	/// </summary>
	public class RowPanel : Panel, IVariantControl {

		/// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(RowPanel));
		/// <summary>Identifies the Row attached property.</summary>
		public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(RowPanel), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsParentMeasure));
		/// <summary>Identifies the <see cref="RowCount"/> dependency property.</summary>
		public static readonly DependencyProperty RowCountProperty = DependencyProperty.Register("RowCount", typeof(RowPanelRowCount), typeof(RowPanel), new FrameworkPropertyMetadata(RowPanelRowCount.Three, FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(RowPanel), new FrameworkPropertyMetadata(VariantSize.Large, FrameworkPropertyMetadataOptions.AffectsMeasure, OnVariantSizeChanged));

		/// <summary>Gets or sets the context of the panel.</summary>
		public ControlContext Context { get { return (ControlContext)this.GetValue(ContextProperty); } set { this.SetValue(ContextProperty, value); } }
		/// <summary>Gets or sets the number of rows.</summary>
		public RowPanelRowCount RowCount { get { return (RowPanelRowCount)this.GetValue(RowCountProperty); } set { this.SetValue(RowCountProperty, value); } }
		/// <summary>Gets or sets the variant size of the panel.</summary>
		public VariantSize VariantSize { get { return (VariantSize)this.GetValue(VariantSizeProperty); } set { this.SetValue(VariantSizeProperty, value); } }

		private int Rows {
			get { return (this.RowCount == RowPanelRowCount.Two) ? 2 : 3; }
		}

		/// <summary>Gets the row of a control.</summary>
		public static int GetRow(UIElement element) {
			if (element == null) throw new ArgumentNullException("element");
			return (int)element.GetValue(RowProperty);
		}

		/// <summary>Sets the row of a control.</summary>
		public static void SetRow(UIElement element, int value) {
			if (element == null) throw new ArgumentNullException("element");
			element.SetValue(RowProperty, value);
		}

		private int GetRowIndex(UIElement child) {
			return Math.Max(0, Math.Min(GetRow(child), this.Rows - 1));
		}

		private static void OnVariantSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			RowPanel panel = (RowPanel)d;
			foreach (UIElement child in panel.Children) panel.PrepareChild(child);
		}

		private void PrepareChild(UIElement child) {
			IVariantControl control = child as IVariantControl;
			if (control == null) return;
			control.Context = ControlContext.RibbonTabGroupRowPanelItem;
			control.VariantSize = (this.VariantSize == VariantSize.Small) ? VariantSize.Small : VariantSize.Medium;
		}

		/// <summary>Prepares the controls added.</summary>
		protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved) {
			base.OnVisualChildrenChanged(visualAdded, visualRemoved);
			if (visualAdded is UIElement) this.PrepareChild((UIElement)visualAdded);
		}

		/// <summary>Measures the rows: the widest row gives the width, the rows together the height.</summary>
		protected override Size MeasureOverride(Size availableSize) {
			double[] widths = new double[this.Rows], heights = new double[this.Rows];
			foreach (UIElement child in this.Children) {
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				int row = this.GetRowIndex(child);
				widths[row] += child.DesiredSize.Width;
				heights[row] = Math.Max(heights[row], child.DesiredSize.Height);
			}
			double width = 0, height = 0;
			for (int row = 0; row < this.Rows; row++) {
				width = Math.Max(width, widths[row]);
				height += heights[row];
			}
			return new Size(width, height);
		}

		/// <summary>Arranges the rows evenly over the height, each row's controls side by side.</summary>
		protected override Size ArrangeOverride(Size finalSize) {
			double rowHeight = finalSize.Height / this.Rows;
			double[] lefts = new double[this.Rows];
			foreach (UIElement child in this.Children) {
				int row = this.GetRowIndex(child);
				double top = row * rowHeight + Math.Max(0, (rowHeight - child.DesiredSize.Height) / 2);
				child.Arrange(new Rect(lefts[row], top, child.DesiredSize.Width, child.DesiredSize.Height));
				lefts[row] += child.DesiredSize.Width;
			}
			return finalSize;
		}
	}
}
