using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking
{

	/// <summary>
	/// Represents a host that provides MDI document windows that are contained within the boundaries of the host.
	/// </summary>
	public class StandardMdiHost : Selector, IDockingWindowGroup, IDockingWindowHost
	{

		// Dependency properties
		public	static readonly DependencyProperty	AreWindowsMaximizedProperty = DependencyProperty.Register("AreWindowsMaximized", typeof(System.Boolean), typeof(StandardMdiHost), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(StandardMdiHost.OnMaximizedPropertyChanged)));
		public	static readonly DependencyProperty	StandardMdiHeightProperty = DependencyProperty.RegisterAttached("StandardMdiHeight", typeof(double), typeof(StandardMdiHost), new FrameworkPropertyMetadata((double)200, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange), new ValidateValueCallback(QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsPositive));
		public	static readonly DependencyProperty	StandardMdiLeftProperty = DependencyProperty.RegisterAttached("StandardMdiLeft", typeof(double), typeof(StandardMdiHost), new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange), new ValidateValueCallback(QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsNumber));
		private	static readonly DependencyProperty	NormalStandardMdiHeightProperty = DependencyProperty.RegisterAttached("NormalStandardMdiHeight", typeof(double), typeof(StandardMdiHost), new FrameworkPropertyMetadata((double)0));
		public	static readonly DependencyProperty	StandardMdiTopProperty = DependencyProperty.RegisterAttached("StandardMdiTop", typeof(double), typeof(StandardMdiHost), new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange), new ValidateValueCallback(QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsNumber));
		public	static readonly DependencyProperty	StandardMdiWidthProperty = DependencyProperty.RegisterAttached("StandardMdiWidth", typeof(double), typeof(StandardMdiHost), new FrameworkPropertyMetadata((double)300, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange), new ValidateValueCallback(QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsPositive));
		public	static readonly DependencyProperty	StandardMdiWindowStateProperty = DependencyProperty.RegisterAttached("StandardMdiWindowState", typeof(WindowState), typeof(StandardMdiHost), new FrameworkPropertyMetadata(WindowState.Normal));

		private int				currentMaximizedPosition = 0;
		private const int		maximumWindows = 8;
		private MdiStateStore	state = new MdiStateStore();


		/// <summary>
		/// Creates the static instance of the <see cref="StandardMdiHost"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static StandardMdiHost() {
			
			// Override metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(StandardMdiHost), new FrameworkPropertyMetadata(typeof(StandardMdiHost)));
			ItemsControl.ItemsPanelProperty.OverrideMetadata(typeof(StandardMdiHost), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StandardMdiPanel)))));

			// Register class handlers
			EventManager.RegisterClassHandler(typeof(StandardMdiHost), WindowControl.ActivatedEvent, new RoutedEventHandler(StandardMdiHost.OnWindowActivated));
			EventManager.RegisterClassHandler(typeof(StandardMdiHost), WindowControl.ClosedEvent, new RoutedEventHandler(StandardMdiHost.OnClose));
			EventManager.RegisterClassHandler(typeof(StandardMdiHost), WindowControl.LocationChangedEvent, new RoutedEventHandler(StandardMdiHost.OnWindowLocationChanged));
			EventManager.RegisterClassHandler(typeof(StandardMdiHost), WindowControl.StateChangedEvent, new RoutedEventHandler(StandardMdiHost.OnWindowStateChanged));
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="StandardMdiHost"/> class.
		/// </summary>
		public StandardMdiHost():base() {

			// Listen for the LoadedEvent so the windows can be cascaded once loaded
			this.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(OnLoaded));
		}


		/// <summary>
		/// Returns the docking windows within this group.
		/// </summary>
		DockingWindow[] IDockingWindowGroup.GetWindows() {
			return this.GetMdiWindows();
		}


		/// <summary>
		/// Returns whether the host contains any docking window.
		/// </summary>
		bool IDockingWindowGroup.HasWindows() {
			foreach (object item in this.Items) {
				if (item is DockingWindow)
					return true;
			}
			return false;
		}


		/// <summary>
		/// Attempts to activate the specified window.
		/// </summary>
		bool IDockingWindowHost.ActivateWindow(DockingWindow window, bool focus) {
			return this.ActivateWindow(window, focus, false);
		}


		/// <summary>
		/// Removes the specified window from the host.
		/// </summary>
		bool IDockingWindowHost.RemoveWindow(DockingWindow window) {
			return this.RemoveWindow(window);
		}


		/// <summary>
		/// Returns the window groups within the host.
		/// </summary>
		IDockingWindowGroup[] IDockingWindowHost.GetWindowGroups() {
			if (((IDockingWindowGroup)this).HasWindows())
				return new IDockingWindowGroup[] { this };
			return new IDockingWindowGroup[0];
		}


		/// <summary>
		/// Activates the window that follows the specified window in focus order.
		/// </summary>
		void IDockingWindowHost.OnWindowRemoving(DockingWindow window) {

			// Sort the windows by the time they were last focused
			List<DockingWindow> windows = new List<DockingWindow>(this.GetMdiWindows());
			DockingWindow[] mdiWindows = windows.ToArray();
			Array.Sort(mdiWindows, new DockingWindow.LastFocusedDateTimeComparer(windows));

			// Find the neighbouring window
			DockingWindow nextWindow = null;
			int index = Array.IndexOf(mdiWindows, window);
			if (index > 0)
				nextWindow = mdiWindows[index - 1];
			else if ((mdiWindows.Length > 0) && (index < mdiWindows.Length - 1))
				nextWindow = mdiWindows[index + 1];

			if (nextWindow == null)
				return;

			// Match the state of the other windows
			if (this.AreWindowsMaximized) {
				if (GetStandardMdiWindowState(nextWindow) != WindowState.Maximized)
					SetStandardMdiWindowState(nextWindow, WindowState.Maximized);
			}
			else {
				if (GetStandardMdiWindowState(nextWindow) != WindowState.Normal)
					SetStandardMdiWindowState(nextWindow, WindowState.Normal);
			}

			// Activate
			nextWindow.Activate();
		}


		/// <summary>
		/// Returns whether the host contains any docking window.
		/// </summary>
		bool IDockingWindowHost.HasWindowGroups() {
			return ((IDockingWindowGroup)this).HasWindows();
		}


		/// <summary>
		/// Adds the specified window to the host.
		/// </summary>
		void IDockingWindowHost.AddWindow(DockingWindow window) {
			this.AddWindow(window);
		}


		/// <summary>
		/// Arranges the minimized mdi windows along the bottom of the host.
		/// </summary>
		/// <returns>The top of the area used by the minimized windows.</returns>
		private double ArrangeLayout() {

			// Keep only the minimized windows
			List<DockingWindow> windows = new List<DockingWindow>(this.GetMdiWindows());
			for (int index = windows.Count - 1; index >= 0; index--) {
				if (GetStandardMdiWindowState(windows[index]) != WindowState.Minimized)
					windows.RemoveAt(index);
			}

			// Move the windows out of the way of the placement calculation
			foreach (DockingWindow window in windows)
				window.StandardMdiTop = 0;

			// Calculate the target maximum height
			double maximumHeight = this.ActualHeight - this.BorderThickness.Top - this.BorderThickness.Bottom;

			// Iterate through all the minimized windows placing them
			foreach (DockingWindow window in windows) {
				ApplyMdiPosition(window, this.GetMinimizedPosition());
				maximumHeight = Math.Min(maximumHeight, window.StandardMdiTop);
			}

			// Return the top-most end of the area that should not be covered
			return maximumHeight;
		}


		private static void ArrangeOtherWindows(IEnumerable<DockingWindow> windows, DockingWindow activeWindow) {

			// Iterate through all the windows
			int maximumZIndex = 0;
			foreach (DockingWindow window in windows) {

				// Check if the ZIndex is greater
				maximumZIndex = Math.Max(maximumZIndex, Panel.GetZIndex(window));
			}

			// Put the active window on top
			Panel.SetZIndex(activeWindow, maximumZIndex + 1);
		}


		/// <summary>
		/// Attempts to activate the specified window.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/>.</param>
		/// <param name="focus">Whether to focus the window.</param>
		/// <param name="fromSelectionChange">Whether to if called from selection change.</param>
		/// <returns><see langword="true"/> if the window was activated; otherwise <see langword="false"/>.</returns>
		private bool ActivateWindow(DockingWindow window, bool focus, bool fromSelectionChange) {

			// Make sure the window is valid
			if (window == null)
				return false;
			if (!window.IsOpen)
				return false;

			if ((this.SelectedItem != window) || (fromSelectionChange)) {

				// Arrange other windows as part of the z order calc
				List<DockingWindow> windows = new List<DockingWindow>(this.GetMdiWindows());
				DockingWindow[] mdiWindows = windows.ToArray();
				Array.Sort(mdiWindows, new DockingWindow.LastFocusedDateTimeComparer(windows));
				ArrangeOtherWindows(mdiWindows, window);

				// Activate
				this.IgnoreSelectionChangedEvent = true;
				try {
					this.SelectedItem = window;
				} finally {
					this.IgnoreSelectionChangedEvent = false;
				}
			}

			// Should we focus?
			if ((focus) && (!window.IsKeyboardFocusWithin))
				window.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));

			return true;
		}


		/// <summary>
		/// Adds an mdi window.
		/// </summary>
		/// <param name="window">The window to add.</param>
		private void AddWindow(DockingWindow window) {

			// An open window may only be added if it is already in this host
			if (window.IsOpen) {
				if (window.Parent == this)
					return;
				throw new ArgumentException(QuaneniaSoftware.Products.Docking.SR.GetString(QuaneniaSoftware.Products.Docking.SRName.ExStandardMdiHostCannotOpenDockingWindow, window.Title));
			}

			// Set default size
			window.ClearValue(Panel.ZIndexProperty);
			SetStandardMdiWindowState(window, WindowState.Normal);
			Rect position = this.GetNewMdiPosition(this.currentMaximizedPosition);
			SetStandardMdiLeft(window, position.Left);
			SetStandardMdiTop(window, position.Top);
			SetStandardMdiWidth(window, position.Width);
			SetStandardMdiHeight(window, position.Height);

			// Add the window to the collection
			this.Items.Add(window);

			// Match the maximized state of the other windows
			if (this.AreWindowsMaximized)
				SetStandardMdiWindowState(window, WindowState.Maximized);

			// Update the dock site
			DockSite dockSite = DockSite.GetDockSite(this);
			if (dockSite != null)
				dockSite.RefreshWindowCollection();
		}


		/// <summary>
		/// Returns the position of a new mdi window.
		/// </summary>
		/// <param name="index">The cascade index.</param>
		/// <returns>The target rectangle.</returns>
		private Rect GetNewMdiPosition(int index) {

			// Force layout update
			this.UpdateLayout();

			// Calculate the available size
			Size availableSize = new Size(Math.Max(300, this.ActualWidth), Math.Max(300, this.ActualHeight));
			double margin = 2;
			availableSize.Width -= this.BorderThickness.Left + 2 * margin + this.BorderThickness.Right;
			availableSize.Height -= this.BorderThickness.Top + 2 * margin + this.BorderThickness.Bottom;

			// Move to the next cascade position
			double offset = 24;
			index %= maximumWindows;
			this.currentMaximizedPosition = (this.currentMaximizedPosition + 1 >= maximumWindows ? 0 : this.currentMaximizedPosition + 1);

			// Calculate location and size
			Point location = new Point(margin + index * offset, margin + index * offset);
			Size size = new Size(Math.Max(123, availableSize.Width - (maximumWindows - 1) * offset), Math.Max(60, availableSize.Height - (maximumWindows - 1) * offset));
			return new Rect(location, size);
		}


		/// <summary>
		/// Returns the bounds of a maximized mdi window.
		/// </summary>
		private Rect GetMdiSize() {
			Size size = new Size(this.ActualWidth - this.BorderThickness.Left - this.BorderThickness.Right, this.ActualHeight - this.BorderThickness.Top - this.BorderThickness.Bottom);
			return new Rect(-4, -4, size.Width + 8, size.Height + 8);
		}


		/// <summary>
		/// Returns the first free position for a minimized mdi window.
		/// </summary>
		private Rect GetMinimizedPosition() {

			// Start at the bottom left corner
			Size size = new Size(160, 30);
			Rect position = new Rect(0, this.ActualHeight - this.BorderThickness.Top - size.Height - this.BorderThickness.Bottom, size.Width, size.Height);
			DockingWindow[] windows = this.GetMdiWindows();

			bool found = false;
			while (!found) {

				// Check whether a window already uses the position
				bool occupied = false;
				foreach (DockingWindow window in windows) {
					if ((window.StandardMdiLeft == position.Left) && (window.StandardMdiTop == position.Top)) {
						occupied = true;
						break;
					}
				}

				if (occupied) {

					// Move right, or up a row if there is no more room
					position.X = position.Right;
					if (position.Right >= this.ActualWidth) {
						position.X = 0;
						position.Y -= size.Height;
					}
				}
				else
					found = true;
			}

			return position;
		}


		private bool IgnoreSelectionChangedEvent {
			get {
				return this.state.IsSet(MdiState.IgnoreSelectionChanged);
			}
			set {
				this.state.SetFlag(MdiState.IgnoreSelectionChanged, value);
			}
		}
		

		/// <summary>
		/// Closes the mdi window.
		/// </summary>
		private static void OnClose(object sender, RoutedEventArgs e) {
			DockingWindow window = e.Source as DockingWindow;
			window.Close();
		}


		/// <summary>
		/// Invoked when the maximized property changes.
		/// </summary>
		private static void OnMaximizedPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {

			// Get the host
			StandardMdiHost host = (StandardMdiHost)obj;
			if (host.AreWindowsMaximized)
				return;

			// Iterate all windows
			DockingWindow[] windows = host.GetMdiWindows();
			foreach (DockingWindow window in windows) {
				if (GetStandardMdiWindowState(window) == WindowState.Maximized)
					SetStandardMdiWindowState(window, WindowState.Normal);
			}
		}


		/// <summary>
		/// Invoked when the control is loaded.
		/// </summary>
		private void OnLoaded(object sender, RoutedEventArgs e) {
			this.Cascade();
		}


		/// <summary>
		/// Invoked when the window is activated.
		/// </summary>
		private static void OnWindowActivated(object sender, RoutedEventArgs e) {

			// Get objects
			StandardMdiHost host = sender as StandardMdiHost;
			DockingWindow content = e.Source as DockingWindow;
			WindowControl window = e.OriginalSource as WindowControl;

			// Validate
			if (host == null)
				return;
			if (content == null)
				return;

			// Keep the window maximized if the windows are maximized
			if ((host.AreWindowsMaximized) && (window != null))
				window.WindowState = WindowState.Maximized;

			host.ActivateWindow(content, false, false);
		}


		/// <summary>
		/// Returns docking windows to use for MDI document purposes.
		/// </summary>
		private DockingWindow[] GetMdiWindows() {
			List<DockingWindow> result = new List<DockingWindow>();
			foreach (object item in this.Items) {

				// Make sure it's a window
				DockingWindow window = item as DockingWindow;
				if (window != null) {
					result.Add(window);
				}
			}

			return result.ToArray();
		}


		/// <summary>
		/// Invoked when the window changes location or size.
		/// </summary>
		private static void OnWindowLocationChanged(object sender, RoutedEventArgs e) {

			// Get objects
			StandardMdiHost host = (StandardMdiHost)sender;
			DockingWindow content = e.Source as DockingWindow;
			WindowControl window = e.OriginalSource as WindowControl;

			// Check if we should record the relative top
			if (window.WindowState == WindowState.Minimized)
				SetMdiContentRelativeTop(content, host.ActualHeight - GetStandardMdiTop(content));
		}


		/// <summary>
		/// Invoked when the state has changed.
		/// </summary>
		private static void OnWindowStateChanged(object sender, RoutedEventArgs e) {

			// Get objects
			StandardMdiHost host = (StandardMdiHost)sender;
			DockingWindow content = e.Source as DockingWindow;
			WindowControl window = e.OriginalSource as WindowControl;

			// Validate
			if (content == null)
				return;
			if (window == null)
				return;
			
			switch (window.WindowState) {
				case WindowState.Normal:
					host.AreWindowsMaximized = false;
					break;
				
				case WindowState.Maximized:
					host.AreWindowsMaximized =true;

					Rect r = host.GetMdiSize();
					ApplyMdiPosition(content, r);
					break;

				case WindowState.Minimized:
					host.AreWindowsMaximized = false;
					Rect rr = host.GetMinimizedPosition();
					ApplyMdiPosition(content, rr);
					SetMdiContentRelativeTop(content, host.ActualHeight - rr.Top);
					break;
			}
		}


		/// <summary>
		/// Removes the mdi window.
		/// </summary>
		/// <param name="window">The window to remove.</param>
		/// <returns><see langword="true"/> if the window was removed; otherwise <see langword="false"/>.</returns>
		private bool RemoveWindow(DockingWindow window) {

			// Manage items in collection
			if (!this.Items.Contains(window))
				return false;

			this.Items.Remove(window);
			window.ClearValue(Panel.ZIndexProperty);

			// Update the dock site
			DockSite dockSite = DockSite.GetDockSite(this);
			if (dockSite != null)
				dockSite.RefreshWindowCollection();

			return true;
		}


		/// <summary>
		/// Applies the MDI position for the specified calculated values.
		/// </summary>
		/// <param name="window">The window to apply the computed position to.</param>
		/// <param name="position">The position.</param>
		private static void ApplyMdiPosition(DockingWindow window, Rect position) {
			SetStandardMdiLeft(window, position.Left);
			SetStandardMdiTop(window, position.Top);
			SetStandardMdiWidth(window, position.Width);
			SetStandardMdiHeight(window, position.Height);
		}


		/// <summary>
		/// Returns the distance of a minimized window's top from the bottom of the host.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		private static double GetMdiContentRelativeTop(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (double)obj.GetValue(NormalStandardMdiHeightProperty);
		}


		/// <summary>
		/// Sets the distance of a minimized window's top from the bottom of the host.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <param name="value">The value to set the property to.</param>
		private static void SetMdiContentRelativeTop(DependencyObject obj, double value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(NormalStandardMdiHeightProperty, value);
		}


		/// <summary>
		/// Gets or sets whether the windows should be maximized.
		/// </summary>
		/// <value>
		/// <c>true</c> if the windows should be maximized; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
		/// <para>
		/// This property corresponds to the dependency property <see cref="AreWindowsMaximizedProperty"/>.
		/// </para>
		/// </remarks>
		public bool AreWindowsMaximized {
			get { return (bool)this.GetValue(StandardMdiHost.AreWindowsMaximizedProperty); }
			set { this.SetValue(StandardMdiHost.AreWindowsMaximizedProperty, value); }
		}


		/// <summary>
		/// Cascades the mdi windows.
		/// </summary>
		public void Cascade() {

			// Make sure no maximized windows
			this.AreWindowsMaximized = false;

			// Arrange the minimized windows
			this.ArrangeLayout();

			// Enumerate mdi windows
			List<DockingWindow> windows = new List<DockingWindow>(this.GetMdiWindows());

			// Iterate all windows
			for (int index = windows.Count - 1; index >= 0; index--) {
 				DockingWindow window = windows[index];

				// If the window is not normal, ignore it
				if (GetStandardMdiWindowState(window) != WindowState.Normal)
					windows.RemoveAt(index);
			}

			// Reorder
			DockingWindow[] mdiWindows = windows.ToArray();
			Array.Sort(mdiWindows, new DockingWindow.LastFocusedDateTimeComparer(windows));

			// Remember the selected item
			DockingWindow oldActiveWindow = this.SelectedItem as DockingWindow;

			// Iterate all windows
			this.currentMaximizedPosition = 0;
			for (int index = mdiWindows.Length - 1; index >= 0; index--) {
				DockingWindow window = mdiWindows[index];
				ArrangeOtherWindows(mdiWindows, window);
				Rect position = this.GetNewMdiPosition(this.currentMaximizedPosition);
				SetStandardMdiLeft(window, position.Left);
				SetStandardMdiTop(window, position.Top);
				SetStandardMdiWidth(window, position.Width);
				SetStandardMdiHeight(window, position.Height);
			}

			// Reselect the selected item
			this.IgnoreSelectionChangedEvent = true;
			try {
				this.SelectedItem = null;
				this.SelectedItem = oldActiveWindow;
			} finally {
				this.IgnoreSelectionChangedEvent = false;
			}
		}


		/// <summary>
		/// Creates a new automation peer for the <see cref="StandardMdiHost"/>.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new StandardMdiHostAutomationPeer(this);
		}


		/// <summary>
		/// Returns a new <see cref="DocumentWindow"/>.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride() {
			return new DocumentWindow();
		}


		/// <summary>
		/// Determines if the specified item is (or is eligible to be) its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is DockingWindow);
		}


		/// <summary>
		/// Invoked when the <see cref="FrameworkElement.RenderSize">RenderSize</see> property has changed.
		/// </summary>
		/// <param name="sizeInfo">Details of the old and new size involved in the change.</param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {

			// Call the base method
			base.OnRenderSizeChanged(sizeInfo);

			// Enumerate all windows
			DockingWindow[] windows = this.GetMdiWindows();

			// Iterate all windows
			foreach (DockingWindow window in windows) {

				// Keep minimized windows at the same distance from the bottom
				WindowState windowState = GetStandardMdiWindowState(window);
				switch (windowState) {
					case WindowState.Minimized:
						window.StandardMdiTop = this.ActualHeight - GetMdiContentRelativeTop(window);
						break;
					case WindowState.Maximized:
						if (AreWindowsMaximized) {
							Rect r = this.GetMdiSize();
							ApplyMdiPosition(window, r);
						}
						break;
				}
			}
		}


		/// <summary>
		/// Invoked when the <see cref="Selector.SelectionChanged"/> event occurs.
		/// </summary>
		/// <param name="e">A <see cref="SelectionChangedEventArgs"/> that contains the event data.</param>
		/// <remarks>
		/// <para>
		/// The <see cref="Selector.SelectionChanged"/> event is raised whenever the user adds or removes items from the selection.
		/// </para>
		/// </remarks>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {

			// Only handle the change once the containers are generated
			if (this.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated) {

				if (!this.IgnoreSelectionChangedEvent) {

					// Activate the newly selected window
					if (e.AddedItems.Count > 0) {
						DockingWindow win = this.ItemContainerGenerator.ContainerFromItem(e.AddedItems[0]) as DockingWindow;
						this.ActivateWindow(win, true, true);
					}
				}
			}

			// Call the base method
			base.OnSelectionChanged(e);
		}


		/// <summary>
		/// Returns the height of the specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiHeightProperty"/>.</para>
		/// </remarks>
		public static double GetStandardMdiHeight(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (double)obj.GetValue(StandardMdiHeightProperty);
		}


		/// <summary>
		/// Sets the height of the specified <see cref="DependencyObject"/> to a specified value.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiHeightProperty"/>.</para>
		/// </remarks>
		public static void SetStandardMdiHeight(DependencyObject obj, double value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(StandardMdiHeightProperty, value);
		}


		/// <summary>
		/// Returns the x-coordinate of the specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiLeftProperty"/>.</para>
		/// </remarks>
		public static double GetStandardMdiLeft(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (double)obj.GetValue(StandardMdiLeftProperty);
		}


		/// <summary>
		/// Sets the x-coordinate of the specified <see cref="DependencyObject"/> to a specified value.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiLeftProperty"/>.</para>
		/// </remarks>
		public static void SetStandardMdiLeft(DependencyObject obj, double value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(StandardMdiLeftProperty, value);
		}


		/// <summary>
		/// Returns the y-coordinate of the specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiTopProperty"/>.</para>
		/// </remarks>
		public static double GetStandardMdiTop(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (double)obj.GetValue(StandardMdiTopProperty);
		}


		/// <summary>
		/// Sets the y-coordinate of the specified <see cref="DependencyObject"/> to a specified value.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiTopProperty"/>.</para>
		/// </remarks>
		public static void SetStandardMdiTop(DependencyObject obj, double value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(StandardMdiTopProperty, value);
		}


		/// <summary>
		/// Returns the width of the specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiWidthProperty"/>.</para>
		/// </remarks>
		public static double GetStandardMdiWidth(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (double)obj.GetValue(StandardMdiWidthProperty);
		}


		/// <summary>
		/// Sets the width of the specified <see cref="DependencyObject"/> to a specified value.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiWidthProperty"/>.</para>
		/// </remarks>
		public static void SetStandardMdiWidth(DependencyObject obj, double value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(StandardMdiWidthProperty, value);
		}


		/// <summary>
		/// Returns the window state of the specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiWindowStateProperty"/>.</para>
		/// </remarks>
		public static WindowState GetStandardMdiWindowState(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (WindowState)obj.GetValue(StandardMdiWindowStateProperty);
		}


		/// <summary>
		/// Sets the window state of the specified <see cref="DependencyObject"/> to a specified value.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/>.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/>.</exception>
		/// <remarks>
		/// <para>This property corresponds to the attached dependency property <see cref="StandardMdiWindowStateProperty"/>.</para>
		/// </remarks>
		public static void SetStandardMdiWindowState(DependencyObject obj, WindowState value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(StandardMdiWindowStateProperty, value);
		}


		/// <summary>
		/// Tiles the mdi windows horizontally.
		/// </summary>
		public void TileHorizontally() {

			// Make sure no maximized windows
			this.AreWindowsMaximized = false;

			// Arrange the minimized windows
			double maximumHeight = this.ArrangeLayout();

			// Enumerate mdi windows
			List<DockingWindow> windows = new List<DockingWindow>(this.GetMdiWindows());

			// Iterate all windows
			for (int index = windows.Count - 1; index >= 0; index--) {
				DockingWindow window = windows[index];

				// If the window is not normal, ignore it
				if (GetStandardMdiWindowState(window) != WindowState.Normal)
					windows.RemoveAt(index);
			}

			// Don't do anything if there are no client windows
			if (windows.Count == 0)
				return;

			// Determine client size
			Size availableSize = new Size(this.ActualWidth - this.BorderThickness.Left - this.BorderThickness.Right, maximumHeight);

			// Determine the number of columns and windows per column
			int columns = (int)Math.Max(1, Math.Floor(Math.Sqrt(windows.Count)));
			int windowsPerColumn = (int)Math.Ceiling((double)windows.Count / columns);
			int extra = (columns * windowsPerColumn) - windows.Count;

			// Calculate the width of each column
			double availableWidth = availableSize.Width;
			int columnWidth = (int)Math.Floor(availableWidth / columns);
			double availableHeight = availableSize.Height;

			int tileHeight = 0;
			int column = -1;
			int windowsInColumn = 0;
			int counter = int.MaxValue;
			double left = 0;
			double top = 0;

			// Loop through all client windows
			foreach (DockingWindow current in windows) {

				// Start a new column if needed
				if (counter >= windowsInColumn) {
					if (column >= 0)
						left += columnWidth;
					top = 0;
					column++;
					windowsInColumn = windowsPerColumn - (extra > 0 ? 1 : 0);
					counter = 0;
					if (extra > 0)
						extra--;

					// The last column takes the remaining width
					if (column == columns - 1)
						columnWidth = (int)availableWidth;
					else
						availableWidth -= columnWidth;

					tileHeight = (int)Math.Floor(availableHeight / windowsInColumn);
				}

				// The last window in a column takes the remaining height
				Rect bounds = new Rect(left, top, columnWidth, (counter == windowsInColumn - 1) ? (int)(availableHeight - (windowsInColumn - 1) * tileHeight) : tileHeight);
				bounds.Width = Math.Max(123, bounds.Width);
				bounds.Height = Math.Max(30, bounds.Height);
				top += tileHeight;
				counter++;

				// Move the window
				ApplyMdiPosition(current, bounds);
			}
		}


		/// <summary>
		/// Tiles the mdi windows vertically.
		/// </summary>
		public void TileVertically() {

			// Make sure no maximized windows
			this.AreWindowsMaximized = false;

			// Arrange the minimized windows
			double maximumHeight = this.ArrangeLayout();

			// Enumerate mdi windows
			List<DockingWindow> windows = new List<DockingWindow>(this.GetMdiWindows());

			// Iterate all windows
			for (int index = windows.Count - 1; index >= 0; index--) {
				DockingWindow window = windows[index];

				// If the window is not normal, ignore it
				if (GetStandardMdiWindowState(window) != WindowState.Normal)
					windows.RemoveAt(index);
			}

			// Don't do anything if there are no client windows
			if (windows.Count == 0)
				return;

			// Determine client size
			Size availableSize = new Size(this.ActualWidth - this.BorderThickness.Left - this.BorderThickness.Right, maximumHeight);

			// Determine the number of rows and windows per row
			int rows = (int)Math.Max(1, Math.Floor(Math.Sqrt(windows.Count)));
			int windowsPerRow = (int)Math.Ceiling((double)windows.Count / rows);
			int extra = (rows * windowsPerRow) - windows.Count;

			// Calculate the height of each row
			double availableHeight = availableSize.Height;
			int rowHeight = (int)Math.Floor(availableHeight / rows);
			double availableWidth = availableSize.Width;

			int tileWidth = 0;
			int row = -1;
			int windowsInRow = 0;
			int counter = int.MaxValue;
			double left = 0;
			double top = 0;

			// Loop through all client windows
			foreach (DockingWindow current in windows) {

				// Start a new row if needed
				if (counter >= windowsInRow) {
					if (row >= 0)
						top += rowHeight;
					left = 0;
					row++;
					windowsInRow = windowsPerRow - (extra > 0 ? 1 : 0);
					counter = 0;
					if (extra > 0)
						extra--;

					// The last row takes the remaining height
					if (row == rows - 1)
						rowHeight = (int)availableHeight;
					else
						availableHeight -= rowHeight;

					tileWidth = (int)Math.Floor(availableWidth / windowsInRow);
				}

				// The last window in a row takes the remaining width
				Rect bounds = new Rect(left, top, (counter == windowsInRow - 1) ? (int)(availableWidth - (windowsInRow - 1) * tileWidth) : tileWidth, rowHeight);
				bounds.Width = Math.Max(123, bounds.Width);
				bounds.Height = Math.Max(30, bounds.Height);
				left += tileWidth;
				counter++;

				// Move the window
				ApplyMdiPosition(current, bounds);
			}
		}


		/// <summary>
		/// Stores a set of bit masked state values.
		/// </summary>
		private class MdiStateStore {

			private StandardMdiHost.MdiState		flags;

			/// <summary>
			/// Returns whether the specified bit is set.
			/// </summary>
			/// <value><see langword="true"/> if the bit is 1; otherwise, <see langword="false"/>.</value>
			internal bool IsSet(MdiState flag) {
				return ((this.flags & flag) == flag);
			}

			/// <summary>
			/// Sets or clears the specified bit.
			/// </summary>
			internal void SetFlag(MdiState flag, bool value) {
				if (value) {
					this.flags |= flag;
					return;
				}
				this.flags &= ~flag;
			}
		}

		/// <summary>
		/// The state bits of a <see cref="StandardMdiHost"/>.
		/// </summary>
		[Flags]
		private enum MdiState:int {
			/// <summary>
			/// Whether selection changes are ignored.
			/// </summary>
			IgnoreSelectionChanged = 0x00000001
		}
	}
}
