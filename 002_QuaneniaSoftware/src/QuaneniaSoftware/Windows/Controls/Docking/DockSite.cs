namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents a control that is capable of hosting a dockable window system.
	/// </summary>
	[System.Windows.Markup.ContentProperty("Content")]
	[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	public partial class DockSite: System.Windows.Controls.Control, IDockTarget {

		// Constants
		internal const int DefaultOpenDelay = 250;
		internal const int DefaultOpenDuration = 500;
		internal const int DefaultCloseDuration = 200;
		internal const SlideAnimations DefaultAutoHideAnimations = SlideAnimations.Slide | SlideAnimations.Fade;
		internal const double DefaultAutoHideTabSize = 42;

		// Collections
		private DockingWindowCollection allWindows;
		private ReadOnlyDockingWindowCollection readOnlyWindows;
		private System.Windows.Controls.Canvas ContainerCanvas;
		private QuaneniaSoftware.Products.QuaneniaLicenseToken LicenseToken;

		// Routed event keys
		/// <summary>
		/// Identifies the WindowActivated routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowActivatedEvent;

		/// <summary>
		/// Identifies the WindowClosed routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowClosedEvent;

		/// <summary>
		/// Identifies the WindowClosing routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowClosingEvent;

		/// <summary>
		/// Identifies the WindowContextMenu routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowContextMenuEvent;

		/// <summary>
		/// Identifies the WindowDeactivated routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowDeactivatedEvent;

		/// <summary>
		/// Identifies the WindowDragged routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowDraggedEvent;

		/// <summary>
		/// Identifies the WindowDragging routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowDraggingEvent;

		/// <summary>
		/// Identifies the WindowOpened routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowOpenedEvent;

		/// <summary>
		/// Identifies the WindowOpening routed event.
		/// </summary>
		public static readonly System.Windows.RoutedEvent WindowOpeningEvent;

		// Property keys
		/// <summary>
		/// Identifies the ActiveWindow dependency property key.
		/// </summary>
		private static readonly System.Windows.DependencyPropertyKey ActiveWindowPropertyKey;

		private static readonly System.Windows.DependencyPropertyKey AutoHideHostPropertyKey;

		private static readonly System.Windows.DependencyPropertyKey DockHostPropertyKey;

		internal static readonly System.Windows.DependencyPropertyKey DockSitePropertyKey;

		private static readonly System.Windows.DependencyPropertyKey LastActiveDocumentPropertyKey;

		private static readonly System.Windows.DependencyPropertyKey LastActiveToolWindowPropertyKey;

		internal static readonly System.Windows.DependencyPropertyKey UniqueIdPropertyKey;

		// Property identifiers
		/// <summary>
		/// Identifies the ActiveWindow dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ActiveWindowProperty;

		/// <summary>
		/// Identifies the AreDocumentWindowsDestroyedOnClose dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AreDocumentWindowsDestroyedOnCloseProperty;

		/// <summary>
		/// Identifies the AutoHideHost dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHideHostProperty;

		private static readonly System.Windows.DependencyProperty AutoHideControlSizeProperty;

		/// <summary>
		/// Identifies the AutoHidePerContainer dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHidePerContainerProperty;

		/// <summary>
		/// Identifies the AutoHidePopupCloseAnimation dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHidePopupCloseAnimationProperty;

		/// <summary>
		/// Identifies the AutoHidePopupCloseAnimationDuration dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHidePopupCloseAnimationDurationProperty;

		/// <summary>
		/// Identifies the AutoHidePopupCloseDelay dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHidePopupCloseDelayProperty;

		/// <summary>
		/// Identifies the AutoHidePopupOpenAnimation dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHidePopupOpenAnimationProperty;

		/// <summary>
		/// Identifies the AutoHidePopupOpenAnimationDuration dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHidePopupOpenAnimationDurationProperty;

		/// <summary>
		/// Identifies the AutoHidePopupOpenDelay dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHidePopupOpenDelayProperty;
		
		/// <summary>
		/// Identifies the AutoHidePopupOpensOnMouseHover dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AutoHidePopupOpensOnMouseHoverProperty;
		
		/// <summary>
		/// Identifies the CanDocumentWindowsClose dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanDocumentWindowsCloseProperty;

		/// <summary>
		/// Identifies the CanDocumentWindowsEditTitles dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanDocumentWindowsEditTitlesProperty;
		
		/// <summary>
		/// Identifies the CanToolWindowsAttach dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsAttachProperty;

		/// <summary>
		/// Identifies the CanToolWindowsAutoHide dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsAutoHideProperty;

		/// <summary>
		/// Identifies the CanToolWindowsBecomeDocuments dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsBecomeDocumentsProperty;

		/// <summary>
		/// Identifies the CanToolWindowsClose dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsCloseProperty;

		/// <summary>
		/// Identifies the CanToolWindowsDockBottom dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsDockBottomProperty;

		/// <summary>
		/// Identifies the CanToolWindowsDockLeft dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsDockLeftProperty;

		/// <summary>
		/// Identifies the CanToolWindowsDockRight dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsDockRightProperty;

		/// <summary>
		/// Identifies the CanToolWindowsDockTop dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsDockTopProperty;

		/// <summary>
		/// Identifies the CanToolWindowsDrag dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsDragProperty;

		/// <summary>
		/// Identifies the CanToolWindowsRaft dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CanToolWindowsRaftProperty;

		/// <summary>
		/// Identifies the ClosePerContainer dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ClosePerContainerProperty;

		/// <summary>
		/// Identifies the <see cref="Content"/> dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ContentProperty;

		/// <summary>
		/// Identifies the ContentTemplate dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ContentTemplateProperty;

		/// <summary>
		/// Identifies the ContentTemplateSelector dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ContentTemplateSelectorProperty;

		/// <summary>
		/// Identifies the ControlSize dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ControlSizeProperty;

		/// <summary>
		/// Identifies the DefaultControlSize dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty DefaultControlSizeProperty;

		private static readonly System.Windows.DependencyProperty DockedControlSizeProperty;

		/// <summary>
		/// Identifies the DockHost dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty DockHostProperty;

		private static readonly System.Windows.DependencyProperty DocumentControlSizeProperty;

		/// <summary>
		/// Identifies the DockSite dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty DockSiteProperty;

		/// <summary>
		/// Identifies the FullScreen dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty FullScreenProperty;

		internal static readonly System.Windows.DependencyProperty IsFloatingWindowDragEnabledProperty;

		internal static readonly System.Windows.DependencyProperty IsHostedRaftingWindowsDisabledProperty;

		/// <summary>
		/// Identifies the InactiveRaftingWindowFadeDelay dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty InactiveRaftingWindowFadeDelayProperty;

		/// <summary>
		/// Identifies the InactiveRaftingWindowFadeDuration dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty InactiveRaftingWindowFadeDurationProperty;

		/// <summary>
		/// Identifies the InactiveRaftingWindowFadeOpacity dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty InactiveRaftingWindowFadeOpacityProperty;

		/// <summary>
		/// Identifies the IsInactiveRaftingWindowFadeEnabled dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty IsInactiveRaftingWindowFadeEnabledProperty;

		/// <summary>
		/// Identifies the LastActiveDocument dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty LastActiveDocumentProperty;

		/// <summary>
		/// Identifies the LastActiveToolWindow dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty LastActiveToolWindowProperty;

		/// <summary>
		/// Identifies the MinimumSlot dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty MinimumSlotProperty;

		/// <summary>
		/// Identifies the SplitterSize dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty SplitterSizeProperty;

		/// <summary>
		/// Identifies the <see cref="Switcher"/> dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty SwitcherProperty;

		/// <summary>
		/// Identifies the <see cref="Theme"/> dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ThemeProperty;

		/// <summary>
		/// Identifies the ToolWindowsHaveOptions dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ToolWindowsHaveOptionsProperty;

		/// <summary>
		/// Identifies the ToolWindowsHaveTitleBars dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ToolWindowsHaveTitleBarsProperty;

		/// <summary>
		/// Identifies the ToolWindowTransitionSelector dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ToolWindowTransitionSelectorProperty;

		private static readonly System.Windows.DependencyProperty FloatingControlSizeProperty;

		/// <summary>
		/// Identifies the UniqueId dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty UniqueIdProperty;

		/// <summary>
		/// Identifies the UseHostedRaftingWindows dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty UseHostedRaftingWindowsProperty;

		// Fields
		private System.Windows.UIElement dropTargetElement;
		private Direction dockDirection;
		private System.Windows.DependencyObject activeElement;
		private DockHost dockHost;
		private DockingWindowCollection cachedWindows;
		private IDockingWindowHost mdiHost;
		private Workspace workspace;
		private DocumentWindowCollection documentWindows;
		private ToolWindowCollection toolWindows;

		// Methods
		/// <summary>
		/// Initializes the window collections.
		/// </summary>
		private void InitializeAllWindows() {
			// Initialize
			this.allWindows = new DockingWindowCollection();
			// The handler is attached before the read-only wrapper is created. The wrapper reads
			// the same underlying collection, so changes are visible through it.
			this.allWindows.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.OnWindowsCollectionChanged);

			// Create a read-only version for general access
			this.readOnlyWindows = new ReadOnlyDockingWindowCollection(this.allWindows);
		}

		internal bool ActivateWindow(DockingWindow dockingWindow) {
			return this.TryActivateWindow(dockingWindow, true);
		}

		/// <summary>
		/// Returns false for a null window or one that is not open, before any host window is
		/// touched.
		/// </summary>
		internal bool TryActivateWindow(DockingWindow dockingWindow, bool giveFocus) {
			// Validate
			if (dockingWindow == null) return false;
			if (dockingWindow.IsOpen == false) return false;

			// Check for a floating window
			if (System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted == false) {
				// A floating window lives in its own Window, so that Window is activated first.
				// Otherwise the selection and focus below would land in an inactive window.
				System.Windows.Window dockingWindowParentWindow = System.Windows.Window.GetWindow(dockingWindow);
				if (dockingWindowParentWindow != null) {
					// Check for activation state
					if (dockingWindowParentWindow.IsActive == false)
						dockingWindowParentWindow.Activate();
				}
			}

			// Activate based upon the window state
			switch (DockingWindow.GetState(dockingWindow)) {
				// Docked, undocked and floating windows are activated by selecting them in their
				// container. Without giveFocus, selecting counts as success. With giveFocus, the
				// result depends on whether the container can focus its selected window.
				case DockingWindowState.Docked:
				case DockingWindowState.Undocked:
				case DockingWindowState.Floating:
					dockingWindow.IsSelected = true;
					if (giveFocus == false) return true;
					// A selected window with no container cannot be focused, so this reports
					// failure even though IsSelected was already set.
					if (dockingWindow.ParentContainer == null) return false;
					return dockingWindow.ParentContainer.FocusSelectedWindow();
				// Document activation is routed through the MDI host. With no host, nothing can
				// activate it and the result is false.
				case DockingWindowState.Document:
					// Validate
					if (this.mdiHost == null) return false;
					return this.mdiHost.ActivateWindow(dockingWindow, giveFocus);
				case DockingWindowState.AutoHide:
					// Only a ToolWindow can be auto-hidden here. The cast yields null for any
					// other DockingWindow type.
					return AutoHideHost.Activate(dockingWindow as ToolWindow, giveFocus);
				// Any other state is left to the window itself. Only the giveFocus path asks it to
				// activate.
				default:
					// Let the window handle it
					if (giveFocus == false) return true;
					return dockingWindow.TrySetKeyboardFocusToContent();
			}
		}

		private void ResetActiveWindows() {
			// The last-active references are dropped once their windows close, so Reactivate never
			// targets a closed window.
			if ((LastActiveDocument != null) && (LastActiveDocument.IsOpen == false)) LastActiveDocument = null;
			if ((LastActiveToolWindow != null) && (LastActiveToolWindow.IsOpen == false)) LastActiveToolWindow = null;
			// ActiveWindow is cleared not only when it closes but also when it no longer contains
			// keyboard focus.
			if ((ActiveWindow != null) && ((ActiveWindow.IsOpen == false) || (ActiveWindow.IsKeyboardFocusWithin == false)))
				ActiveWindow = null;
		}

		internal bool CloseWindow(DockingWindow dockingWindow, DisplayMode closeReason, bool force) {
			// Validate
			if (dockingWindow == null) return false;
			if (dockingWindow.IsOpen == false) return false;

			// Fire WindowClosing event
			DockingWindowEventArgs e;
			// WindowClosing is raised before any layout change so handlers can cancel. When force
			// is true the event is still raised, but Cancel is ignored.
			e = new DockingWindowEventArgs(dockingWindow, WindowClosingEvent, this);
			this.RaiseEvent(e);
			if ((force == false) && (e.Cancel == true)) return false;

			// Each state needs its own teardown before the common DockWindow call.
			switch (DockingWindow.GetState(dockingWindow)) {
				case DockingWindowState.Document:
					// A document is taken out of the MDI host first, so the host no longer holds
					// it when it is re-docked.
					if (this.mdiHost != null) this.mdiHost.OnWindowRemoving(dockingWindow);
					this.DockWindow(dockingWindow);
					break;
				case DockingWindowState.AutoHide:
					this.DockWindow(dockingWindow);
					// Closing an auto-hidden window leaves no selected neighbour, so focus falls
					// back to the primary document.
					this.ActivatePrimaryDocument();
					break;
				default:
					// Check for next/previous selection
					if (dockingWindow.IsSelected) {
						// The next, then the previous, sibling is selected while the closing
						// window is still in its container. This assumes a selected window always
						// has a ParentContainer. Only when neither exists does focus move to the
						// primary document.
						if ((dockingWindow.ParentContainer.SelectNextWindow() == null) && (dockingWindow.ParentContainer.SelectPreviousWindow() == null)) {
							// None remain
							this.ActivatePrimaryDocument();
						}
					}
					this.DockWindow(dockingWindow);
					break;
			}

			// LastCloseReason is assigned before WindowClosed is raised, so WindowClosed handlers
			// see the reason for this close.
			dockingWindow.LastCloseReason = closeReason;
			// Fire WindowClosed event
			this.RaiseEvent(new DockingWindowEventArgs(dockingWindow, WindowClosedEvent, this));

			// Check for destroying document windows
			if (this.AreDocumentWindowsDestroyedOnClose == true) {
				// Only DocumentWindow instances stop being tracked. Tool windows stay tracked
				// after closing even when destruction is enabled.
				DocumentWindow dockingWindowDocument = dockingWindow as DocumentWindow;
				if (dockingWindowDocument != null)
					this.RemoveTrackedWindow(dockingWindowDocument);
			}

			// Success
			return true;
		}

		/// <summary>
		/// Every window in the container is attempted even if an earlier close is cancelled. The
		/// &amp;= keeps a single false. An empty container returns true.
		/// </summary>
		internal bool CloseWindowsInContainer(DockingWindowContainer dockingWindowContainer, DisplayMode closeReason, bool force) {
			bool returnValue = true;

			// The windows are read into an array once, before any of them is closed.
			DockingWindow[] dockingWindows = dockingWindowContainer.VisualItems;
			for (int i = 0; i < dockingWindows.Length; i++) {
				DockingWindow dockingWindow = dockingWindows[i];
				returnValue &= this.CloseWindow(dockingWindow, closeReason, force);
			}

			return returnValue;
		}

		/// <summary>
		/// When a matching dock site accepts the host, nothing else happens. Otherwise the window
		/// is switched to Floating only if it exists and reports that it cannot dock.
		/// </summary>
		private void HandleRaftingHostChange(RaftingHost raftingHost) {
			IFloatingWindow raftingWindow = raftingHost.RaftingWindow;

			if (this.FindMatchingDockSites(raftingHost, true)) return;

			// Float
			if ((raftingWindow == null) || raftingWindow.CanDock()) return;
			raftingWindow.ApplyDisplayMode(DisplayMode.Floating);
		}

		private void OnWindowsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			// Any change to the tracked windows invalidates the cache, whatever the change was.
			this.ResetWindowCache();
		}

		/// <summary>
		/// Opens the specified window.
		/// </summary>
		internal void OpenWindow(DockingWindow dockingWindow, bool activate) {
			// Validate
			if ((dockingWindow == null) || (dockingWindow.IsOpen)) {
				// Opening a window that is already open does nothing and raises no events.
				return;
			}

			// Fire WindowOpening event
			DockingWindowEventArgs e;
			e = new DockingWindowEventArgs(dockingWindow, WindowOpeningEvent, this);
			this.RaiseEvent(e);

			// The active window is captured before DockDefault, since docking may change
			// ActiveWindow. It is reactivated afterwards when the new window should not take
			// activation.
			DockingWindow lastActiveWindow = this.ActiveWindow;
			this.DockDefault(dockingWindow);

			// Fire WindowOpened event
			this.RaiseEvent(new DockingWindowEventArgs(dockingWindow, WindowOpenedEvent, this));

			if (activate) this.ActivateWindow(dockingWindow);
			else if (lastActiveWindow != null) this.ActivateWindow(lastActiveWindow);
		}

		internal void RefreshWindowCollection() {
			// Clear and AddRange run inside one update batch, so listeners see a single refresh
			// instead of one per item. EndUpdate sits in finally so the batch always ends, even if
			// GetDockingWindows throws.
			this.allWindows.BeginUpdate();
			try {
				this.allWindows.Clear();
				// With no workspace, the collection is left empty.
				if (this.workspace != null) {
					this.allWindows.AddRange(this.workspace.GetDockingWindows());
				}
			}
			finally {
				this.allWindows.EndUpdate();
			}
		}

		/// <summary>
		/// Gets a <see cref="ReadOnlyDockingWindowCollection"/> representing all available <see cref="DocumentWindow"/> instances.
		/// </summary>
		/// <value>A <see cref="ReadOnlyDockingWindowCollection"/> representing all available <see cref="DocumentWindow"/> instances.</value>
		public ReadOnlyDockingWindowCollection Documents {
			// This returns every tracked window from the shared collection, and it is the same
			// collection HasDocuments counts.
			get { return this.readOnlyWindows; }
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="DockSite"/> has any <see cref="DocumentWindow"/> instances.
		/// </summary>
		/// <value><c>true</c> if this <see cref="DockSite"/> has any <see cref="DocumentWindow"/> instances; otherwise, <c>false</c>.</value>
		public bool HasDocuments {
			// The count comes from the read-only wrapper, which reflects the live collection.
			get { return (this.readOnlyWindows.Count > 0); }
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="DockSite"/> has any workspace content that has keyboard focus.
		/// </summary>
		/// <value><c>true</c> if the workspace has any content that has keyboard focus; otherwise, <c>false</c>.</value>
		public bool HasFocusableWorkspaceContent {
			get {
				// Return the focusable status of the content
				if (this.workspace != null) {
					// Workspace content counts only when it is a UIElement that is Focusable.
					// Non-element content falls through to the document check.
					System.Windows.IInputElement content = this.workspace.Content as System.Windows.UIElement;
					if ((content != null) && (content.Focusable == true))
						return true;
				}

				// Look for a focusable document
				return this.HasDocuments;
			}
		}

		/// <summary>
		/// Reactivates the docking window that was last active.
		/// </summary>
		/// <returns><c>true</c> if something is reactivated; otherwise, <c>false</c>.</returns>
		/// <remarks>
		/// If no window was previously active, an attempt is made to activate the primary document.
		/// </remarks>
		public bool Reactivate() {
			// Fallback order: the current active window, the last document, the last tool window,
			// and finally the primary document.
			if (this.ActiveWindow != null)
				return this.ActivateWindow(this.ActiveWindow);
			else if (this.LastActiveDocument != null)
				return this.ActivateWindow(this.LastActiveDocument);
			else if (this.LastActiveToolWindow != null)
				return this.ActivateWindow(this.LastActiveToolWindow);
			else
				return this.ActivatePrimaryDocument();
		}

		/// <summary>
		/// Creates the overlay canvas.
		/// </summary>
		private void InitializeOverlayCanvas() {
			// Create canvas
			this.ContainerCanvas = new System.Windows.Controls.Canvas();
			// The canvas is registered as both a visual and a logical child. Being a visual child
			// makes it render and hit-test; being a logical child lets it inherit properties and
			// resolve resources from this control.
			this.AddVisualChild(this.ContainerCanvas);
			this.AddLogicalChild(this.ContainerCanvas);
		}

		internal void AddOverlayElement(System.Windows.UIElement element) {
			// Preview windows are kept on top
			if (element is QuaneniaSoftware.Windows.Controls.Docking.Preview.IPreviewWindow)
				System.Windows.Controls.Panel.SetZIndex(element, System.Int32.MaxValue);

			// Validate
			if (this.ContainerCanvas.Children.Contains(element)) return;

			this.ContainerCanvas.Children.Add(element);
		}

		internal void BringOverlayElementToFront(System.Windows.UIElement element) {
			// Set
			System.Int32 zindex = 0;

			// Only floating windows are counted when finding the highest z-index. The new value is
			// one above the highest, e.g. floating windows at 0, 3 and 5 give 6. Previews at
			// Int32.MaxValue are not counted and stay above. The smallest result is 1.
			System.Collections.IEnumerator controlsEnumerator = this.ContainerCanvas.Children.GetEnumerator();
			System.Windows.UIElement uiElement;

			try {
				while (controlsEnumerator.MoveNext()) {
					uiElement = (System.Windows.UIElement)controlsEnumerator.Current;
					if (uiElement is IFloatingWindow) {
						zindex = System.Math.Max(zindex, System.Windows.Controls.Panel.GetZIndex(uiElement));
					}
				}
			}
			finally {
				// The enumerator is disposed when it supports it, just as foreach would do.
				System.IDisposable disposable = controlsEnumerator as System.IDisposable;
				if (disposable != null) disposable.Dispose();
			}

			// If the element is itself a floating window its own z-index was counted, so calling
			// this repeatedly keeps raising it by one.
			System.Windows.Controls.Panel.SetZIndex(element, zindex + 1);
		}
	
		internal void RemoveOverlayElement(System.Windows.UIElement element) {
			// Validate
			if (this.ContainerCanvas.Children.Contains(element) == false) return;

			this.ContainerCanvas.Children.Remove(element);
		}

		// Overrides
		/// <summary>
		/// Provides the behavior for the Arrange pass of WPF layout. Classes can override this method to define their own Arrange pass behavior.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		protected override System.Windows.Size ArrangeOverride(System.Windows.Size finalSize) {
			// Arrange the overlay canvas
			this.ContainerCanvas.Arrange(new System.Windows.Rect(new System.Windows.Point(0, 0), finalSize));
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Returns the <see cref="System.Windows.Media.Visual"/>child at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index position of the child element of the <see cref="System.Windows.Media.Visual"/>.</param>
		/// <returns>The child <see cref="System.Windows.Media.Visual"/> at the specified index.</returns>
		protected override System.Windows.Media.Visual GetVisualChild(int index) {
			// Indexes below the base count map to the template's children. The next index maps to
			// the overlay canvas, so it is drawn after, and above, the layout.
			int visualChildrenCount = base.VisualChildrenCount;
			if (index < visualChildrenCount)
				return base.GetVisualChild(index);
			else
				return this.ContainerCanvas;
		}

		/// <summary>
		/// Provides the behavior for the Measure pass of WPF layout. Classes can override this method to define their own Measure pass behavior.
		/// </summary>
		/// <param name="constraint">The available size that this object can give to child objects. Infinity can be specified as a value to indicate that the object will size to whatever content is available.</param>
		/// <returns>The size that this object determines it needs during layout, based on its calculations of child object allotted sizes.</returns>
		protected override System.Windows.Size MeasureOverride(System.Windows.Size constraint) {
			// The canvas is measured with the full constraint, but its desired size does not
			// affect this control's returned size.
			this.ContainerCanvas.Measure(constraint);

			return base.MeasureOverride(constraint);
		}

		/// <summary>
		/// Overrides <see cref="System.Windows.Media.Visual.VisualChildrenCount" />, and returns the number of visual child elements for this element.
		/// </summary>
		protected override int VisualChildrenCount {
			// One extra visual child is added for the overlay canvas. This count must stay in step
			// with GetVisualChild, or the canvas would not render or would be requested at an
			// invalid index.
			get { return base.VisualChildrenCount + 1; }
		}

		// Events
		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been activated.
		/// </summary>
		[System.ComponentModel.Description("Occurs after a DockingWindow has been activated.")]
		public event System.EventHandler<DockingWindowEventArgs> WindowActivated {
			add { this.AddHandler(WindowActivatedEvent, value); }
			remove { this.RemoveHandler(WindowActivatedEvent, value); }
		}

		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been closed.
		/// </summary>
		[System.ComponentModel.Description("Occurs after a DockingWindow has been closed.")]
		public event System.EventHandler<DockingWindowEventArgs> WindowClosed {
			add { this.AddHandler(WindowClosedEvent, value); }
			remove { this.RemoveHandler(WindowClosedEvent, value); }
		}

		/// <summary>
		/// Occurs before a <see cref="DockingWindow"/> is closed, allowing for cancellation of the close.
		/// </summary>
		[System.ComponentModel.Description("Occurs before a DockingWindow is closed, allowing for cancellation of the close.")]
		public event System.EventHandler<DockingWindowEventArgs> WindowClosing {
			add { this.AddHandler(WindowClosingEvent, value); }
			remove { this.RemoveHandler(WindowClosingEvent, value); }
		}

		/// <summary>
		/// Occurs when a <see cref="DockingWindow"/> needs a context menu displayed, allowing for customization before it is displayed.
		/// </summary>
		[System.ComponentModel.Description("Occurs when a DockingWindow needs a context menu displayed, allowing for customization before it is displayed.")]
		public event System.EventHandler<DockingWindowContextMenuEventArgs> WindowContextMenu {
			add { this.AddHandler(WindowContextMenuEvent, value); }
			remove { this.RemoveHandler(WindowContextMenuEvent, value); }
		}

		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been deactivated.
		/// </summary>
		[System.ComponentModel.Description("Occurs after a DockingWindow has been deactivated.")]
		public event System.EventHandler<DockingWindowEventArgs> WindowDeactivated {
			add { this.AddHandler(WindowDeactivatedEvent, value); }
			remove { this.RemoveHandler(WindowDeactivatedEvent, value); }
		}

		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been dragged by the end user.
		/// </summary>
		[System.ComponentModel.Description("Occurs after a DockingWindow has been dragged by the end user.")]
		public event System.Windows.RoutedEventHandler WindowDragged {
			add { this.AddHandler(WindowDraggedEvent, value); }
			remove { this.RemoveHandler(WindowDraggedEvent, value); }
		}

		/// <summary>
		/// Occurs before a <see cref="DockingWindow"/> is dragged by the end user.
		/// </summary>
		[System.ComponentModel.Description("Occurs before a DockingWindow is dragged by the end user.")]
		public event System.Windows.RoutedEventHandler WindowDragging {
			add { this.AddHandler(WindowDraggingEvent, value); }
			remove { this.RemoveHandler(WindowDraggingEvent, value); }
		}

		/// <summary>
		/// Occurs after a <see cref="DockingWindow"/> has been opened.
		/// </summary>
		[System.ComponentModel.Description("Occurs after a DockingWindow has been opened.")]
		public event System.EventHandler<DockingWindowEventArgs> WindowOpened {
			add { this.AddHandler(WindowOpenedEvent, value); }
			remove { this.RemoveHandler(WindowOpenedEvent, value); }
		}

		/// <summary>
		/// Occurs before a <see cref="DockingWindow"/> is opened.
		/// </summary>
		[System.ComponentModel.Description("Occurs before a DockingWindow is opened.")]
		public event System.EventHandler<DockingWindowEventArgs> WindowOpening {
			add { this.AddHandler(WindowOpeningEvent, value); }
			remove { this.RemoveHandler(WindowOpeningEvent, value); }
		}
	}
}
