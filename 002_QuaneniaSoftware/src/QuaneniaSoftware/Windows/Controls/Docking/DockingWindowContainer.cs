#define CODE_ANALYSIS

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	
	/// <summary>
	/// Represents a base class for controls that host docking windows.
	/// </summary>
	[TemplatePart(Name="PART_ItemsHost", Type=typeof(Panel))]
	[TemplatePart(Name="PART_SelectedContentHost", Type=typeof(ContentPresenter))]
	public abstract class DockingWindowContainer : Selector, IHierarchyNode, IDockTarget, INotifyPropertyChanged {
		
		private ContextMenu contextMenu;
		private int initializingCount;
		private Panel itemsHost;
		private ContentPresenter selectedContentPresenter;
		
		// Dependency property keys
		private static readonly DependencyPropertyKey AllTabsVisiblePropertyKey = DependencyProperty.RegisterReadOnly("AllTabsVisible", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey HasSingleWindowPropertyKey = DependencyProperty.RegisterReadOnly("HasSingleWindow", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));
		private static readonly DependencyPropertyKey HasWindowsPropertyKey = DependencyProperty.RegisterReadOnly("HasWindows", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(OnHasWindowsPropertyChanged)));
		private static readonly DependencyPropertyKey IsTabBarVisiblePropertyKey = DependencyProperty.RegisterReadOnly("IsTabBarVisible", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure));
		private static readonly DependencyPropertyKey SelectedContentPropertyKey = DependencyProperty.RegisterReadOnly("SelectedContent", typeof(object), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));
		private static readonly DependencyPropertyKey StatePropertyKey = DependencyProperty.RegisterReadOnly("State", typeof(DockingWindowState), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(DockingWindowState.Docked, new PropertyChangedCallback(OnStatePropertyChanged)));
		
		// Dependency properties
		/// <summary>Identifies the AllTabsVisible dependency property.</summary>
		public static readonly DependencyProperty AllTabsVisibleProperty = AllTabsVisiblePropertyKey.DependencyProperty;
		/// <summary>Identifies the HasSingleWindow dependency property.</summary>
		public static readonly DependencyProperty HasSingleWindowProperty = HasSingleWindowPropertyKey.DependencyProperty;
		/// <summary>Identifies the HasWindows dependency property.</summary>
		public static readonly DependencyProperty HasWindowsProperty = HasWindowsPropertyKey.DependencyProperty;
		/// <summary>Identifies the IsTabBarVisible dependency property.</summary>
		public static readonly DependencyProperty IsTabBarVisibleProperty = IsTabBarVisiblePropertyKey.DependencyProperty;
		/// <summary>Identifies the SelectedContent dependency property.</summary>
		public static readonly DependencyProperty SelectedContentProperty = SelectedContentPropertyKey.DependencyProperty;
		/// <summary>Identifies the State dependency property.</summary>
		public static readonly DependencyProperty StateProperty = StatePropertyKey.DependencyProperty;

		private List<ControlSizeTarget> trackItems = new List<ControlSizeTarget>();
		private List<DockingWindow> visualItems = new List<DockingWindow>();
		
		/// <summary>
		/// Occurs when the items in the container have changed.
		/// </summary>
		[Description("Occurs when the items in the container have changed.")]
		public event NotifyCollectionChangedEventHandler ItemsChanged;

		/// <summary>
		/// Occurs when a property is changed.
		/// </summary>
		[Description("Occurs when a property is changed.")]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Overrides the static constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockingWindowContainer() {
			DockingWindow.StateProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(DockingWindowState.Docked, new PropertyChangedCallback(OnDockingWindowStatePropertyChanged)));
			DockSite.ControlSizeProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnControlSizePropertyChanged)));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(typeof(DockingWindowContainer)));
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
			KeyboardNavigation.ControlTabNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
			KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
			SelectedValuePathProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(ContentControl.ContentProperty.Name));
			FocusableProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindowContainer), new CommandBinding(DockingCommands.CloseWindow, new ExecutedRoutedEventHandler(OnCloseWindowExecuted), new CanExecuteRoutedEventHandler(OnCloseWindowCanExecute)));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindowContainer), new CommandBinding(DockingCommands.OpenOptionsMenu, new ExecutedRoutedEventHandler(OnOpenOptionsMenuExecuted), new CanExecuteRoutedEventHandler(OnOpenOptionsMenuCanExecute)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContainer"/> class.
		/// </summary>
		protected DockingWindowContainer() {
			UniqueId = Guid.NewGuid();
		}
		
		private bool TrackContextMenu() {
			ContextMenu contextMenu = Keyboard.FocusedElement as ContextMenu;
			if ((contextMenu != null) && (contextMenu.IsOpen)) {
				this.contextMenu = contextMenu;
				this.contextMenu.Closed += new RoutedEventHandler(OnOptionsMenuClosed);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets the docking host.
		/// </summary>
		/// <value>The docking host.</value>
		internal DockHost DockHost {
			get {
				return this.GetValue(QuaneniaSoftware.Windows.Controls.Docking.DockHost.DockHostProperty) as DockHost;
			}
		}

		internal bool ActivateSelectedWindow(bool forceFocus) {
			if ((this.IsKeyboardFocusWithin) || (forceFocus)) {
				bool handled = false;
				this.UpdateLayout();
				if (this.SelectedWindow != null)
					handled = this.SelectedWindow.TrySetKeyboardFocusToContent();
				if (!handled) this.Focus();
			}
			return (this.IsKeyboardFocusWithin);
		}

		/// <summary>
		/// Returns the layout slots of the items in the container.
		/// </summary>
		/// <returns>The layout slots of the items in the container.</returns>
		internal Rect[] GetLayoutSlots() {
			IChildBounds childBounds = this.ItemsHost as IChildBounds;
			if (childBounds != null) return childBounds.GetChildBounds();

			return GetActualSizes(this.Items);
		}

		/// <summary>Returns the item with the specified unique ID.</summary>
		/// <param name="uniqueId">The unique ID</param>
		/// <returns>The item with the specified unique ID.</returns>
		/// <remarks>This method returns <c>null</c> if an item with the specified unique ID could not be found.</remarks>
		internal object FindItemByUniqueId(Guid uniqueId) {
			foreach (object item in this.Items) {
				if (item is IHierarchyNode) {
					if (DockSite.GetUniqueId(item as DependencyObject) == uniqueId) return item;
				}
			}

			return null;
		}

		private static Rect[] GetActualSizes(IList items) {
			Rect[] sizes = new Rect[items.Count];
			for (int i = 0; i < items.Count; i++) {
				FrameworkElement element = items[i] as FrameworkElement;
				if ((element != null) && (element.IsVisible))
					sizes[i] = System.Windows.Controls.Primitives.LayoutInformation.GetLayoutSlot(element);
				else
					sizes[i] = Rect.Empty;
			}
			return sizes;
		}

		/// <summary>
		/// Returns a <c>ContextMenu</c> for use with window state tabs.
		/// </summary>
		/// <returns>A <c>ContextMenu</c>.</returns>
		internal ContextMenu CreateWindowContextMenu() {
			DockingWindowContextMenuEventArgs e = new DockingWindowContextMenuEventArgs(this.SelectedWindow, DockSite.WindowContextMenuEvent, this);
			e.ContextMenu = this.SelectedWindow.OptionsMenu;
			if (this.DockSite != null)
				this.DockSite.PopulateWindowContextMenu(e, this);
			if ((!e.Cancel) && (e.ContextMenu != null) && (e.ContextMenu.Items.Count > 0)) return e.ContextMenu;
			return null;
		}

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="propertyName">The name of the property that has changed.</param>
		internal void OnPropertyChanged(string propertyName) {
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Gets the panel hosting the items.
		/// </summary>
		/// <value>The panel hosting the items.</value>
		internal Panel ItemsHost {
			get { return itemsHost; }
		}

		private void OnOptionsMenuClosed(object sender, RoutedEventArgs e) {
			ContextMenu contextMenu = (ContextMenu)sender;
			contextMenu.Closed -= new RoutedEventHandler(OnOptionsMenuClosed);
			this.contextMenu = null;
			if (this.TrackContextMenu()) return;
			TitleBarButton.SetIsActive(this, this.IsKeyboardFocusWithin);
		}
		
		private static void OnCloseWindowCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindowContainer c = (DockingWindowContainer)sender;
			e.CanExecute = c.CanClose;
		}

		private static void OnCloseWindowExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindowContainer c = (DockingWindowContainer)sender;
			DockSite dockSite = c.DockSite;
			if (dockSite == null) return;
			if (!c.ClosePerContainer) {
				if (c.SelectedWindow == null) return;
				c.SelectedWindow.Close();
				return;
			}
			c.Close();
		}

		private static void OnControlSizePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			DockingWindowContainer c = (DockingWindowContainer)sender;
			c.UpdateControlSize();
		}

		/// <summary>
		/// Updates the size of controls to reflect that of this container.
		/// </summary>
		private void UpdateControlSize() {
			Size controlSize = DockSite.GetControlSize(this);
			if (DockingWindow.GetState(this) == DockingWindowState.AutoHide) {
				if (this.SelectedWindow != null) DockSite.SetControlSize(this.SelectedWindow, controlSize);
				return;
			}

			SplitContainer parentSplitContainer = this.Parent as SplitContainer;
			foreach (object container in this.Items) {
				DockingWindow window = container as DockingWindow;
				if (window != null) {
					Size size = DockSite.GetControlSize(window);
					if (parentSplitContainer == null)
						size = controlSize;
					else if (parentSplitContainer.Orientation == Orientation.Horizontal)
						size.Width = controlSize.Width;
					else
						size.Height = controlSize.Height;
					DockSite.SetControlSize(window, size);
				}
			}
		}

		private static void OnDockingWindowStatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			DockingWindowContainer container = sender as DockingWindowContainer;
			if (container == null) return;
			container.State = (DockingWindowState)e.NewValue;
		}
		
		private static void OnHasWindowsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			DockingWindowContainer container = (DockingWindowContainer)sender;
			DockingWindowContainerAutomationPeer peer = UIElementAutomationPeer.FromElement(container) as DockingWindowContainerAutomationPeer;
			if (peer != null) peer.InvalidatePeer();
		}
		
		private static void OnOpenOptionsMenuCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindowContainer c = (DockingWindowContainer) sender;
			e.CanExecute = (c.SelectedWindow != null) && (c.SelectedWindow.HasOptionsResolved);
		}
		
		private static void OnOpenOptionsMenuExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindowContainer c = (DockingWindowContainer) sender;
			ContextMenu contextMenu = c.CreateWindowContextMenu();
			if (contextMenu == null) return;
			UIElement placementTarget = e.Parameter as UIElement;
			
			if (placementTarget == null) {
				contextMenu.PlacementTarget = c;
				contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
				Point p = Mouse.GetPosition(c);
				contextMenu.HorizontalOffset = p.X;
				contextMenu.VerticalOffset = p.Y;
			}
			else {
				contextMenu.PlacementTarget = placementTarget;
				contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
				contextMenu.HorizontalOffset = 0.0;
				contextMenu.VerticalOffset = 0.0;
			}

			contextMenu.IsOpen = true;
		}

		private static void OnStatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			DockingWindowContainer d = (DockingWindowContainer)sender;
			d.OnStateChanged((DockingWindowState)e.OldValue, (DockingWindowState)e.NewValue);
		}

		/// <summary>
		/// Gets if the container should be removed if all auto-hide windows are closed.
		/// </summary>
		/// <value>A value indicating if the container should be removed if all auto-hide windows are closed.</value>
		internal bool RemoveOnEmptyContainer {
			get { return this.Items.IsEmpty; }
		}
		
		/// <summary>
		/// Gets the selected content of the container.
		/// </summary>
		/// <value>The selected content of the container.</value>
		internal object SelectedContent {
			get { return this.GetValue(SelectedContentProperty); }
			set { this.SetValue(SelectedContentPropertyKey, value); }
		}

		/// <summary>
		/// Gets the control that hosts the selected content.
		/// </summary>
		/// <value>The control that hosts the selected content.</value>
		internal ContentPresenter SelectedContentHost {
			get { return selectedContentPresenter; }
		}

		/// <summary>
		/// Gets or sets the selected content of the container.
		/// </summary>
		/// <value>The selected content of the container.</value>
		internal UIElement SelectedUIContent {
			get { return this.SelectedContent as UIElement; }
			set { this.SelectedContent = value; }
		}

		/// <summary>
		/// Gets the tracking collection of items.
		/// </summary>
		/// <value>The tracking collection of items.</value>
		internal ControlSizeTarget[] TrackItems {
			get { return this.trackItems.ToArray(); }
		}

		/// <summary>
		/// Updates the selected content of the container.
		/// </summary>
		internal void UpdateSelectedContent() {
			bool hasFocus = this.IsKeyboardFocusWithin;

			object selectedContent = (this.SelectedWindow != null ? this.SelectedWindow.Content : null);
			if (this.SelectedContent != selectedContent) {
				DockingLayoutHelper.ResetKeyboardFocus(this);
				this.SelectedContent = selectedContent;
			}
			if (this.SelectedWindow != null)
				this.SelectedWindow.BringIntoView();
			this.ActivateSelectedWindow(hasFocus);
		}
		
		/// <summary>
		/// Updates the value of the <c>AllTabsVisible</c> property.
		/// </summary>
		internal void UpdateTabVisibility() {
			IChildBounds host = this.ItemsHost as IChildBounds;
			if (host == null) {
				this.AllTabsVisible = true;
				return;
			}

			this.ItemsHost.UpdateLayout();
			this.AllTabsVisible = host.AllChildrenVisible;
		}

		/// <summary>
		/// Gets all visual windows.
		/// </summary>
		/// <value>All visual windows.</value>
		internal DockingWindow[] VisualItems {
			get { return visualItems.ToArray(); }
		}

		/// <summary>
		/// Gets a value indicating if all the tabs are visible.
		/// </summary>
		/// <value>A value indicating if all the tabs are visible.</value>
		public bool AllTabsVisible {
			get { return (bool)this.GetValue(AllTabsVisibleProperty); }
			private set { this.SetValue(AllTabsVisiblePropertyKey, value); }
		}

		/// <summary>
		/// When overridden in a derived class, positions child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement"/> derived class.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size that is used after the element is arranged in layout.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize) {
			if (DockingWindow.GetState(this) == DockingWindowState.AutoHide) {
				Dock alignment = AutoHideHost.GetAutoHideHost(this).GetDock(this);
				Size controlSize = DockSite.GetControlSize(this);
				if (alignment == Dock.Left || alignment == Dock.Right)
					controlSize.Width = finalSize.Width;
				else
					controlSize.Height = finalSize.Height;
				DockSite.SetControlSize(this, controlSize);
			}
			else {
				DockSite.SetControlSize(this, finalSize);
			}
			Size result = base.ArrangeOverride(finalSize);
			this.UpdateTabVisibility();
			return result;
		}		

		/// <summary>
		/// Signals the object that initialization is starting.
		/// </summary>
		public override void BeginInit() {
			this.initializingCount++;
			if (this.initializingCount == 1) base.BeginInit();
		}

		/// <summary>
		/// Gets a value indicating if this container can be attached to another dock site".
		/// </summary>
		/// <value>A value indicating if this container can be attached to another dock site".</value>
		public bool CanAttach {
			get {
				bool result = (this.visualItems.Count > 0);
				foreach (DockingWindow childAsDockingWindow in this.visualItems) {
					result &= childAsDockingWindow.CanAttachResolved;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets a value indicating if this container can be closed.
		/// </summary>
		/// <value>A value indicating if this container can be closed.</value>
		public bool CanClose {
			get {
				bool result = (this.visualItems.Count > 0);
				if (!this.ClosePerContainer) {
					if (this.SelectedWindow != null)
						result = this.SelectedWindow.CanCloseResolved;
					else
						result = false;
				}
				else {
					foreach (DockingWindow childAsDockingWindow in this.visualItems) {
						result &= childAsDockingWindow.CanCloseResolved;
					}
				}
				
				return result;
			}
		}

		/// <summary>
		/// Closes the container and all windows within it.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the container was closed; otherwise, <see langword="false"/>.
		/// </returns>
		public bool Close() {
			if (this.DockSite != null)
				return this.DockSite.CloseWindowsInContainer(this, DisplayMode.Minimized, false);
			return false;
		}
		
		/// <summary>
		/// Gets a value indicating if the commands related to closing windows apply to the container at large or just the <see cref="SelectedWindow"/>.
		/// </summary>
		/// <value>A value indicating if the commands related to closing windows apply to the container at large or just the <see cref="SelectedWindow"/>.</value>
		protected virtual bool ClosePerContainer {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite == null) return false;
				return dockSite.ClosePerContainer;
			}
		}
		
		/// <summary>
		/// Gets the dock site in which this container resides.
		/// </summary>
		/// <value>The dock site in which this container resides.</value>
		/// <remarks>The dock site is determined by checking ancestors of this container for an instance of <see cref="DockSite"/>.  If one isn't found, <c>null</c> is returned.</remarks>
		public DockSite DockSite {
			get { return DockSite.GetDockSite(this); }
		}

		/// <summary>
		/// Signals that the initialization process for the object has ended.
		/// </summary>
		public override void EndInit() {
			this.initializingCount = Math.Max(0, this.initializingCount - 1);
			if (this.initializingCount == 0) base.EndInit();
		}

		/// <summary>
		/// Focuses the selected window when possible.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the window was focused; otherwise, <see langword="false"/>.
		/// </returns>
		public bool FocusSelectedWindow() {
			return this.ActivateSelectedWindow(true);
		}
		
		/// <summary>
		/// Creates or identifies the element that is used to display the given item.
		/// </summary>
		/// <returns>
		/// The element that is used to display the given item.
		/// </returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new DockingWindow(true);
		}

		/// <summary>
		/// Gets a value indicating if the container has only a single window.
		/// </summary>
		/// <value>A value indicating if the container has only a single window.</value>
		public bool HasSingleWindow {
			get { return (bool)this.GetValue(HasSingleWindowProperty); }
			private set { this.SetValue(HasSingleWindowPropertyKey, value); }
		}
		
		/// <summary>
		/// Gets a value indicating if the container has any windows available.
		/// </summary>
		/// <value>A value indicating if the container has any windows available.</value>
		public bool HasWindows {
			get { return (bool)this.GetValue(HasWindowsProperty); }
			private set { this.SetValue(HasWindowsPropertyKey, value); }
		}

		/// <summary>
		/// Returns a value indicating whether the specified object is a <see cref="DockingWindow"/>.
		/// </summary>
		/// <param name="item">The item to evaluate.</param>
		/// <returns>
		/// <see langword="true"/> if the specified item is a <see cref="DockingWindow"/>; otherwise, <see langword="false"/>.
		/// </returns>
		/// <remarks>This method is used to determine whether to create or identify the element that is used to display the given item.</remarks>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is DockingWindow);
		}

		/// <summary>
		/// Gets a value indicating if the tab bar is visible.
		/// </summary>
		/// <value>A value indicating if the tab bar is visible.</value>
		public bool IsTabBarVisible {
			get { return (bool)this.GetValue(IsTabBarVisibleProperty); }
			internal set { this.SetValue(IsTabBarVisiblePropertyKey, value); }
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.itemsHost = this.GetTemplateChild("PART_ItemsHost") as Panel;
			this.selectedContentPresenter = this.GetTemplateChild("PART_SelectedContentHost") as ContentPresenter;
		}

		/// <summary>
		/// Returns a <see cref="DockingWindowContainerAutomationPeer"/> for this container.
		/// </summary>
		/// <returns>
		/// An automation peer that is associated with the current instance.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new DockingWindowContainerAutomationPeer(this);
		}

		/// <summary>
		/// This method is invoked when the <see cref="P:System.Windows.Controls.ItemsControl.Items"/> property changes.
		/// </summary>
		/// <param name="e">Information about the change.</param>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);

			// Clear the cached items
			this.visualItems.Clear();
			this.trackItems.Clear();

			// Iterate over the items and update/populate the collections
			foreach (object item in this.Items) {
				DockingWindow childAsDockingWindow = item as DockingWindow;
				if (childAsDockingWindow != null) {
					this.visualItems.Add(childAsDockingWindow);
					continue;
				}
				ControlSizeTarget childAsControlSizeTarget = item as ControlSizeTarget;
				if (childAsControlSizeTarget == null)
					throw new ArgumentException(SR.GetString(SRName.ExDockingWindowContainerInvalidItemType, item.GetType()));
				this.trackItems.Add(childAsControlSizeTarget);
			}

			if (this.visualItems.Count == 0) {
				// If this is the last DockingWindow in the container, set selection to null
				this.SelectedItem = null;
			}
			else if (this.SelectedItem == null) {
				// Otherwise if the selected item is null, select the first page
				this.SelectedItem = this.visualItems[0];
			}

			this.HasSingleWindow = (this.visualItems.Count == 1);
			this.UpdateControlSize();
			this.OnPropertyChanged("CanAttach");
			this.OnPropertyChanged("CanClose");
			this.UpdateTabVisibility();
			this.HasWindows = (this.visualItems.Count > 0);

			// Raise the ItemsChanged event
			if (this.ItemsChanged != null)
				this.ItemsChanged(this, e);
		}

		/// <summary>
		/// Called before the <see cref="E:System.Windows.UIElement.IsKeyboardFocusWithinChanged"/> event occurs when the value of the <see cref="P:System.Windows.UIElement.IsKeyboardFocusWithin"/> property is changed.
		/// </summary>
		/// <param name="e">Arguments associated with the event.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);
			if (!this.IsKeyboardFocusWithin) {
				if (this.TrackContextMenu()) return;
			}
			TitleBarButton.SetIsActive(this, this.IsKeyboardFocusWithin);
		}

		/// <summary>
		/// Called immediately before the <see cref="E:System.Windows.UIElement.GotKeyboardFocus"/> event occurs.
		/// </summary>
		/// <param name="e">The data for the event.</param>
		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			// Remember the element receiving focus within the selected window
			if ((this.SelectedWindow != null) && (this.SelectedUIContent != null)) {
				DockingWindowContainer newFocusContainer = VisualTreeHelperExtended.GetCurrentOrAncestor(e.NewFocus as DependencyObject, typeof(DockingWindowContainer)) as DockingWindowContainer;
				bool newFocusWithinContent = (e.NewFocus is Visual) && this.SelectedUIContent.IsAncestorOf((Visual)e.NewFocus);
				if ((newFocusContainer == this) && (newFocusWithinContent) && !(e.NewFocus is DockingWindow) && !(e.NewFocus is DockingWindowContainer))
					this.SelectedWindow.FocusedElement = e.NewFocus;
			}

			base.OnPreviewGotKeyboardFocus(e);
		}

		/// <summary>
		/// Called before the <see cref="MouseDown"/> event occurs.
		/// </summary>
		/// <param name="e">Information about the event.</param>
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
			// Automatically focus the SelectedWindow when the user presses the mouse on the container
			base.OnPreviewMouseDown(e);
			if (!this.IsKeyboardFocusWithin) {
				this.ActivateSelectedWindow(true);
			}
		}

		/// <summary>
		/// Called when the <see cref="Selector.SelectionChanged"/> event handler occurs.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			base.OnSelectionChanged(e);
			this.UpdateSelectedContent();
		}
		
		/// <summary>
		/// Called when the value of the <see cref="State"/> property changes.
		/// </summary>
		/// <param name="oldValue">The old value that the <see cref="State"/> is changing from.</param>
		/// <param name="newValue">The new value that the <see cref="State"/> is changing to.</param>
		protected virtual void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue) {
		}

		/// <summary>
		/// Prepares the specified element to display the specified item.
		/// </summary>
		/// <param name="element">Element used to display the specified item.</param>
		/// <param name="item">Specified item.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			if (item is ControlSizeTarget) {
				(element as DockingWindow).Visibility = Visibility.Collapsed;
			}
			base.PrepareContainerForItemOverride(element, item);
		}

		/// <summary>
		/// Gets or sets the selected window.
		/// </summary>
		/// <value>The selected window.</value>
		public DockingWindow SelectedWindow {
			get { return this.SelectedItem as DockingWindow; }
			private set { this.SelectedItem = value; }
		}

		/// <summary>
		/// Selects the next window in the container.
		/// </summary>
		/// <returns>The window that was selected or <see langword="null"/> if no window could be selected.</returns>
		public DockingWindow SelectNextWindow() {
			int i;
			for (i = this.SelectedIndex + 1;i < this.Items.Count;i++) {
				if (this.Items[i] is DockingWindow) {
					this.SelectedItem = this.Items[i];
					return this.SelectedWindow;
				}
			}
			return null;
		}

		/// <summary>
		/// Selects the previous window in the container.
		/// </summary>
		/// <returns>The window that was selected or <see langword="null"/> if no window could be selected.</returns>
		public DockingWindow SelectPreviousWindow() {
			int i;
			for (i = this.SelectedIndex - 1;i >= 0;i--) {
				if (this.Items[i] is DockingWindow) {
					this.SelectedItem = this.Items[i];
					return this.SelectedWindow;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Gets the current state of the container.
		/// </summary>
		/// <value>The current state of the container.</value>
		public DockingWindowState State {
			get { return (DockingWindowState)this.GetValue(StateProperty); }
			private set { this.SetValue(StatePropertyKey, value); }
		}

		/// <summary>
		/// Gets the title of the container.
		/// </summary>
		/// <value>The title of the container.</value>
		/// <remarks>The title of the container is taken from the selected window's <see cref="DockingWindow.Title"/> property.</remarks>
		public string Title {
			get {
				if (this.SelectedWindow != null) return this.SelectedWindow.Title ?? string.Empty;
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current object.
		/// </returns>
		public override string ToString() {
			return string.Format(CultureInfo.CurrentCulture, "{0} {{Title='{1}', UniqueId='{2}'}}", this.GetType(), this.Title, this.UniqueId);
		}
		
		/// <summary>
		/// Gets or sets the unique identifier for the current object.
		/// </summary>
		/// <value>The unique identifier for the current object.</value>
		public Guid UniqueId {
			get { return (Guid)this.GetValue(DockSite.UniqueIdProperty); }
			internal set { this.SetValue(DockSite.UniqueIdPropertyKey, value); }
		}
	}
}
