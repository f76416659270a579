using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking;
namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents the host of one or more <see cref="AutoHideTabStrip"/> controls that enable tool windows to have auto-hide functionality.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHideHost : ContentControl {

		// Fields
		private ToolWindow lastToolWindow;
		private DispatcherTimer closeDelayTimer;
		private ToolWindowContainerCollection bottomContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection leftContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection rightContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection topContainers = new ToolWindowContainerCollection();

		internal static readonly RoutedEvent LayoutChangedEvent;
		private static readonly DependencyPropertyKey ActiveTabItemPropertyKey;
		internal static readonly DependencyPropertyKey AutoHideHostPropertyKey;
		private static readonly DependencyPropertyKey PopupPropertyKey;

		/// <summary>
		/// Identifies the <c>ActiveTabItem</c> dependency property.
		/// </summary>
		public static readonly DependencyProperty ActiveTabItemProperty;
		
		/// <summary>
		/// Identifies the <see cref="AutoHideHost"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AutoHideHostProperty;
		
		/// <summary>
		/// Identifies the <see cref="Popup"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupProperty;

		/// <summary>
		/// Occurs when the layout of the items have changed.
		/// </summary>
		[Description("Occurs when the layout of the items have changed.")]
		internal event RoutedEventHandler LayoutChanged {
			add {
				AddHandler(AutoHideHost.LayoutChangedEvent, value);
			}
			remove {
				RemoveHandler(AutoHideHost.LayoutChangedEvent, value);
			}
		}

		/// <summary>
		/// Initializes the static members of the <see cref="AutoHideHost"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHideHost() {
			
			// Register routed events
			AutoHideHost.LayoutChangedEvent = EventManager.RegisterRoutedEvent("LayoutChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(AutoHideHost));
			
			// Register properties
			AutoHideHost.ActiveTabItemPropertyKey = DependencyProperty.RegisterReadOnly("ActiveTabItem", typeof(AutoHideTabItem), typeof(AutoHideHost), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
			AutoHideHost.AutoHideHostPropertyKey = DependencyProperty.RegisterAttachedReadOnly("AutoHideHost", typeof(AutoHideHost), typeof(AutoHideHost), new FrameworkPropertyMetadata((object)null, FrameworkPropertyMetadataOptions.Inherits));
			AutoHideHost.PopupPropertyKey = DependencyProperty.RegisterReadOnly("Popup", typeof(AutoHidePopup), typeof(AutoHideHost), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
			AutoHideHost.ActiveTabItemProperty = AutoHideHost.ActiveTabItemPropertyKey.DependencyProperty;
			AutoHideHost.AutoHideHostProperty = AutoHideHost.AutoHideHostPropertyKey.DependencyProperty;
			AutoHideHost.PopupProperty = AutoHideHost.PopupPropertyKey.DependencyProperty;

			// Register metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHideHost), new FrameworkPropertyMetadata(typeof(AutoHideHost)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(AutoHideHost), new FrameworkPropertyMetadata(false));
			
			// Register class event handlers
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabStrip.ToolWindowSelectedEvent, new EventHandler<ToolWindowEventArgs>(AutoHideHost.OnChildWindowActivated));
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabItem.TabItemMouseEnterEvent, new EventHandler<AutoHideTabItemRoutedEventArgs>(AutoHideHost.OnMouseEnter));
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabItem.TabItemMouseLeaveEvent, new EventHandler<AutoHideTabItemRoutedEventArgs>(AutoHideHost.OnMouseLeave));
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHidePopup.PopupMouseEnterEvent, new EventHandler<RoutedEventArgs>(AutoHideHost.OnPopupMouseEnter));
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHidePopup.PopupMouseLeaveEvent, new EventHandler<RoutedEventArgs>(AutoHideHost.OnPopupMouseLeave));
			CommandManager.RegisterClassCommandBinding(typeof(AutoHideHost), new CommandBinding(DockingCommands.ActivatePrimaryDocument, new ExecutedRoutedEventHandler(AutoHideHost.OnActivatePrimaryDocument), new CanExecuteRoutedEventHandler(AutoHideHost.OnCanExecuteActivatePrimaryDocument)));
			CommandManager.RegisterClassCommandBinding(typeof(AutoHideHost), new CommandBinding(DockingCommands.ClosePrimaryDocument, new ExecutedRoutedEventHandler(AutoHideHost.OnClosePrimaryDocument), new CanExecuteRoutedEventHandler(AutoHideHost.OnCanExecuteClosePrimaryDocument)));
			CommandManager.RegisterClassInputBinding(typeof(AutoHideHost), new InputBinding(DockingCommands.ActivatePrimaryDocument, new KeyGesture(Key.Escape)));
			CommandManager.RegisterClassInputBinding(typeof(AutoHideHost), new InputBinding(DockingCommands.ClosePrimaryDocument, new KeyGesture(Key.F4, ModifierKeys.Control)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHideHost"/> class.
		/// </summary>
		public AutoHideHost() {
			this.Popup = new AutoHidePopup();
			this.bottomContainers.CollectionChanged += new NotifyCollectionChangedEventHandler(this.item_CollectionChanged);
			this.leftContainers.CollectionChanged += new NotifyCollectionChangedEventHandler(this.item_CollectionChanged);
			this.rightContainers.CollectionChanged += new NotifyCollectionChangedEventHandler(this.item_CollectionChanged);
			this.topContainers.CollectionChanged += new NotifyCollectionChangedEventHandler(this.item_CollectionChanged);
			this.closeDelayTimer = new DispatcherTimer();
			this.closeDelayTimer.Tick += new EventHandler(this.CloseDelayTimer_Tick);
			DockingWindow.SetIsAttached(this, true);
			DockingWindow.SetState(this, DockingWindowState.AutoHide);
		}
		
		private bool PerformActivate(ToolWindow toolWindow, bool focus, SlideAnimations animation)
		{
			ToolWindowContainer container;
			ToolWindowContainer activeContainer;
			Dock dock;
			Size size;
			double length;

			// Stop the close timer
			this.closeDelayTimer.Stop();

			if (this.lastToolWindow != toolWindow) {

				// Close the current popup immediately if it has the keyboard focus, and pass the focus on
				if (this.lastToolWindow != null) {
					container = this.ActiveToolWindowContainer;
					if ((container != null) && container.IsKeyboardFocusWithin) {
						this.Popup.CloseImmediately();
						focus = true;
					}
				}

				this.lastToolWindow = toolWindow;

				// Select the tool window and open the popup
				if (this.lastToolWindow != null) {
					activeContainer = this.ActiveToolWindowContainer;
					if (activeContainer != null) {

						// Get the settings
						dock = this.GetDock(this.lastToolWindow);
						size = DockSite.GetControlSize(this.lastToolWindow);
						if ((dock == Dock.Left) || (dock == Dock.Right))
							length = size.Width;
						else
							length = size.Height;

						// Select
						this.lastToolWindow.IsSelected = true;
						DockSite.SetControlSize(this.lastToolWindow, size);
						this.Popup.Show(activeContainer, dock, length, animation);
					}
				}
			}

			// Focus the popup
			if (focus) {
				container = this.ActiveToolWindowContainer;
				if (container != null)
					container.ActivateSelectedWindow(true);
			}
			return true;
		}

		private ToolWindowContainer ActiveToolWindowContainer {
			get {
				if (this.lastToolWindow != null)
					return this.lastToolWindow.ParentContainer as ToolWindowContainer;
				return null;
			}
		}

		private static void AddWindowsFromContainers(IList<ToolWindow> windows, ToolWindowContainerCollection containers) {
			foreach (ToolWindowContainer container in containers) {
				foreach (ToolWindow toolWindow in container.VisualItems)
					windows.Add(toolWindow);
			}
		}

		private SlideAnimations DefaultCloseAnimation {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupCloseAnimation;
				return SlideAnimations.Slide | SlideAnimations.Fade;
			}
		}
		
		private SlideAnimations DefaultOpenAnimation {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupOpenAnimation;
				return SlideAnimations.Slide | SlideAnimations.Fade;
			}
		}

		internal ToolWindowContainer FindContainer(Guid uniqueId, Dock targetDock) {
			ToolWindowContainer foundContainer;
			foreach (ToolWindowContainer container in this.GetContainers(targetDock)) {
				if (container.FindItemByUniqueId(uniqueId) != null) {
					foundContainer = container;
					return foundContainer;
				}
			}
			return null;
		}

		internal ToolWindowContainerCollection GetContainers(DependencyObject control) {
			return GetContainers(this.GetDock(control));
		}

		internal ToolWindowContainerCollection GetContainers(Dock dock) {
			switch (dock) {
				case Dock.Left:
					return this.leftContainers;
				case Dock.Top:
					return this.topContainers;
				case Dock.Right:
					return this.rightContainers;
				default:
					return this.bottomContainers;
			}
		}
		private static void OnCanExecuteActivatePrimaryDocument(object sender, CanExecuteRoutedEventArgs e) {
			AutoHideHost host = sender as AutoHideHost;
			DockSite dockSite = host.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasFocusableWorkspaceContent;
				e.Handled = true;
			}
		}

		private static void OnActivatePrimaryDocument(object sender, ExecutedRoutedEventArgs e) {
			AutoHideHost host = sender as AutoHideHost;
			DockSite dockSite = host.DockSite;
			if (dockSite != null) {
				if (dockSite.ActivatePrimaryDocument()) {
					host.Deactivate();
				}
				e.Handled = true;
			}
		}

		private void item_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if ((e.Action == NotifyCollectionChangedAction.Reset) && !DesignerProperties.GetIsInDesignMode(this))
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteAutoHideItemCollectionReset));

			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Remove:
				case NotifyCollectionChangedAction.Replace:
					if (e.OldItems != null) {
						foreach (DockingWindowContainer container in e.OldItems) {
							this.RemoveLogicalChild(container);
							container.ClearValue(AutoHideHost.AutoHideHostPropertyKey);
							container.ItemsChanged -= new NotifyCollectionChangedEventHandler(this.item_VisualItemsChanged);
						}
					}
					if (e.NewItems != null) {
						foreach (DockingWindowContainer container in e.NewItems) {
							this.AddLogicalChild(container);
							AutoHideHost.SetAutoHideHost(container, this);
							container.ItemsChanged += new NotifyCollectionChangedEventHandler(this.item_VisualItemsChanged);
						}
					}
					break;
			}
			this.CleanupAutoHide();
		}

		private void item_VisualItemsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.CleanupAutoHide();
		}

		private static void OnMouseEnter(object sender, AutoHideTabItemRoutedEventArgs e) {
			AutoHideHost host = (AutoHideHost)sender;
			host.closeDelayTimer.Stop();
			e.Handled = true;
		}

		private static void OnMouseLeave(object sender, AutoHideTabItemRoutedEventArgs e) {
			AutoHideHost host = (AutoHideHost)sender;
			host.StartCloseDelayTimer();
			e.Handled = true;
		}

		private static void OnPopupMouseEnter(object sender, RoutedEventArgs e) {
			AutoHideHost host = (AutoHideHost)sender;
			host.closeDelayTimer.Stop();
			e.Handled = true;
		}

		private static void OnPopupMouseLeave(object sender, RoutedEventArgs e) {
			AutoHideHost host = (AutoHideHost)sender;
			host.StartCloseDelayTimer();
			e.Handled = true;
		}

		private static void OnCanExecuteClosePrimaryDocument(object sender, CanExecuteRoutedEventArgs e) {
			AutoHideHost host = sender as AutoHideHost;
			DockSite dockSite = host.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasDocuments;
				e.Handled = true;
			}
		}

		private static void OnClosePrimaryDocument(object sender, ExecutedRoutedEventArgs e) {
			AutoHideHost host = sender as AutoHideHost;
			DockSite dockSite = host.DockSite;
			if (dockSite != null) {
				dockSite.ClosePrimaryDocument();
			}
			e.Handled = true;
		}

		private void CloseDelayTimer_Tick(object sender, EventArgs e) {
			ToolWindowContainer activeContainer = this.ActiveToolWindowContainer;
			if (activeContainer != null) {
				if (TitleBarButton.GetIsActive(activeContainer))
					return;
			}
			this.Deactivate();
		}
		private static void OnChildWindowActivated(object sender, ToolWindowEventArgs e) {
			AutoHideHost host = (AutoHideHost)sender;
			ToolWindow toolWindow = e.Window as ToolWindow;
			if (toolWindow != null) {
				host.Activate(toolWindow, e.Focus, host.DefaultOpenAnimation);
			}
			e.Handled = true;
		}
		private Duration PopupCloseDelay {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null) {
					return dockSite.AutoHidePopupCloseDelay;
				}
				return new Duration(TimeSpan.FromMilliseconds(500.0));
			}
		}
		private void StartCloseDelayTimer() {
			this.closeDelayTimer.Interval = this.PopupCloseDelay.TimeSpan;
			this.closeDelayTimer.Start();
		}
		private void CleanupAutoHide() {
			if (this.Popup.ChildDockingWindowContainer != this.ActiveToolWindowContainer) {
				this.Popup.CloseImmediately();
				this.lastToolWindow = null;
			}
		}

		/// <summary>
		/// Activates the specified tool window.
		/// </summary>
		/// <param name="toolWindow">The <see cref="ToolWindow"/> to activate.</param>
		/// <param name="focus">If <see langword="true"/>, focus is passed to the <see cref="ToolWindow"/>; otherwise focus is not changed.</param>
		/// <returns><see langword="true"/> if the <see cref="ToolWindow"/> was activated; otherwise, <see langword="false"/>.</returns>
		public bool Activate(ToolWindow toolWindow, bool focus) {
			return this.Activate(toolWindow, focus, this.DefaultOpenAnimation);
		}

		/// <summary>
		/// Activates the specified tool window.
		/// </summary>
		/// <param name="toolWindow">The <see cref="ToolWindow"/> to activate.</param>
		/// <param name="focus">If <see langword="true"/>, focus is passed to the <see cref="ToolWindow"/>; otherwise focus is not changed.</param>
		/// <param name="animation">The <see cref="SlideAnimations"/> value to use for the slide-in transition animation.</param>
		/// <returns><see langword="true"/> if the <see cref="ToolWindow"/> was activated; otherwise, <see langword="false"/>.</returns>
		public bool Activate(ToolWindow toolWindow, bool focus, SlideAnimations animation) {
			return this.PerformActivate(toolWindow, focus, animation);
		}

		/// <summary>
		/// Gets the value of the attached <see cref="AutoHideHostProperty"/>.
		/// </summary>
		/// <param name="obj">The object on which the property value is queried.</param>
		/// <returns>The observed value of the <see cref="AutoHideHostProperty"/>.</returns>
		/// <exception cref="ArgumentNullException">The specified <paramref name="obj"/> is <see langword="null"/> (<b>Nothing</b> in Visual Basic).</exception>
		public static AutoHideHost GetAutoHideHost(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (AutoHideHost)obj.GetValue(AutoHideHost.AutoHideHostProperty);
		}

		private static void SetAutoHideHost(DependencyObject obj, AutoHideHost value) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(AutoHideHost.AutoHideHostPropertyKey, value);
		}

		/// <summary>
		/// Gets the collection of containers that are located at the bottom of the host.
		/// </summary>
		/// <returns>A <see cref="ToolWindowContainerCollection"/> that contains the child containers.</returns>
		public ToolWindowContainerCollection BottomContainers {
			get {
				return this.bottomContainers;
			}
		}

		/// <summary>
		/// Deactivates the host, removing the auto-hide popup.
		/// </summary>
		/// <returns><see langword="true"/> if the host is deactivated; otherwise, <see langword="false"/>.</returns>
		public bool Deactivate() {
			
			// Keep the popup open while it has the keyboard focus or the window is not active
			ToolWindowContainer toolWindowContainer = this.ActiveToolWindowContainer;
			if (toolWindowContainer != null) {
				if (toolWindowContainer.IsKeyboardFocusWithin)
					return false;
				if (!DockingLayoutHelper.IsWindowActive(this))
					return false;
			}

			this.closeDelayTimer.Stop();
			toolWindowContainer = this.ActiveToolWindowContainer;
			if (toolWindowContainer != null) {
				if (toolWindowContainer.IsKeyboardFocusWithin)
					return false;
				this.Popup.Close(this.DefaultCloseAnimation);
				this.lastToolWindow = (ToolWindow)null;
			}
			return true;
		}

		/// <summary>
		/// Gets the hosting <see cref="DockSite"/> instance.
		/// </summary>
		/// <value>
		/// The host's <see cref="DockSite"/>; or, <see langword="null"/> if the host can not yet be associated with
		/// a <see cref="DockSite"/> because it's not hosted within a <see cref="DockSite"/> and therefore does not have a <see cref="DockSite"/> assigned.
		/// </value>
		public DockSite DockSite {
			get {
				return QuaneniaSoftware.Windows.Controls.Docking.DockSite.GetDockSite(this);
			}
			internal set {
				QuaneniaSoftware.Windows.Controls.Docking.DockSite.SetDockSite(this, value);
			}
		}

		/// <summary>
		/// Gets the dock of the specified control.
		/// </summary>
		/// <param name="control">The control to query.</param>
		/// <returns>The <see cref="Dock"/> side of the host where the control is located.</returns>
		/// <exception cref="ArgumentException">The specified control could not be found.</exception>
		public Dock GetDock(DependencyObject control) {
			Dock dock;
			if (this.TryGetDock(control, out dock))
				return dock;
			throw new ArgumentException(SR.GetString(SRName.ExAutoHideHostControlNotFound));
		}

		/// <summary>
		/// Gets the collection of containers that are located at the left of the host.
		/// </summary>
		/// <returns>A <see cref="ToolWindowContainerCollection"/> that contains the child containers.</returns>
		public ToolWindowContainerCollection LeftContainers {
			get {
				return this.leftContainers;
			}
		}

		/// <summary>
		/// Gets an enumerator that can be used to iterate through the logical children in the visual tree.
		/// </summary>
		/// <returns>
		/// The enumerator for the control's logical child contents.
		/// </returns>
		protected override IEnumerator LogicalChildren {
			get {
				ArrayList arrayList = new ArrayList();
				if (this.Content != null) {
					arrayList.Add(this.Content);
				}
				arrayList.AddRange(this.bottomContainers);
				arrayList.AddRange(this.leftContainers);
				arrayList.AddRange(this.rightContainers);
				arrayList.AddRange(this.topContainers);
				return arrayList.GetEnumerator();
			}
		}

		/// <summary>
		/// Gets the auto hide popup.
		/// </summary>
		/// <value>The <see cref="AutoHidePopup"/>.</value>
		public AutoHidePopup Popup {
			get {
				return this.GetValue(AutoHideHost.PopupProperty) as AutoHidePopup;
			}
			private set {
				this.SetValue(AutoHideHost.PopupPropertyKey, value);
			}
		}

		/// <summary>
		/// Gets the collection of containers that are located at the right of the host.
		/// </summary>
		/// <returns>A <see cref="ToolWindowContainerCollection"/> that contains the child containers.</returns>
		public ToolWindowContainerCollection RightContainers {
			get {
				return this.rightContainers;
			}
		}

		/// <summary>
		/// Gets the collection of containers that are located at the top of the host.
		/// </summary>
		/// <returns>A <see cref="ToolWindowContainerCollection"/> that contains the child containers.</returns>
		public ToolWindowContainerCollection TopContainers {
			get {
				return this.topContainers;
			}
		}

		/// <summary>
		/// Tries to get the dock of the specified control.
		/// </summary>
		/// <param name="control">The control to query.</param>
		/// <param name="dock">The <see cref="Dock"/> side of the host where the control is located.</param>
		/// <returns><see langword="true"/> if the value could be retrieved; otherwise, <see langword="false"/>.</returns>
		public bool TryGetDock(DependencyObject control, out Dock dock) {
			ToolWindowContainer container = control as ToolWindowContainer;
			if (container == null) {
				ToolWindow toolWindow = control as ToolWindow;
				if (toolWindow != null)
					container = toolWindow.ParentContainer as ToolWindowContainer;
			}

			dock = Dock.Left;
			if (container == null)
				return false;

			if (this.LeftContainers.Contains(container)) {
				dock = Dock.Left;
				return true;
			}

			if (this.RightContainers.Contains(container)) {
				dock = Dock.Right;
				return true;
			}

			if (this.TopContainers.Contains(container)) {
				dock = Dock.Top;
				return true;
			}

			if (this.BottomContainers.Contains(container)) {
				dock = Dock.Bottom;
				return true;
			}

			return false;
		}
	}
}
