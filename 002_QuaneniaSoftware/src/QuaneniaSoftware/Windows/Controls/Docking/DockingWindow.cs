using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents the base class of the windows that a <see cref="DockSite"/> docks, floats, auto-hides and shows as
	/// documents: <see cref="ToolWindow"/> and <see cref="DocumentWindow"/>.
	/// </summary>
	/// <remarks>
	/// Within a <see cref="DockingWindowContainer"/> the window is the container's tab; the container shows the
	/// window's <see cref="ContentControl.Content"/>. Within a <see cref="StandardMdiHost"/> the window is shown as an
	/// MDI child window.
	/// </remarks>
	public class DockingWindow : ContentControl, IHierarchyNode {

		private static readonly DependencyPropertyKey CanAttachResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanAttachResolved", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey CanCloseResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanCloseResolved", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey CanDockBottomResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanDockBottomResolved", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey CanDockLeftResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanDockLeftResolved", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey CanDockRightResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanDockRightResolved", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey CanDockTopResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanDockTopResolved", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey CanDragResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanDragResolved", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey HasOptionsResolvedPropertyKey = DependencyProperty.RegisterReadOnly("HasOptionsResolved", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey IsOpenPropertyKey = DependencyProperty.RegisterReadOnly("IsOpen", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the attached state (registered as <c>LayoutState</c>, so that XAML and bindings that name
		/// <c>State</c> reach the window's own <see cref="State"/>): the state that an element takes from its place in
		/// the layout (for example <see cref="DockingWindowState.AutoHide"/> within the auto-hide host). Hosts set it and
		/// their descendants inherit it.
		/// </summary>
		public static readonly DependencyProperty StateProperty = DependencyProperty.RegisterAttached("LayoutState", typeof(DockingWindowState), typeof(DockingWindow),
			new FrameworkPropertyMetadata(DockingWindowState.Docked, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <c>IsAttached</c> attached dependency property: whether an element lies within the layout
		/// that the auto-hide host of a <see cref="DockSite"/> roots.
		/// </summary>
		public static readonly DependencyProperty IsAttachedProperty = DependencyProperty.RegisterAttached("IsAttached", typeof(bool), typeof(DockingWindow),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="State"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DockingWindowStateProperty = DependencyProperty.Register("State", typeof(DockingWindowState), typeof(DockingWindow),
			new FrameworkPropertyMetadata(DockingWindowState.Docked, OnDockingWindowStatePropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LastState"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DockingWindowLastNonFloatingStateProperty = DependencyProperty.Register("LastNonFloatingState", typeof(DockingWindowState), typeof(DockingWindow),
			new FrameworkPropertyMetadata(DockingWindowState.Docked));

		/// <summary>Identifies the <see cref="CanAttachResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanAttachResolvedProperty = CanAttachResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanClose"/> dependency property.</summary>
		public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register("CanClose", typeof(bool?), typeof(DockingWindow), new FrameworkPropertyMetadata(null, OnContainerOptionsChanged));

		/// <summary>Identifies the <see cref="CanCloseResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanCloseResolvedProperty = CanCloseResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDockBottomResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockBottomResolvedProperty = CanDockBottomResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDockLeftResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockLeftResolvedProperty = CanDockLeftResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDockRightResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockRightResolvedProperty = CanDockRightResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDockTopResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockTopResolvedProperty = CanDockTopResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDragResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDragResolvedProperty = CanDragResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="HasOptions"/> dependency property.</summary>
		public static readonly DependencyProperty HasOptionsProperty = DependencyProperty.Register("HasOptions", typeof(bool?), typeof(DockingWindow), new FrameworkPropertyMetadata(null, OnContainerOptionsChanged));

		/// <summary>Identifies the <see cref="HasOptionsResolved"/> dependency property.</summary>
		public static readonly DependencyProperty HasOptionsResolvedProperty = HasOptionsResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="ImageSource"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(DockingWindow), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="IsEditingTitle"/> dependency property.</summary>
		public static readonly DependencyProperty IsEditingTitleProperty = DependencyProperty.Register("IsEditingTitle", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="IsOpen"/> dependency property.</summary>
		public static readonly DependencyProperty IsOpenProperty = IsOpenPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="IsSelected"/> dependency property.</summary>
		public static readonly DependencyProperty IsSelectedProperty = Selector.IsSelectedProperty.AddOwner(typeof(DockingWindow),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, OnIsSelectedChanged));

		/// <summary>Identifies the <see cref="OptionsMenu"/> dependency property.</summary>
		public static readonly DependencyProperty OptionsMenuProperty = DependencyProperty.Register("OptionsMenu", typeof(ContextMenu), typeof(DockingWindow), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="Title"/> dependency property.</summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(DockingWindow), new FrameworkPropertyMetadata(null));

		private readonly bool isContainerForItem;

		/// <summary>
		/// Initializes the <see cref="DockingWindow"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockingWindow() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DockingWindow), new FrameworkPropertyMetadata(typeof(DockingWindow)));
			FocusableProperty.OverrideMetadata(typeof(DockingWindow), new FrameworkPropertyMetadata(false));

			// The resolved flags follow the dock site's settings, which the window inherits
			foreach (DependencyProperty property in new DependencyProperty[] {
					DockSite.CanToolWindowsAttachProperty, DockSite.CanToolWindowsCloseProperty, DockSite.CanToolWindowsDragProperty,
					DockSite.CanToolWindowsDockLeftProperty, DockSite.CanToolWindowsDockTopProperty, DockSite.CanToolWindowsDockRightProperty, DockSite.CanToolWindowsDockBottomProperty,
					DockSite.CanDocumentWindowsCloseProperty, TabbedMdiHost.CanDocumentsAttachProperty, TabbedMdiHost.CanDocumentsDragProperty,
					TabbedMdiHost.CanDocumentsDockLeftProperty, TabbedMdiHost.CanDocumentsDockTopProperty, TabbedMdiHost.CanDocumentsDockRightProperty, TabbedMdiHost.CanDocumentsDockBottomProperty })
				property.OverrideMetadata(typeof(DockingWindow), new FrameworkPropertyMetadata(true, OnContainerOptionsChanged));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindow"/> class.
		/// </summary>
		/// <param name="isContainerForItem">Whether the window is only the container that a <see cref="DockingWindowContainer"/>
		/// generates for an item that is no window.</param>
		internal DockingWindow(bool isContainerForItem) {
			this.isContainerForItem = isContainerForItem;
			if (!isContainerForItem)
				this.UniqueId = Guid.NewGuid();
			this.ResolveFlags();
		}

		#region Static members

		/// <summary>
		/// Returns the state that the specified element takes from its place in the layout.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <returns>A <see cref="DockingWindowState"/>.</returns>
		public static DockingWindowState GetState(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (DockingWindowState)obj.GetValue(StateProperty);
		}

		/// <summary>
		/// Sets the state that the specified host gives its descendants.
		/// </summary>
		/// <param name="obj">The host.</param>
		/// <param name="value">The <see cref="DockingWindowState"/>.</param>
		internal static void SetState(DependencyObject obj, DockingWindowState value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(StateProperty, value);
		}

		/// <summary>
		/// Returns whether the specified element lies within the layout of a <see cref="DockSite"/>.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <returns><c>true</c> if the element lies within the layout; otherwise, <c>false</c>.</returns>
		public static bool IsAttached(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsAttachedProperty);
		}

		/// <summary>
		/// Sets whether the specified host roots the layout of a <see cref="DockSite"/>.
		/// </summary>
		/// <param name="obj">The host.</param>
		/// <param name="value">Whether the host roots the layout.</param>
		internal static void SetIsAttached(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(IsAttachedProperty, value);
		}

		/// <summary>
		/// Resolves the flags of a window again when one of the settings they come from changes.
		/// </summary>
		internal static void OnContainerOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindow window = d as DockingWindow;
			if (window != null)
				window.ResolveFlags();
		}

		private static void OnDockingWindowStatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindow window = (DockingWindow)d;
			window.OnStateChanged((DockingWindowState)e.OldValue, (DockingWindowState)e.NewValue);
		}

		private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// The owning selector keeps its selection in step through the Selected and Unselected events
			DockingWindow window = (DockingWindow)d;
			window.RaiseEvent(new RoutedEventArgs((bool)e.NewValue ? Selector.SelectedEvent : Selector.UnselectedEvent, window));
		}

		#endregion

		#region Properties

		/// <summary>Gets whether the window can be attached to a container as one of its tabs.</summary>
		public bool CanAttachResolved {
			get { return (bool)this.GetValue(CanAttachResolvedProperty); }
			private set { this.SetValue(CanAttachResolvedPropertyKey, value); }
		}

		/// <summary>
		/// Gets or sets whether the window can be closed. When <c>null</c>, the value is taken from the dock site.
		/// </summary>
		public bool? CanClose {
			get { return (bool?)this.GetValue(CanCloseProperty); }
			set { this.SetValue(CanCloseProperty, value); }
		}

		/// <summary>Gets whether the window can be closed.</summary>
		public bool CanCloseResolved {
			get { return (bool)this.GetValue(CanCloseResolvedProperty); }
			private set { this.SetValue(CanCloseResolvedPropertyKey, value); }
		}

		/// <summary>Gets whether the window can be docked at the bottom of a target.</summary>
		public bool CanDockBottomResolved {
			get { return (bool)this.GetValue(CanDockBottomResolvedProperty); }
			private set { this.SetValue(CanDockBottomResolvedPropertyKey, value); }
		}

		/// <summary>Gets whether the window can be docked at the left of a target.</summary>
		public bool CanDockLeftResolved {
			get { return (bool)this.GetValue(CanDockLeftResolvedProperty); }
			private set { this.SetValue(CanDockLeftResolvedPropertyKey, value); }
		}

		/// <summary>Gets whether the window can be docked at the right of a target.</summary>
		public bool CanDockRightResolved {
			get { return (bool)this.GetValue(CanDockRightResolvedProperty); }
			private set { this.SetValue(CanDockRightResolvedPropertyKey, value); }
		}

		/// <summary>Gets whether the window can be docked at the top of a target.</summary>
		public bool CanDockTopResolved {
			get { return (bool)this.GetValue(CanDockTopResolvedProperty); }
			private set { this.SetValue(CanDockTopResolvedPropertyKey, value); }
		}

		/// <summary>Gets whether the window can be dragged by the end user.</summary>
		public bool CanDragResolved {
			get { return (bool)this.GetValue(CanDragResolvedProperty); }
			private set { this.SetValue(CanDragResolvedPropertyKey, value); }
		}

		/// <summary>
		/// Gets the <see cref="DockSite"/> of the window: the one whose layout holds it, else the one it is registered with.
		/// </summary>
		public DockSite DockSite {
			get { return QuaneniaSoftware.Windows.Controls.Docking.DockSite.GetDockSite(this) ?? this.RegisteredDockSite; }
		}

		/// <summary>
		/// Gets or sets the element within the content that last had the keyboard focus.
		/// </summary>
		internal IInputElement FocusedElement { get; set; }

		/// <summary>
		/// Gets or sets whether the window has an options menu. When <c>null</c>, the value is taken from the dock site.
		/// </summary>
		public bool? HasOptions {
			get { return (bool?)this.GetValue(HasOptionsProperty); }
			set { this.SetValue(HasOptionsProperty, value); }
		}

		/// <summary>Gets whether the window has an options menu.</summary>
		public bool HasOptionsResolved {
			get { return (bool)this.GetValue(HasOptionsResolvedProperty); }
			private set { this.SetValue(HasOptionsResolvedPropertyKey, value); }
		}

		/// <summary>Gets or sets the image shown beside the title.</summary>
		public ImageSource ImageSource {
			get { return (ImageSource)this.GetValue(ImageSourceProperty); }
			set { this.SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// Gets whether the window is only the container generated for an item that is no window.
		/// </summary>
		internal bool IsContainerForItem {
			get { return this.isContainerForItem; }
		}

		/// <summary>Gets or sets whether the title is being edited.</summary>
		public bool IsEditingTitle {
			get { return (bool)this.GetValue(IsEditingTitleProperty); }
			set { this.SetValue(IsEditingTitleProperty, value); }
		}

		/// <summary>Gets whether the window is open, that is, placed within the layout of a <see cref="DockSite"/>.</summary>
		public bool IsOpen {
			get { return (bool)this.GetValue(IsOpenProperty); }
			private set { this.SetValue(IsOpenPropertyKey, value); }
		}

		/// <summary>Gets or sets whether the window is the selected one of its container.</summary>
		public bool IsSelected {
			get { return (bool)this.GetValue(IsSelectedProperty); }
			set { this.SetValue(IsSelectedProperty, value); }
		}

		/// <summary>
		/// Gets or sets the reason of the last close of the window.
		/// </summary>
		internal DisplayMode LastCloseReason { get; set; }

		/// <summary>
		/// Gets the last time the window, or its content, took the keyboard focus.
		/// </summary>
		public DateTime LastFocusedDateTime { get; private set; }

		/// <summary>
		/// Gets or sets the last state of the window that was neither floating nor undocked.
		/// </summary>
		public DockingWindowState LastState {
			get { return (DockingWindowState)this.GetValue(DockingWindowLastNonFloatingStateProperty); }
			set { this.SetValue(DockingWindowLastNonFloatingStateProperty, value); }
		}

		/// <summary>Gets or sets the menu of the window's options.</summary>
		public ContextMenu OptionsMenu {
			get { return (ContextMenu)this.GetValue(OptionsMenuProperty); }
			set { this.SetValue(OptionsMenuProperty, value); }
		}

		/// <summary>
		/// Gets the container whose tab the window is, or <c>null</c>.
		/// </summary>
		public DockingWindowContainer ParentContainer {
			get { return LogicalTreeHelper.GetParent(this) as DockingWindowContainer; }
		}

		/// <summary>
		/// Gets or sets the <see cref="DockSite"/> the window is registered with.
		/// </summary>
		internal DockSite RegisteredDockSite { get; set; }

		/// <summary>Gets or sets the height of the window within a <see cref="StandardMdiHost"/>.</summary>
		internal double StandardMdiHeight {
			get { return StandardMdiHost.GetStandardMdiHeight(this); }
			set { StandardMdiHost.SetStandardMdiHeight(this, value); }
		}

		/// <summary>Gets or sets the left of the window within a <see cref="StandardMdiHost"/>.</summary>
		internal double StandardMdiLeft {
			get { return StandardMdiHost.GetStandardMdiLeft(this); }
			set { StandardMdiHost.SetStandardMdiLeft(this, value); }
		}

		/// <summary>Gets or sets the top of the window within a <see cref="StandardMdiHost"/>.</summary>
		internal double StandardMdiTop {
			get { return StandardMdiHost.GetStandardMdiTop(this); }
			set { StandardMdiHost.SetStandardMdiTop(this, value); }
		}

		/// <summary>
		/// Gets or sets the state of the window: where it is, or where it goes when it opens.
		/// </summary>
		public DockingWindowState State {
			get { return (DockingWindowState)this.GetValue(DockingWindowStateProperty); }
			set { this.SetValue(DockingWindowStateProperty, value); }
		}

		/// <summary>Gets or sets the title.</summary>
		public string Title {
			get { return (string)this.GetValue(TitleProperty); }
			set { this.SetValue(TitleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the unique identifier of the window.
		/// </summary>
		public Guid UniqueId {
			get { return (Guid)this.GetValue(QuaneniaSoftware.Windows.Controls.Docking.DockSite.UniqueIdProperty); }
			internal set { this.SetValue(QuaneniaSoftware.Windows.Controls.Docking.DockSite.UniqueIdPropertyKey, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Activates the window and gives it the keyboard focus.
		/// </summary>
		/// <returns><c>true</c> if the window was activated; otherwise, <c>false</c>.</returns>
		public bool Activate() {
			return this.Activate(true);
		}

		/// <summary>
		/// Activates the window.
		/// </summary>
		/// <param name="focus">Whether the window takes the keyboard focus.</param>
		/// <returns><c>true</c> if the window was activated; otherwise, <c>false</c>.</returns>
		public bool Activate(bool focus) {
			DockSite dockSite = this.DockSite;
			if (dockSite == null)
				return false;
			return dockSite.TryActivateWindow(this, focus);
		}

		/// <summary>
		/// Closes the window.
		/// </summary>
		/// <returns><c>true</c> if the window was closed; otherwise, <c>false</c>.</returns>
		public bool Close() {
			DockSite dockSite = this.DockSite;
			if (dockSite == null)
				return false;
			return dockSite.CloseWindow(this, DisplayMode.Hidden, false);
		}

		/// <summary>
		/// Opens the window in its <see cref="State"/> and activates it.
		/// </summary>
		public void Open() {
			DockSite dockSite = this.DockSite;
			if (dockSite == null)
				throw new InvalidOperationException(SR.GetString(SRName.ExDockingWindowNoDockSiteRegistered, this.Title));
			dockSite.OpenWindow(this, true);
		}

		/// <summary>
		/// Moves the keyboard focus into the window's content, to the element that had it last where possible.
		/// </summary>
		/// <returns><c>true</c> if the content has the keyboard focus; otherwise, <c>false</c>.</returns>
		internal bool TrySetKeyboardFocusToContent() {
			UIElement content = this.Content as UIElement;
			if (content == null)
				return false;

			DependencyObject focusedElement = this.FocusedElement as DependencyObject;
			if ((focusedElement != null) && content.IsAncestorOf(focusedElement))
				Keyboard.Focus(this.FocusedElement);
			if (!content.IsKeyboardFocusWithin) {
				if (content.Focusable)
					content.Focus();
				else
					content.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			}

			if (!content.IsKeyboardFocusWithin)
				return false;
			this.LastFocusedDateTime = DateTime.Now;
			return true;
		}

		/// <summary>
		/// Called when the <see cref="State"/> of the window changes; records the last state that is neither floating
		/// nor undocked.
		/// </summary>
		/// <param name="oldValue">The old state.</param>
		/// <param name="newValue">The new state.</param>
		protected virtual void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue) {
			if ((newValue != DockingWindowState.Floating) && (newValue != DockingWindowState.Undocked))
				this.LastState = newValue;
		}

		/// <summary>
		/// Keeps the open state and the dock site's records of the window in step with its place in the layout, and
		/// tells the window's container of a title change.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if ((e.Property == TitleProperty) && (this.ParentContainer != null))
				this.ParentContainer.OnPropertyChanged("Title");
			if (this.isContainerForItem)
				return;

			if (e.Property == QuaneniaSoftware.Windows.Controls.Docking.DockSite.DockSiteProperty)
				this.IsOpen = (e.NewValue != null);
			if ((e.Property == QuaneniaSoftware.Windows.Controls.Docking.DockSite.DockSiteProperty) || (e.Property == StateProperty)) {
				// A window that enters a place no longer needs the placeholder kept for that state
				DockSite dockSite = QuaneniaSoftware.Windows.Controls.Docking.DockSite.GetDockSite(this);
				if (dockSite != null)
					dockSite.TrackWindowState(this, GetState(this));
			}
		}

		/// <summary>
		/// Records the time when the window takes the keyboard focus and makes it the dock site's active window, and
		/// ends title editing when it loses it.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);
			if (this.IsKeyboardFocusWithin) {
				this.LastFocusedDateTime = DateTime.Now;
				// The dock site sees focus only in its own tree, not in its floating windows
				if (this.DockSite != null)
					this.DockSite.ActiveWindow = this;
			}
			else
				this.IsEditingTitle = false;
		}

		/// <summary>
		/// Ends title editing when Enter or Escape is pressed.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (this.IsEditingTitle && ((e.Key == Key.Enter) || (e.Key == Key.Escape))) {
				this.IsEditingTitle = false;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Selects the window when its tab is pressed.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			if (!e.Handled && (e.Source == this) && (this.ParentContainer != null))
				this.IsSelected = true;
		}

		/// <summary>
		/// Selects the window and shows its options menu when its tab is right-clicked.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnMouseRightButtonUp(MouseButtonEventArgs e) {
			base.OnMouseRightButtonUp(e);
			DockingWindowContainer container = this.ParentContainer;
			if (e.Handled || (e.Source != this) || (container == null))
				return;

			this.IsSelected = true;
			if (DockingCommands.OpenOptionsMenu.CanExecute(null, container))
				DockingCommands.OpenOptionsMenu.Execute(null, container);
			e.Handled = true;
		}

		/// <summary>
		/// Resolves the flags from the window's own settings and the dock site's, which it inherits.
		/// </summary>
		private void ResolveFlags() {
			bool isToolWindow = this is ToolWindow;
			this.CanAttachResolved = this.GetFlag(DockSite.CanToolWindowsAttachProperty, TabbedMdiHost.CanDocumentsAttachProperty, isToolWindow);
			this.CanCloseResolved = this.CanClose ?? this.GetFlag(DockSite.CanToolWindowsCloseProperty, DockSite.CanDocumentWindowsCloseProperty, isToolWindow);
			this.CanDockBottomResolved = this.GetFlag(DockSite.CanToolWindowsDockBottomProperty, TabbedMdiHost.CanDocumentsDockBottomProperty, isToolWindow);
			this.CanDockLeftResolved = this.GetFlag(DockSite.CanToolWindowsDockLeftProperty, TabbedMdiHost.CanDocumentsDockLeftProperty, isToolWindow);
			this.CanDockRightResolved = this.GetFlag(DockSite.CanToolWindowsDockRightProperty, TabbedMdiHost.CanDocumentsDockRightProperty, isToolWindow);
			this.CanDockTopResolved = this.GetFlag(DockSite.CanToolWindowsDockTopProperty, TabbedMdiHost.CanDocumentsDockTopProperty, isToolWindow);
			this.CanDragResolved = this.GetFlag(DockSite.CanToolWindowsDragProperty, TabbedMdiHost.CanDocumentsDragProperty, isToolWindow);
			this.HasOptionsResolved = this.HasOptions ?? (!isToolWindow || (bool)this.GetValue(DockSite.ToolWindowsHaveOptionsProperty));
		}

		private bool GetFlag(DependencyProperty toolWindowProperty, DependencyProperty documentProperty, bool isToolWindow) {
			return (bool)this.GetValue(isToolWindow ? toolWindowProperty : documentProperty);
		}

		#endregion

		#region Dragging

		/// <summary>
		/// Gets the state of the drag of the window, while one runs.
		/// </summary>
		internal DragContext Context { get; private set; }

		/// <summary>
		/// Starts a drag: the tab strip of the container is where the drag reorders tabs.
		/// </summary>
		/// <param name="previewWindow">The preview window of the drag.</param>
		/// <param name="e">The event data.</param>
		internal void AddPreviewWindow(IPreviewWindow previewWindow, DockingPreviewEventArgs e) {
			DockingWindowContainer container = this.ParentContainer;
			DragContext context = new DragContext();
			if ((container != null) && (container.ItemsHost != null))
				context.SourceElement = container.ItemsHost;
			else
				context.SourceElement = this;
			context.OriginalIndex = (container != null ? container.Items.IndexOf(this) : -1);
			this.Context = context;

			// The preview shows only once the mouse leaves the tabs
			previewWindow.IsActive = false;
		}

		/// <summary>
		/// Moves the window's tab to the tab under the mouse, while the mouse is over the tab strip.
		/// </summary>
		/// <param name="previewWindow">The preview window of the drag.</param>
		/// <param name="e">The event data.</param>
		internal void UpdatePreviewWindow(IPreviewWindow previewWindow, DockingPreviewEventArgs e) {
			previewWindow.IsActive = false;
			DockSite dockSite = this.DockSite;
			if (dockSite != null)
				dockSite.ResetDockSite();

			DockingWindowContainer container = this.ParentContainer;
			if (container == null)
				return;
			foreach (DockingWindow window in container.VisualItems) {
				if ((window != this) && VisualTreeHelperExtended.IsMouseOver(window, e.MouseEventArgs)) {
					QuaneniaSoftware.Windows.Controls.Docking.DockSite.MoveWindowToIndex(this, container.Items.IndexOf(window));
					break;
				}
			}
		}

		/// <summary>
		/// Ends a drag, removing the dock guides and previews.
		/// </summary>
		/// <param name="previewWindow">The preview window of the drag.</param>
		/// <param name="e">The event data.</param>
		internal void RemovePreviewWindow(IPreviewWindow previewWindow, DockingPreviewEventArgs e) {
			DockSite dockSite = this.DockSite;
			if (dockSite != null) {
				dockSite.ResetDockSite();
				dockSite.ClearElementOverlays();
			}
			this.Context = null;
		}

		/// <summary>
		/// Starts the drag of a document: it can be docked beside or into the document containers of its host.
		/// </summary>
		internal void OnRaftPreviewEnterMove(object sender, DockingPreviewEventArgs e) {
			IPreviewWindow previewWindow = (IPreviewWindow)sender;
			DockingWindowContainer container = this.ParentContainer;
			if ((this.DockSite == null) || (container == null)) {
				e.Cancel = true;
				return;
			}
			this.AddPreviewWindow(previewWindow, e);
			this.Context.DockAdapter = QuaneniaSoftware.Windows.Controls.Docking.DockSite.CreateWindowAdapter(container, container.VisualItems.Length > 1);
		}

		/// <summary>
		/// Shows the dock guides for a document dragged outside its tab strip, or reorders its tab within the strip.
		/// </summary>
		internal void OnRaftPreviewMoving(object sender, DockingPreviewEventArgs e) {
			IPreviewWindow previewWindow = (IPreviewWindow)sender;
			if (DockingLayoutHelper.IsControlKeyDown() || !VisualTreeHelperExtended.IsMouseOver(this.Context.SourceElement, e.MouseEventArgs)) {
				DropResult dropResult = this.DockSite.UpdateDropTarget(this, this.Context.DockAdapter, e.MouseEventArgs);
				previewWindow.IsActive = (dropResult.GetDirection() == Direction.None);
				return;
			}
			this.UpdatePreviewWindow(previewWindow, e);
		}

		/// <summary>
		/// Docks a dragged document where it was dropped.
		/// </summary>
		internal void OnRaftPreviewExitMove(object sender, DockingPreviewEventArgs e) {
			IPreviewWindow previewWindow = (IPreviewWindow)sender;
			if (!e.Cancel && !VisualTreeHelperExtended.IsMouseOver(this.Context.SourceElement, e.MouseEventArgs)) {
				QuaneniaSoftware.Windows.Controls.Docking.DockSite.MoveWindowToIndex(this, this.Context.OriginalIndex);

				DropResult dropResult = this.DockSite.UpdateDropTarget(this, this.Context.DockAdapter, e.MouseEventArgs);
				IDockTarget dockTarget = dropResult.GetTarget() as IDockTarget;
				if ((dropResult.GetDirection() != Direction.None) && (dockTarget != null))
					this.DockSite.DockInto(this, dockTarget, dropResult.GetDirection());
			}
			this.RemovePreviewWindow(previewWindow, e);
		}

		/// <summary>
		/// Holds the state of the drag of a window.
		/// </summary>
		internal sealed class DragContext {

			/// <summary>Gets or sets what decides where the dragged window may be dropped.</summary>
			internal DropTargetBase DockAdapter { get; set; }

			/// <summary>Gets or sets the index the window had in its container when the drag started.</summary>
			internal int OriginalIndex { get; set; }

			/// <summary>Gets or sets the element over which the drag reorders tabs.</summary>
			internal UIElement SourceElement { get; set; }
		}

		#endregion

		/// <summary>
		/// Compares docking windows by the time they last had the focus, most recent first; windows with the same time
		/// keep the order of the list the comparer is given.
		/// </summary>
		public class LastFocusedDateTimeComparer : IComparer<DockingWindow> {

			private readonly IList<DockingWindow> order;

			/// <summary>
			/// Initializes a new instance of the <see cref="LastFocusedDateTimeComparer"/> class.
			/// </summary>
			/// <param name="order">The windows in the order that breaks ties.</param>
			public LastFocusedDateTimeComparer(IList<DockingWindow> order) {
				this.order = order;
			}

			/// <summary>
			/// Compares two windows.
			/// </summary>
			/// <param name="x">The first window.</param>
			/// <param name="y">The second window.</param>
			/// <returns>Less than zero if <paramref name="x"/> comes first; zero if they are equal; otherwise, greater than zero.</returns>
			public int Compare(DockingWindow x, DockingWindow y) {
				if (x == y) return 0;
				if (x == null) return 1;
				if (y == null) return -1;
				int result = y.LastFocusedDateTime.CompareTo(x.LastFocusedDateTime);
				if ((result != 0) || (this.order == null))
					return result;
				return this.order.IndexOf(x).CompareTo(this.order.IndexOf(y));
			}
		}
	}
}
