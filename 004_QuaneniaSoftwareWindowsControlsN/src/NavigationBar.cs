namespace QuaneniaSoftware.Windows.Controls.Navigation {

	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;
	using QuaneniaSoftware.Windows.Media;

	/// <summary>
	/// Represents a collection of <see cref="NavigationPane" /> instances.
	/// </summary>
	/// <remarks>A <b>NavigationBar</b> contains <see cref="NavigationPane" /> instances.  Each pane has a header, muliple <see cref="ShortcutButton" /> instances, and optional custom content.  You may specify pane customization behavior via the <see cref="ExpanderBar.CanExpandMultiple" />, <see cref="IsCustomizationEnabled" />, <see cref="IsMinimizable" />, and <see cref="NavigationPane.IsReorderable" /> properties.</remarks>
	[TemplatePart(Name = NavigationBar.PartContentArea, Type = typeof(UIElement))]
	[TemplatePart(Name = NavigationBar.PartSplitter, Type = typeof(NavigationBarSplitter))]
	public class NavigationBar : ExpanderBar {
		private const string PartContentArea = "PART_ContentArea";
		private const string PartSplitter = "PART_Splitter";

		private NavigationBarSplitter splitter;

		/// <summary>Identifies the NavigationBar.CustomizeButtonClick routed event.</summary>
		public static readonly RoutedEvent CustomizeButtonClickEvent = EventManager.RegisterRoutedEvent("CustomizeButtonClick", RoutingStrategy.Bubble, typeof(EventHandler<ContextMenuItemRoutedEventArgs>), typeof(NavigationBar));

		/// <summary>Identifies the NavigationBar.Expanded routed event.</summary>
		public static readonly RoutedEvent ExpandedEvent = EventManager.RegisterRoutedEvent("Expanded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NavigationBar));

		/// <summary>Identifies the NavigationBar.Minimized routed event.</summary>
		public static readonly RoutedEvent MinimizedEvent = EventManager.RegisterRoutedEvent("Minimized", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NavigationBar));

		/// <summary>Identifies the NavigationBar.PopupClosed routed event.</summary>
		public static readonly RoutedEvent PopupClosedEvent = EventManager.RegisterRoutedEvent("PopupClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NavigationBar));

		/// <summary>Identifies the NavigationBar.PopupOpened routed event.</summary>
		public static readonly RoutedEvent PopupOpenedEvent = EventManager.RegisterRoutedEvent("PopupOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NavigationBar));

		/// <summary>Identifies the ArePanesVisible dependency property.</summary>
		public static readonly DependencyProperty ArePanesVisibleProperty = DependencyProperty.Register("ArePanesVisible",
			typeof(bool), typeof(NavigationBar),
			new FrameworkPropertyMetadata(true));
		
		/// <summary>Identifies the ContentWidth dependency property.</summary>
		public static readonly DependencyProperty ContentWidthProperty = DependencyProperty.Register("ContentWidth",
			typeof(double), typeof(NavigationBar),
			new FrameworkPropertyMetadata(double.NaN),
			new ValidateValueCallback(QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsPositiveOrNaN));

		private static readonly DependencyPropertyKey maxPopupHeightPropertyKey = DependencyProperty.RegisterReadOnly("MaxPopupHeight",
			typeof(double), typeof(NavigationBar),
			new FrameworkPropertyMetadata(double.NaN), new ValidateValueCallback(QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsPositiveOrNaN));

		/// <summary>Identifies the MaxPopupHeight dependency property.</summary>
		public static readonly DependencyProperty MaxPopupHeightProperty = maxPopupHeightPropertyKey.DependencyProperty;

		/// <summary>Identifies the HeaderFontSize dependency property.</summary>
		public static readonly DependencyProperty HeaderFontSizeProperty = DependencyProperty.Register("HeaderFontSize",
			typeof(double), typeof(NavigationBar),
			new FrameworkPropertyMetadata(double.NaN, null,
				new CoerceValueCallback(HeaderFontSizeProperty_CoerceValue)),
			new ValidateValueCallback(QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsPositiveOrNaN));

		private static readonly DependencyPropertyKey selectedPanePropertyKey = DependencyProperty.RegisterReadOnly("SelectedPane",
			typeof(NavigationPane), typeof(NavigationBar),
			new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the SelectedPane dependency property.</summary>
		public static readonly DependencyProperty SelectedPaneProperty = selectedPanePropertyKey.DependencyProperty;

		/// <summary>Identifies the IsCustomizationEnabled dependency property.</summary>
		public static readonly DependencyProperty IsCustomizationEnabledProperty = DependencyProperty.Register("IsCustomizationEnabled",
			typeof(bool), typeof(NavigationBar),
			new FrameworkPropertyMetadata(true, new PropertyChangedCallback(IsCustomizationEnabledProperty_PropertyChanged)));

		/// <summary>Identifies the IsMinimizable dependency property.</summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Minimizable")]
		public static readonly DependencyProperty IsMinimizableProperty = DependencyProperty.Register("IsMinimizable",
			typeof(bool), typeof(NavigationBar),
			new FrameworkPropertyMetadata(true, new PropertyChangedCallback(IsMinimizableProperty_PropertyChanged)));

		/// <summary>Identifies the IsMinimized dependency property.</summary>
		public static readonly DependencyProperty IsMinimizedProperty = DependencyProperty.Register("IsMinimized",
			typeof(bool), typeof(NavigationBar),
			new FrameworkPropertyMetadata(false, new PropertyChangedCallback(IsMinimizedProperty_PropertyChanged)));

		/// <summary>Identifies the IsPopupOpen dependency property.</summary>
		public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen",
			typeof(bool), typeof(NavigationBar),
			new FrameworkPropertyMetadata(false, new PropertyChangedCallback(IsPopupOpenProperty_PropertyChanged)));

		/// <summary>Identifies the MaxLargePaneCount dependency property.</summary>
		public static readonly DependencyProperty MaxLargePaneCountProperty = DependencyProperty.Register("MaxLargePaneCount",
			typeof(int), typeof(NavigationBar),
			new FrameworkPropertyMetadata(5, new PropertyChangedCallback(MaxLargePaneCountProperty_PropertyChanged)),
			new ValidateValueCallback(value => QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 0)));

		/// <summary>Identifies the MinimizesLeft dependency property.</summary>
		public static readonly DependencyProperty MinimizesLeftProperty = DependencyProperty.Register("MinimizesLeft",
			typeof(bool), typeof(NavigationBar),
			new FrameworkPropertyMetadata(true));

		/// <summary>Identifies the PopupResizeMode dependency property.</summary>
		public static readonly DependencyProperty PopupResizeModeProperty = DependencyProperty.Register("PopupResizeMode",
			typeof(ControlResizeMode), typeof(NavigationBar),
			new FrameworkPropertyMetadata(ControlResizeMode.Both));

		/// <summary>Identifies the Title dependency property.</summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title",
			typeof(string), typeof(NavigationBar),
			new FrameworkPropertyMetadata("NavigationBar"));

		/// <summary>
		/// Initializes the <see cref="NavigationBar"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static NavigationBar() {

			// Override dependency properties

			ExpanderBar.CanExpandMultipleProperty.OverrideMetadata(typeof(NavigationBar),
				new FrameworkPropertyMetadata(false, null, new CoerceValueCallback(CanExpandMultipleProperty_CoerceValue)));

			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBar), new FrameworkPropertyMetadata(typeof(NavigationBar)));
			ItemsControl.ItemsPanelProperty.OverrideMetadata(typeof(NavigationBar), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(NavigationBarPanel)))));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigationBar" /> class.
		/// </summary>
		public NavigationBar() {
			this.CoerceValue(NavigationBar.HeaderFontSizeProperty);
		}

		/// <summary>
		/// Occurs when the customize button is clicked, allowing for customization of the ContextMenu it will display.
		/// </summary>
		[Description("Occurs when the customize button is clicked, allowing for customization of the ContextMenu it will display.")]
		public event EventHandler<ContextMenuItemRoutedEventArgs> CustomizeButtonClick {
			add { this.AddHandler(NavigationBar.CustomizeButtonClickEvent, value); }
			remove { this.RemoveHandler(NavigationBar.CustomizeButtonClickEvent, value); }
		}

		/// <summary>
		/// Occurs when the <see cref="IsMinimized" /> property changes to false.
		/// </summary>
		[Description("Occurs when the IsMinimized property changes to false.")]
		public event RoutedEventHandler Expanded {
			add { this.AddHandler(NavigationBar.ExpandedEvent, value); }
			remove { this.RemoveHandler(NavigationBar.ExpandedEvent, value); }
		}

		/// <summary>
		/// Occurs when the <see cref="IsMinimized" /> property changes to true.
		/// </summary>
		[Description("Occurs when the IsMinimized property changes to true.")]
		public event RoutedEventHandler Minimized {
			add { this.AddHandler(NavigationBar.MinimizedEvent, value); }
			remove { this.RemoveHandler(NavigationBar.MinimizedEvent, value); }
		}

		/// <summary>
		/// Occurs when the <see cref="IsPopupOpen" /> property changes to false.
		/// </summary>
		[Description("Occurs when the IsPopupOpen property changes to false.")]
		public event RoutedEventHandler PopupClosed {
			add { this.AddHandler(NavigationBar.PopupClosedEvent, value); }
			remove { this.RemoveHandler(NavigationBar.PopupClosedEvent, value); }
		}

		/// <summary>
		/// Occurs when the <see cref="IsPopupOpen" /> property changes to true.
		/// </summary>
		[Description("Occurs when the IsPopupOpen property changes to true.")]
		public event RoutedEventHandler PopupOpened {
			add { this.AddHandler(NavigationBar.PopupOpenedEvent, value); }
			remove { this.RemoveHandler(NavigationBar.PopupOpenedEvent, value); }
		}

		/// <summary>
		/// Gets the number of panes that are active.
		/// </summary>
		/// <value>The number of active panes.</value>
		internal int ActivePaneCount {
			get {
				int count = 0;
				for (int i = 0; i < this.Items.Count; i++) {
					NavigationPane pane = this.ItemContainerGenerator.ContainerFromIndex(i) as NavigationPane;
					if (pane != null) {
						if (pane.Visibility == Visibility.Visible)
							count++;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Applies default sort orders to the <see cref="NavigationPane" /> instances contained within this <see cref="NavigationBar" />,
		/// unless a default sort order has already been applied.
		/// </summary>
		private void ApplyDefaultSortOrders() {
			for (int index = 0; index < this.Items.Count; index++) {
				NavigationPane pane = this.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
				if (pane != null) {
					if (pane.DefaultSortOrder != -1)
						return;
				}
			}

			for (int index = 0; index < this.Items.Count; index++) {
				NavigationPane pane = this.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
				if (pane != null)
					pane.DefaultSortOrder = index;
			}
		}

		/// <summary>
		/// Coerces the value of the <see cref="NavigationBar.CanExpandMultipleProperty" /> dependency property.
		/// </summary>
		/// <param name="d">The dependency object the property exists on.</param>
		/// <param name="value">The value to coerce.</param>
		/// <returns>The coerced value.</returns>
		private static object CanExpandMultipleProperty_CoerceValue(DependencyObject d, object value) {
			return false;
		}

		/// <summary>
		/// Coerces the value of the <see cref="NavigationBar.HeaderFontSizeProperty" /> dependency property.
		/// </summary>
		/// <param name="d">The dependency object the property exists on.</param>
		/// <param name="value">The value to coerce.</param>
		/// <returns>The coerced value.</returns>
		private static object HeaderFontSizeProperty_CoerceValue(DependencyObject d, object value) {
			NavigationBar navigationBar = (NavigationBar)d;
			if (double.IsNaN((double)value))
				return navigationBar.FontSize * 1.4;
			return value;
		}

		/// <summary>
		/// Gets the content area.
		/// </summary>
		/// <value>The content area.</value>
		private UIElement ContentArea {
			get { return this.GetTemplateChild(NavigationBar.PartContentArea) as UIElement; }
		}

		/// <summary>
		/// Gets the number of <see cref="NavigationPane" />s that currently have the large size.
		/// </summary>
		internal int LargePaneCount {
			get {
				NavigationBarPanel panel = this.Panel;
				if (panel == null)
					return 0;
				return panel.LargePaneCount;
			}
		}


		/// <summary>
		/// Occurs when the value of the <see cref="NavigationBar.IsCustomizationEnabled" /> property changes.
		/// </summary>
		/// <param name="d">The dependency object the property exists on.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs" /> that contains the event data.</param>
		private static void IsCustomizationEnabledProperty_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			NavigationBarPanel panel = VisualTreeHelperExtended.GetFirstDescendant(d, typeof(NavigationBarPanel)) as NavigationBarPanel;
			if (panel != null) {
				panel.InvalidateMeasure();
				panel.InvalidateArrange();
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="NavigationBar.IsMinimizable" /> property changes.
		/// </summary>
		/// <param name="d">The dependency object the property exists on.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs" /> that contains the event data.</param>
		private static void IsMinimizableProperty_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			NavigationBar navigationBar = (NavigationBar)d;
			if (!navigationBar.IsMinimizable && navigationBar.IsMinimized)
				navigationBar.IsMinimized = false;
		}

		/// <summary>
		/// Occurs when the value of the <see cref="NavigationBar.IsMinimized" /> property changes.
		/// </summary>
		/// <param name="d">The dependency object the property exists on.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs" /> that contains the event data.</param>
		private static void IsMinimizedProperty_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			NavigationBar navigationBar = (NavigationBar)d;
			Grid parentGrid = navigationBar.Parent as Grid;
			if (parentGrid != null) {

				// Reset column width
				int column = Grid.GetColumn(navigationBar);
				if (column >= 0) {
					if (column < parentGrid.ColumnDefinitions.Count)
						parentGrid.ColumnDefinitions[column].Width = GridLength.Auto;
				}

				// Update splitters
				int childrenCount = VisualTreeHelper.GetChildrenCount(parentGrid);
				for (int i = 0; i < childrenCount; i++) {
					GridSplitter splitter = VisualTreeHelper.GetChild(parentGrid, i) as GridSplitter;
					if (splitter != null) {
						if (splitter.ResizeDirection == GridResizeDirection.Columns) {
							if (Grid.GetColumn(splitter) == column - 1) {
								switch (splitter.ResizeBehavior) {
									case GridResizeBehavior.CurrentAndNext:
									case GridResizeBehavior.PreviousAndNext:
										splitter.Visibility = (navigationBar.IsMinimized) ? Visibility.Hidden : Visibility.Visible;
										break;
								}
							}
							else if (Grid.GetColumn(splitter) == column) {
								switch (splitter.ResizeBehavior) {
									case GridResizeBehavior.CurrentAndNext:
									case GridResizeBehavior.PreviousAndCurrent:
										splitter.Visibility = (navigationBar.IsMinimized) ? Visibility.Hidden : Visibility.Visible;
										break;
								}
							}
							else if (Grid.GetColumn(splitter) == column + 1) {
								switch (splitter.ResizeBehavior) {
									case GridResizeBehavior.PreviousAndCurrent:
									case GridResizeBehavior.PreviousAndNext:
										splitter.Visibility = (navigationBar.IsMinimized) ? Visibility.Hidden : Visibility.Visible;
										break;
								}
							}
						}
					}
				}
			}

			// Raise events
			if (navigationBar.IsMinimized)
				navigationBar.OnMinimized(new RoutedEventArgs(NavigationBar.MinimizedEvent, navigationBar));
			else navigationBar.OnExpanded(new RoutedEventArgs(NavigationBar.ExpandedEvent, navigationBar));
		}

		/// <summary>
		/// Occurs when the value of the <see cref="NavigationBar.IsPopupOpen" /> property changes.
		/// </summary>
		/// <param name="d">The dependency object the property exists on.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs" /> that contains the event data.</param>
		private static void IsPopupOpenProperty_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			NavigationBar navigationBar = (NavigationBar)d;
			if (navigationBar.IsPopupOpen)
				navigationBar.OnPopupOpened(new RoutedEventArgs(NavigationBar.PopupOpenedEvent, navigationBar));
			else navigationBar.OnPopupClosed(new RoutedEventArgs(NavigationBar.PopupClosedEvent, navigationBar));
		}

		/// <summary>
		/// Occurs when the value of the <see cref="NavigationBar.MaxLargePaneCount" /> property changes.
		/// </summary>
		/// <param name="d">The dependency object the property exists on.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs" /> that contains the event data.</param>
		private static void MaxLargePaneCountProperty_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			NavigationBarPanel panel = VisualTreeHelperExtended.GetFirstDescendant(d, typeof(NavigationBarPanel)) as NavigationBarPanel;
			if (panel != null) {
				panel.InvalidateMeasure();
				panel.InvalidateArrange();
			}
		}

		/// <summary>
		/// Updates pane sizes after a drag of the splitter.
		/// </summary>
		/// <param name="sender">The splitter</param>
		/// <param name="e">A <see cref="DragDeltaEventArgs" /> that contains the event data.</param>
		private void NavigationBarSplitterPartSplitter_DragDelta(object sender, DragDeltaEventArgs e) {
			NavigationBarPanel panel = this.Panel;
			if (panel != null) {
				if ((e.VerticalChange < 0) && (-e.VerticalChange >= panel.PaneHeight)) {

					// Maximize
					int activePanes = this.ActivePaneCount;
					if (panel.LargePaneCount < activePanes) {
						UIElement contentArea = this.ContentArea;
						if (contentArea != null) {
							int possibleExtraLargePanes = (int)(Math.Max(0, contentArea.RenderSize.Height - 16) / panel.PaneHeight);
							if (possibleExtraLargePanes > 0) {
								this.MaxLargePaneCount = Math.Min(activePanes, this.MaxLargePaneCount + Math.Min(possibleExtraLargePanes, (int)(-e.VerticalChange / panel.PaneHeight)));
							}
						}
					}
				}
				else if (this.MaxLargePaneCount > 0) {

					// Minimize
					if ((e.VerticalChange > 0) && (e.VerticalChange >= panel.PaneHeight)) {
						this.MaxLargePaneCount = Math.Max(0, this.MaxLargePaneCount - (int)(e.VerticalChange / panel.PaneHeight));
					}
				}
			}
		}

		/// <summary>
		/// Gets the panel.
		/// </summary>
		/// <value>The panel.</value>
		private NavigationBarPanel Panel {
			get { return VisualTreeHelperExtended.GetFirstDescendant(this, typeof(NavigationBarPanel)) as NavigationBarPanel; }
		}

		/// <summary>
		/// Gets the splitter.
		/// </summary>
		/// <value>The splitter.</value>
		private NavigationBarSplitter Splitter {
			get { return this.GetTemplateChild(NavigationBar.PartSplitter) as NavigationBarSplitter; }
		}

		/// <summary>
		/// Gets/sets whether to show the panes.
		/// </summary>
		public bool ArePanesVisible {
			get { return (bool)this.GetValue(NavigationBar.ArePanesVisibleProperty); }
			set { this.SetValue(NavigationBar.ArePanesVisibleProperty, value); }
		}

		/// <summary>
		/// When implemented in a derived class, returns class-specific arrangement behavior.
		/// </summary>
		/// <param name="arrangeBounds">The computed size that is used to arrange the content.</param>
		/// <returns>The size of the arranged content.</returns>
		protected override Size ArrangeOverride(Size arrangeBounds) {
			if (this.IsMinimized) {
				arrangeBounds.Width = System.Math.Min(this.DesiredSize.Width, arrangeBounds.Width);
			}

			Size size = base.ArrangeOverride(arrangeBounds);

			if (this.IsMinimized) {
				// Calculate MaxPopupHeight
				UIElement contentArea = this.ContentArea;
				if (contentArea != null) {
					NavigationBarPanel panel = this.Panel;
					if (panel != null) {
						Rect contentRect = contentArea.TransformToAncestor(this).TransformBounds(new Rect(new Point(0, 0), contentArea.RenderSize));
						Rect panelRect = panel.TransformToAncestor(this).TransformBounds(new Rect(new Point(0, 0), panel.RenderSize));
						this.MaxPopupHeight = Math.Max(100, (Math.Max(contentRect.Bottom, panelRect.Bottom) - Math.Min(contentRect.Top, panelRect.Top)) - panel.PaneHeight);
					}
				}
			}
			else
				this.ContentWidth = size.Width;

			return size;
		}

		/// <summary>
		/// Gets/sets the width of the content.
		/// </summary>
		/// <remarks>If a value is specified for this property, it determines the width of the content.  If a value is not specified for this property, the width will be determined by the contained <see cref="NavigationPane" /> instances.</remarks>
		public double ContentWidth {
			get { return (double)this.GetValue(NavigationBar.ContentWidthProperty); }
			set { this.SetValue(NavigationBar.ContentWidthProperty, value); }
		}

		/// <summary>
		/// Returns an override of the <see cref="ItemsControl.GetContainerForItemOverride" /> method.
		/// </summary>
		/// <returns>A new container for the child must be returned when this method is overriden.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new NavigationPane();
		}

		/// <summary>
		/// Gets an options window for this <see cref="NavigationBar" />.
		/// </summary>
		/// <returns>An options window.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected virtual Window GetOptionsWindow() {
			this.ApplyDefaultSortOrders();
			return new NavigationBarOptionsWindow(this);
		}
		
		/// <summary>
		/// Determines whether the specified item is its own container.
		/// </summary>
		/// <param name="item">The specified item.</param>
		/// <returns><c>true</c> if the item is its own container; otherwise, <c>false</c>.</returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is NavigationPane);
		}

		/// <summary>
		/// Gets/sets the size to use for the font in a header.
		/// </summary>
		public double HeaderFontSize {
			get { return (double)this.GetValue(NavigationBar.HeaderFontSizeProperty); }
			set { this.SetValue(NavigationBar.HeaderFontSizeProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether customization is enabled.
		/// </summary>
		public bool IsCustomizationEnabled {
			get { return (bool)this.GetValue(NavigationBar.IsCustomizationEnabledProperty); }
			set { this.SetValue(NavigationBar.IsCustomizationEnabledProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether this <see cref="NavigationBar" /> is minimizable.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Minimizable")]
		public bool IsMinimizable {
			get { return (bool)this.GetValue(NavigationBar.IsMinimizableProperty); }
			set { this.SetValue(NavigationBar.IsMinimizableProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether this <see cref="NavigationBar" /> is minimized.
		/// </summary>
		public bool IsMinimized {
			get { return (bool)this.GetValue(NavigationBar.IsMinimizedProperty); }
			set { this.SetValue(NavigationBar.IsMinimizedProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether any expanded pane is a popup.
		/// </summary>
		public bool IsPopupOpen {
			get { return (bool)this.GetValue(NavigationBar.IsPopupOpenProperty); }
			set { this.SetValue(NavigationBar.IsPopupOpenProperty, value); }
		}

		/// <summary>
		/// Gets/sets the maximum number of <see cref="NavigationPane" /> instances that can have a large display size.
		/// </summary>
		public int MaxLargePaneCount {
			get { return (int)this.GetValue(NavigationBar.MaxLargePaneCountProperty); }
			set { this.SetValue(NavigationBar.MaxLargePaneCountProperty, value); }
		}

		/// <summary>
		/// Gets the maximum allowable height of a popup.
		/// </summary>
		public double MaxPopupHeight {
			get { return (double)this.GetValue(NavigationBar.MaxPopupHeightProperty); }
			private set { this.SetValue(NavigationBar.maxPopupHeightPropertyKey, value); }
		}

		/// <summary>
		/// When implemented in a derived class, returns class-specific measuring behavior.
		/// </summary>
		/// <param name="availableSize">The available size that was given bythe layout system.</param>
		/// <returns>The desired size of this element in layout.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			if ((!this.IsMinimized) && (!double.IsNaN(this.ContentWidth)))
				availableSize.Width = Math.Min(availableSize.Width, this.ContentWidth);

			Size desiredSize = base.MeasureOverride(availableSize);

			if ((!this.IsMinimized) && (!double.IsNaN(this.ContentWidth)))
				desiredSize.Width = Math.Min(availableSize.Width, this.ContentWidth);

			return desiredSize;
		}

		/// <summary>
		/// Gs/sets whether the bar is minimized to the left (as opposed to the right).
		/// </summary>
		public bool MinimizesLeft {
			get { return (bool)this.GetValue(NavigationBar.MinimizesLeftProperty); }
			set { this.SetValue(NavigationBar.MinimizesLeftProperty, value); }
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate() {
			object selectedItem = this.SelectedItem;
			base.OnApplyTemplate();

			if (this.Items.Contains(selectedItem))
				this.SelectedItem = selectedItem;

			if (this.splitter != null)
				this.splitter.DragDelta -= new DragDeltaEventHandler(this.NavigationBarSplitterPartSplitter_DragDelta);
			this.splitter = this.Splitter;
			if (this.splitter != null)
				this.splitter.DragDelta += new DragDeltaEventHandler(this.NavigationBarSplitterPartSplitter_DragDelta);
		}

		/// <summary>
		/// Called when the <see cref="NavigationBar.CustomizeButtonClick" /> routed event occurs.
		/// </summary>
		/// <param name="e">A <see cref="ContextMenuItemRoutedEventArgs" /> that contains the event data.</param>
		protected internal virtual void OnCustomizeButtonClick(ContextMenuItemRoutedEventArgs e) {
			this.RaiseEvent(e);
		}
		
		/// <summary>
		/// Called when the <see cref="NavigationBar.Expanded" /> routed event occurs.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs" /> that contains the event data.</param>
		protected virtual void OnExpanded(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Called when the <see cref="NavigationBar.Minimized" /> routed event occurs.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs" /> that contains the event data.</param>
		protected virtual void OnMinimized(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Called when the <see cref="NavigationBar.PopupClosed" /> routed event occurs.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs" /> that contains the event data.</param>
		protected virtual void OnPopupClosed(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Called when the <see cref="NavigationBar.PopupOpened" /> routed event occurs.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs" /> that contains the event data.</param>
		protected virtual void OnPopupOpened(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Called before the <see cref="E:System.Windows.UIElement.PreviewMouseDown" /> event occurs.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
			if (!e.Handled) {

				// Close the pane popup if the mouse is down within the content area's bounds
				if (this.IsPopupOpen) {
					UIElement contentArea = this.ContentArea;
					if (contentArea != null) {
						Rect bounds = new Rect(new Point(0, 0), contentArea.RenderSize);
						bool isMouseDownInContentArea = bounds.Contains(e.GetPosition(contentArea));
						if (isMouseDownInContentArea) {
							this.IsPopupOpen = false;
							e.Handled = true;
						}
					}
				}
			}
			base.OnPreviewMouseDown(e);
		}

		/// <summary>
		/// Called when any dependency property on this element has changed.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);

			if (e.Property == NavigationBar.FontSizeProperty)
				this.CoerceValue(NavigationBar.HeaderFontSizeProperty);
		}

		/// <summary>
		/// <para>Raises the SelectionChanged event.</para>
		/// </summary>
		/// <param name="e">Provides data about the <see cref="SelectionChanged" /> event.</param>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			base.OnSelectionChanged(e);

			NavigationPane navigationPane = this.SelectedItem as NavigationPane;
			if (navigationPane == null) {
				if (this.SelectedIndex != -1)
					navigationPane = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as NavigationPane;
			}
			this.SelectedPane = navigationPane;
		}

		/// <summary>
		/// Gets/sets the resize mode to use for the popup.
		/// </summary>
		public ControlResizeMode PopupResizeMode {
			get { return (ControlResizeMode)this.GetValue(NavigationBar.PopupResizeModeProperty); }
			set { this.SetValue(NavigationBar.PopupResizeModeProperty, value); }
		}

		/// <summary>
		/// Gets the <see cref="NavigationPane" /> that is currently selected.
		/// </summary>
		public NavigationPane SelectedPane {
			get { return (NavigationPane)this.GetValue(NavigationBar.SelectedPaneProperty); }
			private set { this.SetValue(NavigationBar.selectedPanePropertyKey, value); }
		}

		/// <summary>
		/// Shows the options window for this <see cref="NavigationBar" />.
		/// </summary>
		public virtual void ShowOptionsWindow() {
			Window window = this.GetOptionsWindow();
			if (window != null) {
				
				// Show options window
				window.Owner = VisualTreeHelperExtended.GetAncestor(this, typeof(Window)) as Window;
				window.ShowDialog();
			}
		}

		/// <summary>
		/// Gets/sets the title.
		/// </summary>
		[Localizability(LocalizationCategory.Title)]
		public string Title {
			get { return (string)this.GetValue(NavigationBar.TitleProperty); }
			set { this.SetValue(NavigationBar.TitleProperty, value); }
		}
	}
}
