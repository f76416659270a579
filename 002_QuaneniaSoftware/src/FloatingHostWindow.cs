using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

internal class FloatingHostWindow : Window, IFloatingWindow {
	private const int WM_CLOSE = 0x0010;
	private const int WM_NCLBUTTONDOWN = 0x00A1;
	private const int WM_NCLBUTTONDBLCLK = 0x00A3;
	private const int WM_NCRBUTTONDOWN = 0x00A4;
	private const int WM_NCRBUTTONUP = 0x00A5;
	private const int HTCAPTION = 2;

	private static readonly DependencyPropertyKey IsHostActivePropertyKey = DependencyProperty.RegisterReadOnly(Module.DecryptString("aif\u0061pa", 11), typeof(bool), typeof(FloatingHostWindow), new FrameworkPropertyMetadata(false));
	/// <summary>Identifies the read-only <see cref="GetIsHostActive" /> dependency property.</summary>
	public static readonly DependencyProperty IsHostActiveProperty = IsHostActivePropertyKey.DependencyProperty;
	private DragState dragState;
	private bool skipCloseCheck = false;
	private DockingWindowContainer container;
	private DisplayMode closeMode = DisplayMode.Floating;

	/// <summary>
	/// Initializes the <see cref="FloatingHostWindow"/> class
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	static FloatingHostWindow() {
		Window.ShowInTaskbarProperty.OverrideMetadata(typeof(FloatingHostWindow), new FrameworkPropertyMetadata(false));
		Window.WindowStyleProperty.OverrideMetadata(typeof(FloatingHostWindow), new FrameworkPropertyMetadata(WindowStyle.ToolWindow));
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="FloatingHostWindow"/> class.
	/// </summary>
	/// <param name="raftingHost">The <see cref="RaftingHost" /> to host.</param>
	/// <exception cref="ArgumentNullException"><paramref name="raftingHost"/> is a null reference (Nothing in Visual Basic).</exception>
	public FloatingHostWindow(RaftingHost raftingHost) {
		if (raftingHost == null) throw new ArgumentNullException(Module.DecryptString("aiftp\u0065qo\u0070loh", 1));

		RaftingHost.SetRaftOwner(this, this);
		this.SetRaftingHost(raftingHost);

		// Resolve the owner window
		Owner = Window.GetWindow(this.GetDockSite2());

		// Register for events
		this.GetRaftingHost().LayoutChanged += this.raftingHost_LayoutChanged;
		
		// Position
		this.Float(raftingHost.Location, DockSite.GetControlSizeForState(raftingHost, DockingWindowState.Undocked));
	}

	private void previewWindow_EnterMove(object sender, DockingPreviewEventArgs e) {
		IPreviewWindow previewWindow = (IPreviewWindow)sender;
		DockSite dockSite = this.GetDockSite2();
		if (dockSite != null) {
			this.dragState = new DragState();
			this.dragState.Origin = DockSite.CreateToolWindowAdapter(this.GetRaftingHost());
			previewWindow.IsActive = false;
		} 
		else e.Cancel = true;
	}

	private void previewWindow_Moving(object sender, DockingPreviewEventArgs e) {
		IPreviewWindow previewWindow = (IPreviewWindow)sender;
		DockSite dockSite = this.GetDockSite2();
		if (dockSite != null) {
			DropResult result = dockSite.UpdateDropTarget(this.GetRaftingHost().Content as FrameworkElement, this.dragState.Origin, e.MouseEventArgs);
			previewWindow.IsActive = (result.GetDirection() == Direction.None);
		}
		else e.Cancel = true;
	}

	private void previewWindow_ExitMove(object sender, DockingPreviewEventArgs e) {
		IPreviewWindow previewWindow = (IPreviewWindow)sender;
		DockSite dockSite = this.GetDockSite2();
		DropResult result = null;
		
		if (dockSite != null) {
			result = dockSite.UpdateDropTarget(this.GetRaftingHost().Content as FrameworkElement, this.dragState.Origin, e.MouseEventArgs);
			dockSite.ClearElementOverlays();
		}
		else e.Cancel = true;

		if (!e.Cancel) {
			IDockTarget dockTarget = result.GetTarget() as IDockTarget;

			if ((result.GetDirection() == Direction.None) || (dockTarget == null)) {
				WindowHelper.PrepareLocationChange(this, false);
				Left = previewWindow.Location.X;
				WindowHelper.PrepareLocationChange(this, true);
				Top = previewWindow.Location.Y;
			}
			else {
				DockingWindow activeWindow = dockSite.ActiveWindow;
				dockSite.DockInto(this.GetRaftingHost().Content as FrameworkElement, dockTarget, result.GetDirection());
				dockSite.ActivateWindow(activeWindow);
			}
		}
		
		this.dragState = null;
	}

	private DockingWindowContainer FindContainer() {
		if (this.GetRaftingHost() == null) return null;
		List<DependencyObject> containers = DockSite.CollectDockTargets(this.GetRaftingHost(), delegate(DependencyObject obj) {
			DockingWindowContainer windowContainer = obj as DockingWindowContainer;
			if (windowContainer != null) return windowContainer.VisualItems.Length > 0;
			return false;
		}, true);
		
		if (containers.Count == 1) return containers[0] as DockingWindowContainer;
		return null;
	}

	private void raftingHost_LayoutChanged(object sender, RoutedEventArgs e) {
		this.UpdateContainer();
	}

	private void container_SelectionChanged(object sender, SelectionChangedEventArgs e) {
		Title = (this.container.Title ?? string.Empty);
	}

	private void container_PropertyChanged(object sender, PropertyChangedEventArgs e) {
		if (e.PropertyName == Module.DecryptString("Pqff\u0072by\u0050eY", 5)) Title = (this.container.Title ?? string.Empty);
	}

	private void UpdateContainer() {
		if (this.container != null) {
			ToolWindowContainer.SetAllowsTitleBar(this.container, true);
			this.container.SelectionChanged -= new SelectionChangedEventHandler(this.container_SelectionChanged);
			this.container.PropertyChanged -= new PropertyChangedEventHandler(this.container_PropertyChanged);
			Title = string.Empty;
		}

		this.container = this.FindContainer();
		
		if (this.container != null) {
			ToolWindowContainer.SetAllowsTitleBar(this.container, false);
			this.container.SelectionChanged += new SelectionChangedEventHandler(this.container_SelectionChanged);
			this.container.PropertyChanged += new PropertyChangedEventHandler(this.container_PropertyChanged);

			// Update the title
			Title = (this.container.Title ?? string.Empty);
		}
	}

	private IntPtr WindowProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
		if (msg == WM_CLOSE) {
			// Closing without verification was requested
			if (this.skipCloseCheck) {
				this.skipCloseCheck = false;
				return IntPtr.Zero;
			}

			// Block the close if any contained tool window may not be closed
			List<DependencyObject> toolWindows = DockSite.CollectDockTargets(this.GetRaftingHost(), delegate(DependencyObject obj) {
				return obj is ToolWindow;
			}, true);
			foreach (ToolWindow toolWindow in toolWindows) {
				if (!toolWindow.CanCloseResolved) {
					handled = true;
					return IntPtr.Zero;
				}
			}
			return IntPtr.Zero;
		}

		switch (msg) {
			case WM_NCLBUTTONDOWN: {
				if (wParam.ToInt32() != HTCAPTION) break;

				Activate();

				// Get the owning DockSite
				DockSite dockSite = this.GetDockSite2();

				// Make sure we're attached to a DockSite
				if ((dockSite == null) || (this.GetRaftingHost() == null)) break;

				if (DockingWindow.GetState(this.GetRaftingHost()) != DockingWindowState.Undocked) break;

				// Show preview UI
				ToolWindowRaftingDropTarget previewTarget = new ToolWindowRaftingDropTarget();
				Image image = DockingLayoutHelper.CaptureImage(this);
				image.HorizontalAlignment = HorizontalAlignment.Center;
				image.Opacity = 0.4;
				image.Margin = new Thickness(0, 0, 0, SystemParameters.ResizeFrameHorizontalBorderHeight);
				image.VerticalAlignment = VerticalAlignment.Bottom;
				previewTarget.Content = image;
				IPreviewWindow previewWindow = dockSite.CreatePreviewWindow(this.GetRaftingHost());
				previewWindow.EnterMove += this.previewWindow_EnterMove;
				previewWindow.Moving += this.previewWindow_Moving;
				previewWindow.ExitMove += this.previewWindow_ExitMove;
				previewWindow.SetupByWindow(this, previewTarget);
				previewWindow.StartPreview();

				// We handled the event
				handled = true;
				break;
			}

			case WM_NCLBUTTONDBLCLK: {
				if (wParam.ToInt32() != HTCAPTION) break;

				// Dock the rafting host back into the DockSite
				DockSite dockSite = this.GetDockSite2();
				if ((dockSite != null) && (this.GetRaftingHost() != null) && (this.GetRaftingHost().CanDock)
					&& (DockingWindow.GetState(this.GetRaftingHost()) == DockingWindowState.Undocked)) {
					DockingWindow activeWindow = dockSite.ActiveWindow;
					dockSite.DockWithState(this.GetRaftingHost(), DockingWindowState.Docked);
					dockSite.ActivateWindow(activeWindow);
				}

				handled = true;
				break;
			}

			case WM_NCRBUTTONDOWN: {
				if (wParam.ToInt32() == HTCAPTION) handled = true;
				break;
			}

			case WM_NCRBUTTONUP: {
				if (wParam.ToInt32() != HTCAPTION) break;

				DockSite dockSite = this.GetDockSite2();
				if (dockSite == null) break;

				if (!IsActive) Activate();

				if (this.IsKeyboardFocused)
					this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));

				// Get the target window
				DockingWindow window = dockSite.ActiveWindow;
				if ((window == null) && (this.container != null) && (this.container.SelectedWindow != null))
					window = this.container.SelectedWindow;

				List<DependencyObject> toolWindows = DockSite.CollectDockTargets(this.GetRaftingHost(), delegate(DependencyObject obj) {
					return obj is ToolWindow;
				}, true);

				if ((window != null) && (toolWindows.Contains(window)) && (window.HasOptionsResolved)) {
					DockingWindowContextMenuEventArgs e = new DockingWindowContextMenuEventArgs(window, DockSite.WindowContextMenuEvent, this);
					e.ContextMenu = window.OptionsMenu;
					dockSite.PopulateWindowContextMenu(e, window);

					// Check for menu unless the context menu was cancelled
					if ((!e.Cancel) && (e.ContextMenu != null) && (e.ContextMenu.Items.Count > 0)) {
						e.ContextMenu.PlacementTarget = this;
						e.ContextMenu.IsOpen = true;
					}
				}

				// We handled the event
				handled = true;
				break;
			}
		}
		
		return IntPtr.Zero;
	}

	/// <summary>
	/// Closes this window and skips the <see cref="ToolWindow.CanCloseResolved" /> verification.
	/// </summary>
	/// <param name="mode">The display mode applied to the contained windows.</param>
	public void ApplyDisplayMode(DisplayMode mode) {
		this.closeMode = mode;
		this.skipCloseCheck = true;
		this.Close();
	}

	/// <summary>
	/// Returns the <see cref="DockSite" /> that the <see cref="RaftingHost" /> is attached to.
	/// </summary>
	/// <returns>A <see cref="DockSite" />.</returns>
	public DockSite GetDockSite2() {
		return this.GetRaftingHost().DockSite;
	}

	/// <summary>
	/// Returns the <see cref="DockSite" /> that the <see cref="RaftingHost" /> is attached to.
	/// </summary>
	/// <returns>A <see cref="DockSite" />.</returns>
	DockSite IFloatingWindow.GetDockSite() {
		return this.GetDockSite2();
	}

	/// <summary>
	/// Returns whether the window is closing.
	/// </summary>
	/// <returns>True if the window is closing; otherwise, false.</returns>
	public bool GetIsHostActive() {
		return (bool)this.GetValue(IsHostActiveProperty);
	}

	/// <summary>
	/// Returns whether the window is closing.
	/// </summary>
	/// <returns>True if the window is closing; otherwise, false.</returns>
	bool IFloatingWindow.CanDock() {
		return this.GetIsHostActive();
	}

	/// <summary>
	/// Sets whether the window is closing
	/// </summary>
	/// <param name="value">True if the window is closing; otherwise, false.</param>
	private void SetIsHostActive(bool value) {
		this.SetValue(IsHostActivePropertyKey, value);
	}

	/// <summary>
	/// Returns the screen coordinates for this window.
	/// </summary>
	/// <returns>A <see cref="Point" /> representing the screen coordinates.</returns>
	public Point GetHostLocation() {
		return new Point(Left, Top);
	}

	/// <summary>
	/// Returns the location represented as a <see cref="Point" />.
	/// </summary>
	/// <returns>A <see cref="Point" />.</returns>
	Point IFloatingWindow.GetLocation() {
		return this.GetHostLocation();
	}

	/// <summary>
	/// Raises the <see cref="Window.Closed" /> event.
	/// </summary>
	/// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
	protected override void OnClosed(EventArgs e) {
		// Activate the master window if needed
		DockSite dockSite = this.GetDockSite2();
		if (dockSite != null) {
			Window masterWindow = Window.GetWindow(dockSite);
			if (masterWindow != null)
				masterWindow.Activate();
		}

		// Clean up
		this.SetRaftingHost(null);
		this.UpdateContainer();

		// Call base method
		base.OnClosed(e);

		// Clear bindings
		BindingOperations.ClearAllBindings(this);
		
		this.SetIsHostActive(false);
	}

	/// <summary>
	/// Raises the <see cref="System.Windows.Window.Closing" /> event.
	/// </summary>
	/// <param name="e">A <see cref="CancelEventArgs" /> that contains the event data.</param>
	protected override void OnClosing(CancelEventArgs e) {
		// Call base method.
		base.OnClosing(e);

		if (e.Cancel == false) {
			this.SetIsHostActive(true);

			// Get the DockSite
			DockSite dockSite = this.GetDockSite2();
			if (dockSite != null) {
				List<DependencyObject> toolWindows = DockSite.CollectDockTargets(this.GetRaftingHost(), delegate(DependencyObject obj) {
					return obj is ToolWindow;
				}, false);
				foreach (ToolWindow toolWindow in toolWindows) {
					dockSite.CloseWindow(toolWindow, this.closeMode, true);
				}
			} 
			this.closeMode = DisplayMode.Floating;
			this.GetRaftingHost().LayoutChanged -= new RoutedEventHandler(this.raftingHost_LayoutChanged);
		} 
		else {
			// Reset flag
			this.closeMode = DisplayMode.Floating;
		}
	}

	/// <summary>
	/// Raises the <see cref="UIElement.PreviewKeyDown" /> event.
	/// </summary>
	/// <param name="e">An <see cref="KeyEventArgs" /> that contains the event data.</param>
	protected override void OnPreviewKeyDown(KeyEventArgs e) {
		DockSite dockSite = this.GetDockSite2();
		if (dockSite != null)
			dockSite.HandleKeyDown(e);

		if (e.Handled) return;

		// Call base method.
		base.OnPreviewKeyDown(e);
	}

	/// <summary>
	/// Raises the <see cref="Window.SourceInitialized" /> event.
	/// </summary>
	/// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
	protected override void OnSourceInitialized(EventArgs e) {
		base.OnSourceInitialized(e);
		IntPtr handle = new WindowInteropHelper(this).Handle;
		HwndSource hwndSource = HwndSource.FromHwnd(handle);
		hwndSource.AddHook(WindowProc);
	}

	/// <summary>
	/// Gets the content of this window.
	/// </summary>
	/// <returns>A <see cref="RaftingHost" />.</returns>
	public RaftingHost GetRaftingHost() {
		return this.Content as RaftingHost;
	}

	/// <summary>
	/// Sets the content of this window.
	/// </summary>
	/// <param name="value">A <see cref="RaftingHost" />.</param>
	private void SetRaftingHost(RaftingHost value) {
		this.Content = value;
	}

	/// <summary>
	/// Updates the size and positioning of the window.
	/// </summary>
	/// <param name="position">The optional <see cref="Point" /> position.</param>
	/// <param name="size">The <see cref="Size" />.</param>
	public void Float(Point? position, Size size) {
		this.Width = size.Width + (SystemParameters.ResizeFrameVerticalBorderWidth * 2);
		this.Height = size.Height + (SystemParameters.ResizeFrameHorizontalBorderHeight * 2) + SystemParameters.SmallCaptionHeight;

		if (position.HasValue) {
			this.Left = position.Value.X;
			this.Top = position.Value.Y;
		}
	}

	/// <summary>
	/// Returns the <see cref="DockingWindowContainer" />.
	/// </summary>
	/// <returns>A <see cref="DockingWindowContainer" />.</returns>
	public DockingWindowContainer GetToolWindowContainer() {
		return this.container;
	}

	/// <summary>
	/// Gets the <see cref="DockingWindowContainer" />.
	/// </summary>
	/// <returns>A <see cref="DockingWindowContainer" />.</returns>
	DockingWindowContainer IFloatingWindow.GetContainer() {
		return this.GetToolWindowContainer();
	}

	/// <summary>
	/// Activates the window and gives it focus.
	/// </summary>
	/// <returns>True if the window is activated; otherwise, false.</returns>
	bool IFloatingWindow.Activate() {
		return Activate();
	}

	event EventHandler IFloatingWindow.Activated {
		add { Activated += value; }
		remove { Activated -= value; }
	}

	event EventHandler IFloatingWindow.Closed {
		add { Closed += value; }
		remove { Closed -= value; }
	}

	Size IFloatingWindow.DesiredSize {
		get { return this.DesiredSize; }
	}

	bool IFloatingWindow.IsVisible {
		get { return this.IsVisible; }
	}

	event EventHandler IFloatingWindow.LocationChanged {
		add { LocationChanged += value; }
		remove { LocationChanged -= value; }
	}

	void IFloatingWindow.Show() {
		Show();
	}

	Visibility IFloatingWindow.Visibility {
		get { return this.Visibility; }
		set { this.Visibility = value; }
	}

	private class DragState {
		public DropTargetBase Origin;
	}
}
