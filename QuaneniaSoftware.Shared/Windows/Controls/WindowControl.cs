using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls {

	/// <summary>
	/// Represents a window drawn within another element: it has a title bar to move it, buttons to minimize, maximize
	/// and close it, and it is activated and deactivated with the keyboard focus.
	/// </summary>
	/// <remarks>
	/// The template names its title bar <c>PART_TitleBar</c>. Its buttons use the commands of <see cref="SystemCommands"/>.
	/// The Docking part's themes hold the template (the key <c>WindowControlTemplate</c>) that its windows use.
	/// </remarks>
	[TemplatePart(Name = "PART_TitleBar", Type = typeof(FrameworkElement))]
	public class WindowControl : ContentControl {

		/// <summary>Identifies the <c>Activated</c> routed event.</summary>
		public static readonly RoutedEvent ActivatedEvent = EventManager.RegisterRoutedEvent("Activated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WindowControl));

		/// <summary>Identifies the <c>Closed</c> routed event.</summary>
		public static readonly RoutedEvent ClosedEvent = EventManager.RegisterRoutedEvent("Closed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WindowControl));

		/// <summary>Identifies the <c>Closing</c> routed event.</summary>
		public static readonly RoutedEvent ClosingEvent = EventManager.RegisterRoutedEvent("Closing", RoutingStrategy.Bubble, typeof(EventHandler<CancelRoutedEventArgs>), typeof(WindowControl));

		/// <summary>Identifies the <c>Deactivated</c> routed event.</summary>
		public static readonly RoutedEvent DeactivatedEvent = EventManager.RegisterRoutedEvent("Deactivated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WindowControl));

		/// <summary>Identifies the <c>DragMoving</c> routed event, raised before the window is moved by its title bar.</summary>
		public static readonly RoutedEvent DragMovingEvent = EventManager.RegisterRoutedEvent("DragMoving", RoutingStrategy.Bubble, typeof(EventHandler<CancelRoutedEventArgs>), typeof(WindowControl));

		/// <summary>Identifies the <c>LocationChanged</c> routed event.</summary>
		public static readonly RoutedEvent LocationChangedEvent = EventManager.RegisterRoutedEvent("LocationChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WindowControl));

		/// <summary>Identifies the <c>Opened</c> routed event.</summary>
		public static readonly RoutedEvent OpenedEvent = EventManager.RegisterRoutedEvent("Opened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WindowControl));

		/// <summary>Identifies the <c>StateChanged</c> routed event.</summary>
		public static readonly RoutedEvent StateChangedEvent = EventManager.RegisterRoutedEvent("StateChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WindowControl));

		/// <summary>Identifies the <c>TitleBarContextMenuOpening</c> routed event.</summary>
		public static readonly RoutedEvent TitleBarContextMenuOpeningEvent = EventManager.RegisterRoutedEvent("TitleBarContextMenuOpening", RoutingStrategy.Bubble, typeof(EventHandler<ContextMenuItemRoutedEventArgs>), typeof(WindowControl));

		/// <summary>Identifies the <c>TitleBarDoubleClick</c> routed event.</summary>
		public static readonly RoutedEvent TitleBarDoubleClickEvent = EventManager.RegisterRoutedEvent("TitleBarDoubleClick", RoutingStrategy.Bubble, typeof(EventHandler<CancelRoutedEventArgs>), typeof(WindowControl));

		private static readonly DependencyPropertyKey IsActivePropertyKey = DependencyProperty.RegisterReadOnly("IsActive", typeof(bool), typeof(WindowControl), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="DropShadowColor"/> dependency property.</summary>
		public static readonly DependencyProperty DropShadowColorProperty = DependencyProperty.Register("DropShadowColor", typeof(Color), typeof(WindowControl), new FrameworkPropertyMetadata(Color.FromArgb(64, 0, 0, 0)));

		/// <summary>Identifies the <see cref="HasDropShadow"/> dependency property.</summary>
		public static readonly DependencyProperty HasDropShadowProperty = DependencyProperty.Register("HasDropShadow", typeof(bool), typeof(WindowControl), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="IsActive"/> dependency property.</summary>
		public static readonly DependencyProperty IsActiveProperty = IsActivePropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="Left"/> dependency property.</summary>
		public static readonly DependencyProperty LeftProperty = DependencyProperty.Register("Left", typeof(double), typeof(WindowControl),
			new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnLocationPropertyChanged));

		/// <summary>Identifies the <see cref="Title"/> dependency property.</summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(WindowControl), new FrameworkPropertyMetadata(string.Empty));

		/// <summary>Identifies the <see cref="Top"/> dependency property.</summary>
		public static readonly DependencyProperty TopProperty = DependencyProperty.Register("Top", typeof(double), typeof(WindowControl),
			new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnLocationPropertyChanged));

		/// <summary>Identifies the <see cref="WindowState"/> dependency property.</summary>
		public static readonly DependencyProperty WindowStateProperty = DependencyProperty.Register("WindowState", typeof(WindowState), typeof(WindowControl),
			new FrameworkPropertyMetadata(WindowState.Normal, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnWindowStatePropertyChanged));

		/// <summary>Identifies the <see cref="WindowStyle"/> dependency property.</summary>
		public static readonly DependencyProperty WindowStyleProperty = DependencyProperty.Register("WindowStyle", typeof(WindowStyle), typeof(WindowControl), new FrameworkPropertyMetadata(WindowStyle.SingleBorderWindow));

		private bool isShown;
		private Point? dragOrigin;
		private Point dragStartLocation;

		/// <summary>
		/// Initializes the <see cref="WindowControl"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static WindowControl() {
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(WindowControl), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
			CommandManager.RegisterClassCommandBinding(typeof(WindowControl), new CommandBinding(SystemCommands.CloseWindowCommand, delegate(object sender, ExecutedRoutedEventArgs e) { ((WindowControl)sender).Close(); }));
			CommandManager.RegisterClassCommandBinding(typeof(WindowControl), new CommandBinding(SystemCommands.MinimizeWindowCommand, delegate(object sender, ExecutedRoutedEventArgs e) { ((WindowControl)sender).WindowState = WindowState.Minimized; }));
			CommandManager.RegisterClassCommandBinding(typeof(WindowControl), new CommandBinding(SystemCommands.MaximizeWindowCommand, delegate(object sender, ExecutedRoutedEventArgs e) { ((WindowControl)sender).WindowState = WindowState.Maximized; }));
			CommandManager.RegisterClassCommandBinding(typeof(WindowControl), new CommandBinding(SystemCommands.RestoreWindowCommand, delegate(object sender, ExecutedRoutedEventArgs e) { ((WindowControl)sender).WindowState = WindowState.Normal; }));
		}

		#region Properties

		/// <summary>Gets or sets the color of the drop shadow.</summary>
		public Color DropShadowColor {
			get { return (Color)this.GetValue(DropShadowColorProperty); }
			set { this.SetValue(DropShadowColorProperty, value); }
		}

		/// <summary>Gets or sets whether the window casts a drop shadow.</summary>
		public bool HasDropShadow {
			get { return (bool)this.GetValue(HasDropShadowProperty); }
			set { this.SetValue(HasDropShadowProperty, value); }
		}

		/// <summary>Gets whether the window is active, that is, has the keyboard focus.</summary>
		public bool IsActive {
			get { return (bool)this.GetValue(IsActiveProperty); }
			private set { this.SetValue(IsActivePropertyKey, value); }
		}

		/// <summary>Gets or sets the left of the window within its parent.</summary>
		public double Left {
			get { return (double)this.GetValue(LeftProperty); }
			set { this.SetValue(LeftProperty, value); }
		}

		/// <summary>Gets or sets the title.</summary>
		public string Title {
			get { return (string)this.GetValue(TitleProperty); }
			set { this.SetValue(TitleProperty, value); }
		}

		/// <summary>Gets or sets the top of the window within its parent.</summary>
		public double Top {
			get { return (double)this.GetValue(TopProperty); }
			set { this.SetValue(TopProperty, value); }
		}

		/// <summary>Gets or sets whether the window is normal, minimized or maximized.</summary>
		public WindowState WindowState {
			get { return (WindowState)this.GetValue(WindowStateProperty); }
			set { this.SetValue(WindowStateProperty, value); }
		}

		/// <summary>Gets or sets the style of the window's border and title bar.</summary>
		public WindowStyle WindowStyle {
			get { return (WindowStyle)this.GetValue(WindowStyleProperty); }
			set { this.SetValue(WindowStyleProperty, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Activates the window, moving the keyboard focus into it.
		/// </summary>
		/// <returns><c>true</c> if the window is active; otherwise, <c>false</c>.</returns>
		public bool Activate() {
			if (!this.IsKeyboardFocusWithin)
				this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			if (!this.IsActive) {
				this.IsActive = true;
				this.OnActivated(new RoutedEventArgs(ActivatedEvent, this));
			}
			return this.IsActive;
		}

		/// <summary>
		/// Closes the window unless a handler of the closing cancels it.
		/// </summary>
		public void Close() {
			CancelRoutedEventArgs e = new CancelRoutedEventArgs(ClosingEvent, this);
			this.OnClosing(e);
			if (e.Cancel)
				return;
			this.isShown = false;
			this.IsActive = false;
			this.OnClosed(new RoutedEventArgs(ClosedEvent, this));
		}

		/// <summary>
		/// Opens the window and activates it.
		/// </summary>
		public void Show() {
			if (!this.isShown) {
				this.isShown = true;
				this.OnOpened(new RoutedEventArgs(OpenedEvent, this));
			}
			this.Activate();
		}

		/// <summary>Raises the <c>Activated</c> event.</summary>
		protected virtual void OnActivated(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>Closed</c> event.</summary>
		protected virtual void OnClosed(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>Closing</c> event, whose handlers may cancel the close.</summary>
		protected virtual void OnClosing(CancelRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>Deactivated</c> event.</summary>
		protected virtual void OnDeactivated(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>DragMoving</c> event, whose handlers may cancel the move.</summary>
		protected virtual void OnDragMoving(CancelRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>LocationChanged</c> event.</summary>
		protected virtual void OnLocationChanged(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>Opened</c> event.</summary>
		protected virtual void OnOpened(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>StateChanged</c> event.</summary>
		protected virtual void OnStateChanged(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>TitleBarContextMenuOpening</c> event.</summary>
		protected virtual void OnTitleBarContextMenuOpening(ContextMenuItemRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>Raises the <c>TitleBarDoubleClick</c> event, whose handlers may cancel the maximize or restore.</summary>
		protected virtual void OnTitleBarDoubleClick(CancelRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Activates or deactivates the window as the keyboard focus enters or leaves it.
		/// </summary>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);
			if (this.IsKeyboardFocusWithin && !this.IsActive) {
				this.IsActive = true;
				this.OnActivated(new RoutedEventArgs(ActivatedEvent, this));
			}
			else if (!this.IsKeyboardFocusWithin && this.IsActive) {
				this.IsActive = false;
				this.OnDeactivated(new RoutedEventArgs(DeactivatedEvent, this));
			}
		}

		/// <summary>
		/// Activates the window when it is clicked.
		/// </summary>
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
			base.OnPreviewMouseDown(e);
			if (!this.IsKeyboardFocusWithin)
				this.Activate();
		}

		/// <summary>
		/// Starts a move by the title bar, or maximizes or restores the window on a double click.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			if (e.Handled || !this.IsOnTitleBar(e))
				return;

			if (e.ClickCount == 2) {
				CancelRoutedEventArgs args = new CancelRoutedEventArgs(TitleBarDoubleClickEvent, this);
				this.OnTitleBarDoubleClick(args);
				if (!args.Cancel && (this.WindowStyle != WindowStyle.ToolWindow))
					this.WindowState = (this.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized);
			}
			else if (this.WindowState == WindowState.Normal) {
				CancelRoutedEventArgs args = new CancelRoutedEventArgs(DragMovingEvent, this);
				this.OnDragMoving(args);
				if (!args.Cancel && this.CaptureMouse()) {
					this.dragOrigin = e.GetPosition(this.DragReference);
					this.dragStartLocation = new Point(this.Left, this.Top);
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// Moves the window while it is dragged by its title bar.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (!this.dragOrigin.HasValue)
				return;
			Point position = e.GetPosition(this.DragReference);
			this.Left = this.dragStartLocation.X + position.X - this.dragOrigin.Value.X;
			this.Top = this.dragStartLocation.Y + position.Y - this.dragOrigin.Value.Y;
		}

		/// <summary>
		/// Ends a move by the title bar.
		/// </summary>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonUp(e);
			if (this.dragOrigin.HasValue)
				this.ReleaseMouseCapture();
		}

		/// <summary>
		/// Ends a move by the title bar when the mouse capture is lost.
		/// </summary>
		protected override void OnLostMouseCapture(MouseEventArgs e) {
			base.OnLostMouseCapture(e);
			this.dragOrigin = null;
		}

		/// <summary>
		/// Raises the <c>TitleBarContextMenuOpening</c> event when the title bar is right-clicked.
		/// </summary>
		protected override void OnMouseRightButtonUp(MouseButtonEventArgs e) {
			base.OnMouseRightButtonUp(e);
			if (e.Handled || !this.IsOnTitleBar(e))
				return;
			this.OnTitleBarContextMenuOpening(new ContextMenuItemRoutedEventArgs(this.ContextMenu, TitleBarContextMenuOpeningEvent, this));
			e.Handled = true;
		}

		/// <summary>
		/// Gets the element that mouse positions of a move are taken relative to: the root, which does not move with the window.
		/// </summary>
		private IInputElement DragReference {
			get {
				PresentationSource source = PresentationSource.FromVisual(this);
				return ((source != null ? source.RootVisual : null) as IInputElement) ?? this;
			}
		}

		private bool IsOnTitleBar(MouseEventArgs e) {
			FrameworkElement titleBar = this.GetTemplateChild("PART_TitleBar") as FrameworkElement;
			Visual source = e.OriginalSource as Visual;
			return (titleBar != null) && (source != null) && titleBar.IsAncestorOf(source);
		}

		private static void OnLocationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			WindowControl window = (WindowControl)d;
			window.OnLocationChanged(new RoutedEventArgs(LocationChangedEvent, window));
		}

		private static void OnWindowStatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			WindowControl window = (WindowControl)d;
			window.OnStateChanged(new RoutedEventArgs(StateChangedEvent, window));
		}

		#endregion
	}
}
