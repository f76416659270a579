namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// Represents a panel in a <see cref="Group"/> that stacks its controls in up to three rows, or
	/// lays them side by side while they are large. The size of the controls follows the panel's
	/// variant size through its <see cref="ItemVariantBehavior"/>.
	/// </summary>
	public class StackPanel : Panel, IVariantControl {

		private static readonly DependencyPropertyKey ItemVariantSizePropertyKey = DependencyProperty.RegisterReadOnly("ItemVariantSize", typeof(VariantSize), typeof(StackPanel), new FrameworkPropertyMetadata(VariantSize.Medium, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(StackPanel));
		/// <summary>Identifies the <see cref="ItemVariantBehavior"/> dependency property.</summary>
		public static readonly DependencyProperty ItemVariantBehaviorProperty = DependencyProperty.Register("ItemVariantBehavior", typeof(StackPanelItemVariantBehavior), typeof(StackPanel), new FrameworkPropertyMetadata(StackPanelItemVariantBehavior.Default, OnVariantChanged));
		/// <summary>Identifies the <see cref="ItemVariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty ItemVariantSizeProperty = ItemVariantSizePropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="RowAlignment"/> dependency property.</summary>
		public static readonly DependencyProperty RowAlignmentProperty = DependencyProperty.Register("RowAlignment", typeof(StackPanelRowAlignment), typeof(StackPanel), new FrameworkPropertyMetadata(StackPanelRowAlignment.Top, FrameworkPropertyMetadataOptions.AffectsArrange));
		/// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(StackPanel), new FrameworkPropertyMetadata(VariantSize.Large, FrameworkPropertyMetadataOptions.AffectsMeasure, OnVariantChanged));

		/// <summary>Gets or sets the context of the panel.</summary>
		public ControlContext Context { get { return (ControlContext)this.GetValue(ContextProperty); } set { this.SetValue(ContextProperty, value); } }
		/// <summary>Gets or sets how the size of the controls follows the variant size of the panel.</summary>
		public StackPanelItemVariantBehavior ItemVariantBehavior { get { return (StackPanelItemVariantBehavior)this.GetValue(ItemVariantBehaviorProperty); } set { this.SetValue(ItemVariantBehaviorProperty, value); } }
		/// <summary>Gets the variant size of the controls.</summary>
		public VariantSize ItemVariantSize { get { return (VariantSize)this.GetValue(ItemVariantSizeProperty); } private set { this.SetValue(ItemVariantSizePropertyKey, value); } }
		/// <summary>Gets or sets how the rows are aligned when there are fewer than three.</summary>
		public StackPanelRowAlignment RowAlignment { get { return (StackPanelRowAlignment)this.GetValue(RowAlignmentProperty); } set { this.SetValue(RowAlignmentProperty, value); } }
		/// <summary>Gets or sets the variant size of the panel.</summary>
		public VariantSize VariantSize { get { return (VariantSize)this.GetValue(VariantSizeProperty); } set { this.SetValue(VariantSizeProperty, value); } }

		/// <summary>Returns the variant size of the controls for a variant size of the panel.</summary>
		internal static VariantSize GetItemVariantSize(StackPanelItemVariantBehavior behavior, VariantSize size) {
			bool isLarge = (size == VariantSize.Large), isSmall = (size == VariantSize.Small);
			switch (behavior) {
				case StackPanelItemVariantBehavior.AlwaysLarge: return VariantSize.Large;
				case StackPanelItemVariantBehavior.AlwaysMedium: return VariantSize.Medium;
				case StackPanelItemVariantBehavior.AlwaysSmall: return VariantSize.Small;
				case StackPanelItemVariantBehavior.LargeThenMediumWhenMedium: return isLarge ? VariantSize.Large : VariantSize.Medium;
				case StackPanelItemVariantBehavior.LargeThenMediumWhenSmall: return isSmall ? VariantSize.Medium : VariantSize.Large;
				case StackPanelItemVariantBehavior.LargeThenSmallWhenMedium: return isLarge ? VariantSize.Large : VariantSize.Small;
				case StackPanelItemVariantBehavior.LargeThenSmallWhenSmall: return isSmall ? VariantSize.Small : VariantSize.Large;
				case StackPanelItemVariantBehavior.MediumThenSmallWhenMedium: return isLarge ? VariantSize.Medium : VariantSize.Small;
				default: return isSmall ? VariantSize.Small : VariantSize.Medium;
			}
		}

		private static void OnVariantChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			StackPanel panel = (StackPanel)d;
			panel.ItemVariantSize = GetItemVariantSize(panel.ItemVariantBehavior, panel.VariantSize);
			foreach (UIElement child in panel.Children) panel.PrepareChild(child);
		}

		private void PrepareChild(UIElement child) {
			IVariantControl control = child as IVariantControl;
			if (control == null) return;
			control.Context = ControlContext.RibbonTabGroupStackPanelItem;
			control.VariantSize = this.ItemVariantSize;
		}

		/// <summary>Prepares the controls added.</summary>
		protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved) {
			base.OnVisualChildrenChanged(visualAdded, visualRemoved);
			if (visualAdded is UIElement) this.PrepareChild((UIElement)visualAdded);
		}

		/// <summary>Measures the controls: side by side while large, otherwise stacked.</summary>
		protected override Size MeasureOverride(Size availableSize) {
			bool isHorizontal = (this.ItemVariantSize == VariantSize.Large);
			Size result = new Size();
			foreach (UIElement child in this.Children) {
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				if (isHorizontal) result = new Size(result.Width + child.DesiredSize.Width, Math.Max(result.Height, child.DesiredSize.Height));
				else result = new Size(Math.Max(result.Width, child.DesiredSize.Width), result.Height + child.DesiredSize.Height);
			}
			return result;
		}

		/// <summary>Arranges the controls; stacked rows are centered when <see cref="RowAlignment"/> says so.</summary>
		protected override Size ArrangeOverride(Size finalSize) {
			bool isHorizontal = (this.ItemVariantSize == VariantSize.Large);
			double offset = 0, totalHeight = 0;
			foreach (UIElement child in this.Children) totalHeight += child.DesiredSize.Height;
			if ((!isHorizontal) && (this.RowAlignment == StackPanelRowAlignment.Center)) offset = Math.Max(0, (finalSize.Height - totalHeight) / 2);
			foreach (UIElement child in this.Children) {
				if (isHorizontal) {
					child.Arrange(new Rect(offset, 0, child.DesiredSize.Width, finalSize.Height));
					offset += child.DesiredSize.Width;
				}
				else {
					child.Arrange(new Rect(0, offset, finalSize.Width, child.DesiredSize.Height));
					offset += child.DesiredSize.Height;
				}
			}
			return finalSize;
		}
	}
}
