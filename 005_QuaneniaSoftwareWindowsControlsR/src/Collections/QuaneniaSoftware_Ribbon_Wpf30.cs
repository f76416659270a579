namespace QuaneniaSoftware.Windows.Controls.Ribbon.Collections {
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

/// <summary>Represents a collection of <see cref="ContextualTabGroup" /> values.</summary>
public class ContextualTabGroupCollection : RibbonControlCollection<ContextualTabGroup> {
	
	/// <summary>Initializes a new instance of the <see cref="ContextualTabGroupCollection" /> class.</summary>
	public ContextualTabGroupCollection() {
	}

	/// <summary>Initializes a new instance of the <see cref="ContextualTabGroupCollection" /> class.</summary>
	/// <param name="owner">The owner control.</param>
	public ContextualTabGroupCollection(object owner) : base(owner, ControlContext.None) {
	}

}
}

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Themes;
using QuaneniaSoftware.Windows.Media;

/// <summary>Represents a group of <see cref="Tab" />s that appear contextually.</summary>
[TemplatePart(Name = PART_LABEL, Type = typeof(Control))]
public class ContextualTabGroup : ItemsControlBase {
	
	private const string PART_LABEL = "PART_Label";

	private const double DefaultTrailingPadding = 8.0;
	
	private Size idealSize;
	
	/// <summary>Identifies the <see cref="Color" /> dependency property.</summary>
	public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(ContextualTabGroup), new FrameworkPropertyMetadata(RibbonCommonDictionary.ContextualTabGroupStockColorRed));
	
	/// <summary>Identifies the <see cref="IsActive" /> dependency property.</summary>
	public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(ContextualTabGroup), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(ContextualTabGroup.OnIsActivePropertyChanged)));
	
	/// <summary>The calculated tab width (allows other tabs to expand to meet this size).</summary>
	private double tabAdditionalPadding = -1;

	/// <summary>
	/// Initializes static members of the ContextualTabGroup class.
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	static ContextualTabGroup() {
		DefaultStyleKeyProperty.OverrideMetadata(typeof(ContextualTabGroup), new FrameworkPropertyMetadata(typeof(ContextualTabGroup)));
		FocusableProperty.OverrideMetadata(typeof(ContextualTabGroup), new FrameworkPropertyMetadata(false));
		IsTabStopProperty.OverrideMetadata(typeof(ContextualTabGroup), new FrameworkPropertyMetadata(false));
		VisibilityProperty.OverrideMetadata(typeof(ContextualTabGroup), new FrameworkPropertyMetadata(Visibility.Collapsed));
	}
	
	/// <summary>
	/// Initializes a new instance of the ContextualTabGroup class.
	/// </summary>
	public ContextualTabGroup() {
	}

	internal Size IdealSize {
		get { return this.idealSize; }
	}

	private Control LabelControl {
		get { return (Control)this.GetTemplateChild(PART_LABEL); }
	}

	private void InvalidateMeasureAndArrange() {
		Ribbon ribbon = Ribbon.GetAncestorRibbon(this);
		if (ribbon != null) ribbon.InvalidateMeasureAndArrange();
	}

	private static void OnIsActivePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		ContextualTabGroup contextualTabGroup = (ContextualTabGroup)d;
		contextualTabGroup.Visibility = contextualTabGroup.IsActive ? Visibility.Visible : Visibility.Collapsed;
		contextualTabGroup.InvalidateMeasureAndArrange();
	}

	internal double TabAdditionalPadding {
		get { 
			if (this.tabAdditionalPadding == -1) this.MeasureCore(new Size(double.PositiveInfinity, double.PositiveInfinity));
			return this.tabAdditionalPadding;
		}
	}

	internal void UpdateGlow(bool enabled, bool black) {
		if (this.LabelControl != null) {
			if (enabled) {
				OuterGlowBitmapEffect glowEffect = this.LabelControl.BitmapEffect as OuterGlowBitmapEffect;
				if (glowEffect != null) {
					glowEffect.GlowColor = (black ? Colors.Black : Colors.White);
				}
				else {
					glowEffect = new OuterGlowBitmapEffect();
					glowEffect.GlowColor = (black ? Colors.Black : Colors.White);
					glowEffect.GlowSize = 7.0;
					glowEffect.Opacity = 0.7;
					this.LabelControl.BitmapEffect = glowEffect;
				}
			}
			else {
				if (this.LabelControl.BitmapEffect != null) this.LabelControl.BitmapEffect = null;
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the color of the contextual tab group.
	/// </summary>
	/// <returns>The color of the contextual tab group.</returns>
	public Color Color {
		get { return (Color)this.GetValue(ContextualTabGroup.ColorProperty); }
		set { this.SetValue(ContextualTabGroup.ColorProperty, value); }
	}
	
	/// <summary>
	/// Gets or sets whether the contextual tab group is active.
	/// </summary>
	/// <returns>
	/// True if the contextual tab group is active; otherwise, false.
	/// </returns>
	public bool IsActive {
		get { return (bool)this.GetValue(ContextualTabGroup.IsActiveProperty); }
		set { this.SetValue(ContextualTabGroup.IsActiveProperty, value); }
	}

	/// <summary>
	/// Measures the size in layout required for child elements and determines a size for the <see cref="FrameworkElement" />-derived class.
	/// </summary>
	/// <returns>
	/// The size that this <see cref="FrameworkElement" /> determines it needs during layout, based on its calculations of child element sizes.
	/// </returns>
	/// <param name="availableSize">The available size that parent elements can give to the child elements. A child element can request a larger space than what is available; the provided size might be accommodated if scrolling or other resize behavior is possible in that particular container.</param>
	protected override Size MeasureOverride(Size availableSize) {
		this.idealSize = base.MeasureOverride(new Size(double.PositiveInfinity, double.PositiveInfinity));
		Typeface typeface = new Typeface(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch);

		string labelToMeasure = this.Label;
		if (labelToMeasure == null) labelToMeasure = string.Empty;
		FormattedText ft = new FormattedText(labelToMeasure, CultureInfo.CurrentCulture, this.FlowDirection, typeface, this.FontSize, Brushes.Black);
		this.idealSize = new Size((DefaultTrailingPadding + ft.WidthIncludingTrailingWhitespace + DefaultTrailingPadding), this.idealSize.Height);

		double totalTabWidth = 0;
		foreach (Tab tab in this.Items) {
			totalTabWidth += tab.IdealMaxWidth;
		}
		this.tabAdditionalPadding = Math.Max(0, this.idealSize.Width - totalTabWidth);
		this.idealSize.Width = Math.Max(this.idealSize.Width, totalTabWidth);

		return new Size(Math.Min(this.idealSize.Width, availableSize.Width), this.idealSize.Height);
	}

	/// <summary>
	/// Raises the notification that the <see cref="ItemsControl.ItemContainerGenerator" /> observed by this <see cref="ItemsControl" /> has changed its arrangement of sub-containers.
	/// </summary>
	/// <param name="e">A <see cref="NotifyCollectionChangedEventArgs" /> that contains information about the modification that was made to the collection.</param>
	protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
		base.OnItemsChanged(e);
		switch (e.Action) {
			case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
			case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
				foreach (object newItem in e.NewItems) {
					IVariantControl control = newItem as IVariantControl;
					if (control == null) control = ItemContainerGenerator.ContainerFromItem(newItem) as IVariantControl;
					if (control != null) control.Context = ControlContext.RibbonTab;
				}
				break;
			case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
				foreach (object item in this.Items) {
					IVariantControl control = item as IVariantControl;
					if (control == null) control = ItemContainerGenerator.ContainerFromItem(item) as IVariantControl;
					if (control != null) control.Context = ControlContext.RibbonTab;
				}
				break;
		}
		this.InvalidateMeasureAndArrange();
	}

	/// <summary>
	/// Called before the <see cref="UIElement.MouseLeftButtonUp" /> event occurs.
	/// </summary>
	/// <param name="e">Event data for the event.</param>
	protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e) {
		if (this.Items.Count > 0) {
			Tab tabToSelect = (Tab)this.Items[0];
			Ribbon ribbon = (Ribbon)VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon));
			if (ribbon != null) ribbon.SelectedTab = tabToSelect;
		}
		base.OnMouseLeftButtonUp(e);
	}

	/// <summary>Validates the items before they are added to the control.</summary>
	/// <param name="items">The items to validate.</param>
	protected override void OnValidateItems(System.Collections.IList items) {
		foreach (object item in items) {
			if ((item is Tab) == false) throw new ArgumentException("Only Tabs can be added to a ContextualTabGroup.");
		}
	}
	
	/// <summary>Returns a string representation of this item.</summary>
	/// <returns>A <see cref="String" /> value.</returns>
	public override string ToString() {
		return this.GetType().Name + " \"" + this.Label + "\"";
	}

}
}

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Collections {
using System;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

/// <summary>Represents a collection of <see cref="GroupVariant" /> values.</summary>
public class GroupVariantCollection : DeferrableObservableCollection<GroupVariant> {

	/// <summary>Initializes a new instance of the <see cref="GroupVariantCollection" /> class.</summary>
	public GroupVariantCollection() : base() {}

}
}

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
using System;
using System.Collections;
using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;

/// <summary>Represents a single version of a control within a group.</summary>
public class GroupVariant {

	private int priority;
	private VariantSize size = VariantSize.Large;
	private int stepCount = 1;

	/// <summary>Initializes a new instance of the <see cref="GroupVariant" /> class.</summary>
	public GroupVariant() : base() {}

	/// <summary>Initializes a new instance of the <see cref="GroupVariant" /> class.</summary>
	/// <param name="priority">The priority of the group variant.</param>
	/// <param name="size">The size of the group variant.</param>
	public GroupVariant(int priority, VariantSize size) : this() {
		this.priority = priority;
		this.size = size;
	}

	internal int StepCount {
		get { return this.stepCount; }
		set { this.stepCount = value; }
	}
	
	/// <summary>Gets or sets the priority of the group variant.</summary>
	/// <value>The priority of the group variant.</value>
	/// <remarks>Larger priority group variants will be shown before those with a lower priority.  A higher priority group variant will not be replaced as frequently when space is reduced.</remarks>
	public int Priority {
		get { return this.priority; }
		set { this.priority = value; }
	}
	
	/// <summary>Gets or sets the size of the group variant.</summary>
	/// <value>The size of the group variant.</value>
	public VariantSize Size {
		get { return this.size; }
		set { this.size = value; }
	}
	
	internal class PriorityComparerImpl : IComparer {
		/// <summary>Performs a comparison of two objects by their corresponding keys.</summary>
		public int Compare(object x, object y) {
			return ((GroupVariant)x).priority.CompareTo(((GroupVariant)y).priority);
		}
	}
}
}

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

[global::System.Windows.Data.ValueConversion(typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.VariantSize), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.VariantSize))]
class VariantSizeToVariantSizeConverter : IValueConverter {
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
		VariantSize variantSize = (VariantSize)value;
		if (variantSize == VariantSize.Automatic) variantSize = VariantSize.Large; // If automatic, always convert to Large.  Better to have too large of a size than too small and empty

		return variantSize;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
		return DependencyProperty.UnsetValue;
	}
}
}
