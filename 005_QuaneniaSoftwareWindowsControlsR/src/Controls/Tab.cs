using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Provides data for an event related to a property value change on a <see cref="Tab"/>.
	/// </summary>
	public class TabPropertyChangedRoutedEventArgs : PropertyChangedRoutedEventArgs<Tab> {

		/// <summary>
		/// Initializes a new instance of the <see cref="TabPropertyChangedRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public TabPropertyChangedRoutedEventArgs(Tab oldValue, Tab newValue) : base(oldValue, newValue) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TabPropertyChangedRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="routedEvent">The routed event identifier for this event.</param>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public TabPropertyChangedRoutedEventArgs(RoutedEvent routedEvent, Tab oldValue, Tab newValue) : base(routedEvent, oldValue, newValue) { }
	}

	/// <summary>
	/// Provides data for an event related to a pending property value change on a <see cref="Tab"/>.
	/// </summary>
	public class TabPropertyChangingRoutedEventArgs : PropertyChangingRoutedEventArgs<Tab> {

		/// <summary>
		/// Initializes a new instance of the <see cref="TabPropertyChangingRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public TabPropertyChangingRoutedEventArgs(Tab oldValue, Tab newValue) : base(oldValue, newValue) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TabPropertyChangingRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="routedEvent">The routed event identifier for this event.</param>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public TabPropertyChangingRoutedEventArgs(RoutedEvent routedEvent, Tab oldValue, Tab newValue) : base(routedEvent, oldValue, newValue) { }
	}

	/// <summary>
	/// Represents a tab in a <see cref="Ribbon"/> which serves as the host for <see cref="Group"/> instances.
	/// </summary>
	[TemplatePart(Name = TabLabelPartName, Type = typeof(TextBlock))]
	[ContentProperty("Items")]
	public class Tab : ButtonBase {

		internal const int LabelIdealPadding = 12;
		internal const int LabelNormalPadding = 20;
		internal const int LabelResizeMinPadding = 4;
		private const string TabLabelPartName = "PART_Label";
		private RibbonControlCollection<Group> _items;
		private double _labelWidth;
		private static readonly DependencyPropertyKey IsContextualTabPropertyKey = DependencyProperty.RegisterReadOnly("IsContextualTab", typeof(bool), typeof(Controls.Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsFirstTabInContextualTabGroupPropertyKey = DependencyProperty.RegisterReadOnly("IsFirstTabInContextualTabGroup", typeof(bool), typeof(Controls.Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsLastTabInContextualTabGroupPropertyKey = DependencyProperty.RegisterReadOnly("IsLastTabInContextualTabGroup", typeof(bool), typeof(Controls.Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsMouseOverTabPropertyKey = DependencyProperty.RegisterReadOnly("IsMouseOverTab", typeof(bool), typeof(Controls.Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsTextTruncatedPropertyKey = DependencyProperty.RegisterReadOnly("IsTextTruncated", typeof(bool), typeof(Controls.Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey SeparatorOpacityPropertyKey = DependencyProperty.RegisterReadOnly("SeparatorOpacity", typeof(double), typeof(Controls.Tab), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

		internal static readonly DependencyProperty GroupScrollOffsetProperty = DependencyProperty.Register("GroupScrollOffset", typeof(double), typeof(Controls.Tab), new FrameworkPropertyMetadata(0.0));
		/// <summary>
		/// Identifies the <see cref="IsContextualTab"/> property.
		/// </summary>
		public static readonly DependencyProperty IsContextualTabProperty = IsContextualTabPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="IsFirstTabInContextualTabGroup"/> property.
		/// </summary>
		public static readonly DependencyProperty IsFirstTabInContextualTabGroupProperty = IsFirstTabInContextualTabGroupPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="IsLastTabInContextualTabGroup"/> property.
		/// </summary>
		public static readonly DependencyProperty IsLastTabInContextualTabGroupProperty = IsLastTabInContextualTabGroupPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="IsMouseOverTab"/> property.
		/// </summary>
		public static readonly DependencyProperty IsMouseOverTabProperty = IsMouseOverTabPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="IsSelected"/> dependency property.</summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(Controls.Tab), new FrameworkPropertyMetadata(false));
		/// <summary>
		/// Identifies the <see cref="IsTextTruncated"/> property.
		/// </summary>
		public static readonly DependencyProperty IsTextTruncatedProperty = IsTextTruncatedPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="SeparatorOpacity"/> dependency property.</summary>
		public static readonly DependencyProperty SeparatorOpacityProperty = SeparatorOpacityPropertyKey.DependencyProperty;

		/// <summary>
		/// Initializes static members of the <see cref="Controls.Tab"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Tab() {
			ControlBase.LabelProperty.OverrideMetadata(typeof(Controls.Tab), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(Controls.Tab.OnLabelChanged)));
			ButtonBase.ClickModeProperty.OverrideMetadata(typeof(Controls.Tab), new FrameworkPropertyMetadata(ClickMode.Press));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Controls.Tab), new FrameworkPropertyMetadata(typeof(Controls.Tab)));
			KeyTipService.CustomKeyTipPlacementCallbackProperty.OverrideMetadata(typeof(Controls.Tab), new FrameworkPropertyMetadata(new CustomKeyTipPlacementCallback(Tab.GetKeyTipPlacement)));
			KeyTipService.IsKeyTipScopeProperty.OverrideMetadata(typeof(Controls.Tab), new FrameworkPropertyMetadata(true));
			UIElement.VisibilityProperty.OverrideMetadata(typeof(Controls.Tab), new FrameworkPropertyMetadata(Visibility.Visible, new PropertyChangedCallback(Tab.OnVisibilityChanged_Hide)));

			// Handle the AccessKeyPressedEvent class event
			EventManager.RegisterClassHandler(typeof(Controls.Tab), AccessKeyManager.AccessKeyPressedEvent, new AccessKeyPressedEventHandler(RibbonControlService.OnClassAccessKeyPressed));
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="Tab"/> class.
		/// </summary>
		public Tab() {
			// Pretend as if the label was set in design mode
			if (DesignerProperties.GetIsInDesignMode(this))
				Label = "Tab";
		}

		/// <summary>
		/// Computes the key tip location for the tab, aligned to the baseline of its label.
		/// </summary>
		/// <param name="localSize">The size.</param>
		/// <param name="element">The tab.</param>
		/// <param name="keyTipVerticalPlacement">The default key tip location.</param>
		/// <returns>
		/// The key tip location.
		/// </returns>
		private static Point GetKeyTipPlacement(Size localSize, UIElement element, Point keyTipVerticalPlacement) {
			var tab = (Controls.Tab)element;
			TextBlock labelControl = tab.LabelControl;
			if (labelControl != null) {
				GeneralTransform transform = labelControl.TransformToAncestor(tab);
				Point point = transform.Transform(new Point(0, 0));
				return new Point(keyTipVerticalPlacement.X, Math.Round(point.Y + labelControl.FontFamily.Baseline * labelControl.FontSize));
			}

			return keyTipVerticalPlacement;
		}

		/// <summary>
		/// Opens the minimized popup of the parent <see cref="Ribbon"/> if the ribbon is minimized and the popup is not yet open.
		/// </summary>
		private void CollapseGroupsToPopup() {
			Ribbon ribbon = (Ribbon)VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon));
			if (ribbon != null) {
				if (ribbon.IsMinimizedPopupOpen)
					return;
				if (ribbon.IsMinimized) {
					ribbon.IsMinimizedPopupOpen = true;
					return;
				}
			}
		}

		/// <inheritdoc/>
		protected override Size MeasureOverride(Size availableSize) {
			// Measure the width of the Label since the font weight could change
			if (Label != null){
				Typeface typeface = new Typeface(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch);
				FormattedText formattedText = new FormattedText(this.Label, CultureInfo.CurrentCulture, this.FlowDirection, typeface, this.FontSize, Brushes.Black);
				_labelWidth = formattedText.Width;
			}
			else
				_labelWidth = 0.0;
			return base.MeasureOverride(availableSize);
		}
		/// <summary>
		/// Called in <see cref="UIElement.OnAccessKey"/> to implement custom <see cref="E:System.Windows.Input.AccessKeyManager.AccessKeyPressed"/> event handling.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnAccessKey(AccessKeyEventArgs e) {
			if (!e.IsMultiple) {
				if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt) {
					Focus();
					this.CollapseGroupsToPopup();
					var ribbon = (Ribbon)VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon));
					if (ribbon != null)
						KeyTipService.Current.ShowKeyTips(ribbon, this);
				}
			}
			else
				base.OnAccessKey(e);
		}
		/// <summary>
		/// Called when the tab is clicked, and selects the tab in its parent <see cref="Ribbon"/>.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnClick(Controls.ExecuteRoutedEventArgs e) {
			Ribbon ribbon = (Ribbon)VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon));
			if (ribbon != null) {
				if (ribbon.SelectedTab != this) {
					if (!ribbon.IsSelectingTab) {
						bool wasKeyboardFocused;
						if (ribbon.SelectedTab != null)
							wasKeyboardFocused = ribbon.SelectedTab.IsKeyboardFocused;
						else
							wasKeyboardFocused = false;

						ribbon.SelectedTab = this;
						if (wasKeyboardFocused && e.Reason == Controls.ExecuteReason.Keyboard)
							Ribbon.SetFocusedElement(this);
					}
				}
			}

			base.OnClick(e);
		}
		/// <summary>
		/// Creates an <see cref="AutomationPeer"/> for use by the UI Automation framework.
		/// </summary>
		/// <returns>
		/// An <see cref="AutomationPeer"/> for use by the UI Automation framework.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new TabAutomationPeer(this);
		}
		/// <inheritdoc/>
		protected override void OnIsKeyboardFocusedChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusedChanged(e);

			// Selected the tab while keyboard navigating if we're focused but not selected
			if (IsKeyboardFocused) {
				var ribbon = (Ribbon)VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon));
				if (ribbon != null) {
					if ((ribbon.SelectedTab != this) && (!ribbon.IsSelectingTab))
						ribbon.SelectedTab = this;
				}
			}
		}
		/// <inheritdoc/>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			Focus();
			this.CollapseGroupsToPopup();
			return false;
		}
		/// <summary>
		/// Called when the <see cref="E:System.Windows.UIElement.MouseLeave"/> event occurs to report that the mouse has moved away from this control.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnMouseLeave(MouseEventArgs e) {
			if (IsMouseOverTab)
				IsMouseOverTab = false;
			base.OnMouseLeave(e);
		}
		/// <inheritdoc/>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			if (IsMouseOverTab) {
				RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Mouse));
				e.Handled = true;
			}
		}
		/// <summary>
		/// Called before the <see cref="E:System.Windows.UIElement.MouseMove"/> event occurs.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnMouseMove(MouseEventArgs e) {
			Rect tabRect = new Rect(new Point(), this.RenderSize);
			if (IsMouseOverTab != tabRect.Contains(e.GetPosition(this)))
				IsMouseOverTab = !IsMouseOverTab;
			base.OnMouseMove(e);
		}
		/// <summary>
		/// Called when a change is made to <see cref="FrameworkElement.ActualWidth"/> or <see cref="FrameworkElement.ActualHeight"/> of a <see cref="FrameworkElement"/>.
		/// </summary>
		/// <param name="sizeInfo">The <see cref="SizeChangedInfo"/> for the change in size.</param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);
			IsTextTruncated = ActualWidth < ResizeMaxWidthMinPadding;
		}

		/// <summary>
		/// Called when the value for the <see cref="ControlBase.Label"/> property is changed.
		/// </summary>
		/// <param name="sender">The <see cref="T:DependencyObject"/> that triggered the event.</param>
		/// <param name="e">Event data.</param>
		private static void OnLabelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			Controls.Tab tab = (Controls.Tab)sender;

			if (tab.IsVisible) {
				TabStrip parent = ItemsControl.ItemsControlFromItemContainer(tab) as TabStrip;
				if (parent != null) {
					parent.InvalidateMeasure();
					parent.UpdateLayout();

					Ribbon parentRibbon = parent.TemplatedParent as Ribbon;
					if (parentRibbon != null)
						parentRibbon.ForceTabLayoutIteration(true);
				}
			}
		}
		/// <summary>
		/// Called when the value of the <see cref="UIElement.Visibility"/> property is changed.
		/// </summary>
		/// <param name="sender">The <see cref="T:DependencyObject"/> that triggered the event.</param> 
		/// <param name="e">Event data.</param>
		private static void OnVisibilityChanged_Hide(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			Controls.Tab tab = (Controls.Tab)sender;

			TabStrip parent = ItemsControl.ItemsControlFromItemContainer(tab) as TabStrip;
			if (parent != null) {
				Ribbon parentRibbon = parent.TemplatedParent as Ribbon;
				if (parentRibbon != null)
					parentRibbon.UpdateTabLayout();
			}
		}

		/// <summary>
		/// Gets or sets the scroll offset of the groups in the tab.
		/// </summary>
		internal double GroupScrollOffset {
			get { return (double)GetValue(GroupScrollOffsetProperty); }
			set { SetValue(GroupScrollOffsetProperty, value); }
		}

		/// <summary>
		/// Gets the ideal maximum width of the <see cref="Tab"/> including padding.
		/// </summary>
		/// <remarks>
		/// This value is used when calculating <see cref="ResizeMaxWidth"/>.
		/// </remarks>
		internal double IdealMaxWidth { get { return Tab.LabelIdealPadding + _labelWidth + Tab.LabelIdealPadding + 1.0; } }

		/// <summary>
		/// Gets or sets a value indicating whether the mouse is over the tab.
		/// </summary>
		/// <value>
		/// <c>true</c> if the mouse is over the tab; otherwise, <c>false</c>.
		/// </value>
		internal bool IsMouseOverTab {
			get { return (bool)GetValue(IsMouseOverTabProperty); }
			set { SetValue(IsMouseOverTabPropertyKey, value); }
		}
		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="Controls.Tab"/> is selected.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab is selected; otherwise, <c>false</c>.
		/// </value>
		internal bool IsSelected {
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}
		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="Controls.Tab"/> text is truncated.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab text is truncated; otherwise, <c>false</c>.
		/// </value>
		internal bool IsTextTruncated {
			get { return (bool)GetValue(IsTextTruncatedProperty); }
			set { SetValue(IsTextTruncatedPropertyKey, value); }
		}
		/// <summary>
		/// Gets the label control from the template.
		/// </summary>
		private TextBlock LabelControl { get { return (TextBlock)GetTemplateChild(TabLabelPartName); } }

		/// <summary>
		/// Gets or sets the margin offset for the label.
		/// </summary>
		/// <value>
		/// The left/right label margin.
		/// </value>
		internal double LabelMargin {
			get { return this.Padding.Left; }
			set { Padding = new Thickness(value, 0, value, 0); }
		}
		/// <summary>
		/// Gets the resize max width for the <see cref="Controls.Tab"/>.
		/// </summary>
		internal double ResizeMaxWidth {
			get {
				var contextualTabGroup = this.Parent as ContextualTabGroup;
				return this.IdealMaxWidth + (contextualTabGroup != null ? contextualTabGroup.TabAdditionalPadding : 0);
			}
		}
		/// <summary>
		/// Gets the width below which the tab text is considered truncated.
		/// </summary>
		internal double ResizeMaxWidthMinPadding { get { return Tab.LabelResizeMinPadding + _labelWidth + Tab.LabelResizeMinPadding + 1.0; } }
		internal double ResizeMinWidth { get { return Tab.LabelResizeMinPadding + Math.Min(Tab.LabelNormalPadding, _labelWidth) + Tab.LabelResizeMinPadding + 1.0; } }

		#region Properties

		/// <summary>
		/// Gets a value indicating whether this tab is a part of the <see cref="ContextualTabGroup"/>.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab is a part of the <see cref="ContextualTabGroup"/>; otherwise, <c>false</c>.
		/// </value>
		public bool IsContextualTab {
			get { return (bool)GetValue(IsContextualTabProperty); }
			internal set { SetValue(IsContextualTabPropertyKey, value); }
		}
		/// <summary>
		/// Gets a value indicating whether this <see cref="Tab"/> is the first tab in its <see cref="ContextualTabGroup"/>.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab is the first in its <see cref="ContextualTabGroup"/>; otherwise, <c>false</c>.
		/// </value>
		public bool IsFirstTabInContextualTabGroup {
			get { return (bool)GetValue(IsFirstTabInContextualTabGroupProperty); }
			internal set { SetValue(IsFirstTabInContextualTabGroupPropertyKey, value); }
		}
		/// <summary>
		/// Gets a value indicating whether this <see cref="Tab"/> is the last tab in its <see cref="ContextualTabGroup"/>.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab is the last in its <see cref="ContextualTabGroup"/>; otherwise, <c>false</c>.
		/// </value>
		public bool IsLastTabInContextualTabGroup {
			get { return (bool)GetValue(IsLastTabInContextualTabGroupProperty); }
			internal set { SetValue(IsLastTabInContextualTabGroupPropertyKey, value); }
		}
		/// <summary>
		/// Gets a collection of objects that is automatically parented to the tab.
		/// </summary>
		public RibbonControlCollection<Group> Items {
			get {
				if (_items == null)
					_items = new RibbonControlCollection<Group>(this, ControlContext.RibbonTabGroup);
				return _items;
			}
		}
		/// <summary>
		/// Gets an enumerator for logical child elements of this element.
		/// </summary>
		/// <value>An enumerator for logical child elements of this element.</value>
		protected override IEnumerator LogicalChildren { get { return Items.GetEnumerator(); } }
		/// <summary>
		/// Gets the opacity of the tab separator.
		/// </summary>
		/// <value>
		/// The opacity double value.
		/// </value>
		public double SeparatorOpacity {
			get { return (double)GetValue(SeparatorOpacityProperty); }
			internal set { SetValue(SeparatorOpacityPropertyKey, value); }
		}
		#endregion

	}
}
