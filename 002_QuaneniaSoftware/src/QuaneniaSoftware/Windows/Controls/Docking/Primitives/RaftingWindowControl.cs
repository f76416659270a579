using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	/// <summary>Represents a window that serves as a solitary container for raft contents.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class RaftingWindowControl : WindowControl, IFloatingWindow {
		
		// Private
		private DisplayMode               reason                     = DisplayMode.Floating;
		private DragState                 dragState;
		private bool                      isClosing;
		private DockingWindowContainer    singleContainer;
		private HoverTracker              focusChecker               = new HoverTracker();
		private EventHandler              activatedEventHandler;
		private EventHandler              closedEventHandler;
		private EventHandler              locationChangedEventHandler;

		/// <summary>Initializes static members of the <see cref="RaftingWindowControl"/> class.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static RaftingWindowControl() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(typeof(RaftingWindowControl)));
			UIElement.VisibilityProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(Visibility.Collapsed));

			// Set up drop shadow and window style
			WindowControl.DropShadowColorProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(Color.FromArgb(56, 0, 0, 0)));
			WindowControl.HasDropShadowProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(true));
			WindowControl.WindowStyleProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(WindowStyle.ToolWindow));
		}
		
		/// <summary>Initializes a new instance of the <see cref="RaftingWindowControl"/> class.</summary>
		/// <param name="container">The parent <see cref="RaftingHost"/>.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="container"/> is null.</exception>
		public RaftingWindowControl(RaftingHost container)
			: base() {

			if (container == null) throw new ArgumentNullException("container");
			this.RaftingHost = container;

			// Set up RaftingWindowControl
			RaftingHost.SetRaftOwner(this, this);
			this.RaftingHost.LayoutChanged += new RoutedEventHandler(this.RaftingHost_LayoutChanged);

			// Restore size state
			this.Setup(container.Location, DockSite.GetControlSizeForState(container, DockingWindowState.Undocked));
		}

		#region Events

		private event EventHandler RaftingWindowActivatedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { activatedEventHandler += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { activatedEventHandler -= value; }
		}
		
		private event EventHandler RaftingWindowClosedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { closedEventHandler += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { closedEventHandler -= value; }
		}
		
		private event EventHandler RaftingWindowLocationChangedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { locationChangedEventHandler += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { locationChangedEventHandler -= value; }
		}

		#endregion

		#region Event Bridges

		event EventHandler IFloatingWindow.Activated { add { activatedEventHandler += value; } remove { activatedEventHandler -= value; } }
		void IFloatingWindow.ApplyDisplayMode(DisplayMode reason) {
			this.reason = reason;
			this.Close();
		}
		event EventHandler IFloatingWindow.Closed { add { closedEventHandler += value; } remove { closedEventHandler -= value; } }
		event EventHandler IFloatingWindow.LocationChanged { add { locationChangedEventHandler += value; } remove { locationChangedEventHandler -= value; } }

		#endregion

		#region Private Event Handlers

		void target_ExitMove(object sender, DockingPreviewEventArgs e) {
			// Check DockSite state
			IPreviewWindow sourceTarget = (IPreviewWindow)sender;
			DockSite dockSite = this.DockSite;
			DropResult dropResult = null;
			if (dockSite != null) {
				dropResult = dockSite.UpdateDropTarget(this.RaftingHost.Content as FrameworkElement, dragState.Origin, e.MouseEventArgs);
				dockSite.ClearElementOverlays();
			}
			else {
				e.Cancel = true;
			}

			// Dock at the drop target or move to the preview location
			if (!e.Cancel) {
				IDockTarget dockTarget = (dropResult.GetTarget() as IDockTarget);
				if ((dropResult.GetDirection() != Direction.None) && (dockTarget != null)) {
					DockingWindow activeWindow = dockSite.ActiveWindow;
					dockSite.DockInto(this.RaftingHost.Content as FrameworkElement, dockTarget, dropResult.GetDirection());
					dockSite.ActivateWindow(activeWindow);
				}
				else {
					this.Left = sourceTarget.Location.X;
					this.Top = sourceTarget.Location.Y;
				}
			}

			dragState = null;
		}
		
		void target_Moving(object sender, DockingPreviewEventArgs e) {
			// Check DockSite state
			IPreviewWindow target = (IPreviewWindow)sender;
			DockSite dockSite = this.DockSite;
			if (dockSite != null) {}
			else {
				e.Cancel = true;
				return;
			}

			DropResult dropResult = dockSite.UpdateDropTarget(this.RaftingHost.Content as FrameworkElement, dragState.Origin, e.MouseEventArgs);
			target.IsActive = (dropResult.GetDirection() == Direction.None);
		}

		void target_EnterMove(object sender, DockingPreviewEventArgs e) {
			// Check DockSite state
			IPreviewWindow target = (IPreviewWindow)sender;
			DockSite dockSite = this.DockSite;
			if (dockSite != null) {}
			else {
				e.Cancel = true;
				return;
			}

			dragState = new DragState();
			dragState.Origin = DockSite.CreateToolWindowAdapter(this.RaftingHost);

			target.IsActive = false;
		}

		#endregion
		
		#region Private Methods
		
		private DockingWindowContainer GetSingleContainer() {
			if (this.RaftingHost != null) {
				// Find the containers that are not empty
				List<DependencyObject> array = DockSite.CollectDockTargets(this.RaftingHost, new Predicate<DependencyObject>(delegate(DependencyObject element) {
					DockingWindowContainer container = element as DockingWindowContainer;
					if (container != null)
						return(container.VisualItems.Length > 0);
					return(false);
				}), true);

				// Only one non-empty container
				if (array.Count == 1) return (array[0] as DockingWindowContainer);
			}

			return (null);
		}
		
		private void RaftingHost_LayoutChanged(object sender, RoutedEventArgs e) {
			this.UpdateTitle();
		}		
		
		private void singleContainer_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			this.Title = (this.singleContainer.Title == null ? string.Empty : this.singleContainer.Title);
		}		
		
		private void singleContainer_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "Title")	this.Title = (this.singleContainer.Title == null ? string.Empty : this.singleContainer.Title);
		}		

		internal void RegisterForAutoClose() {
			this.focusChecker.Stop();
			if (this.IsActive) return;
			if (this.IsMouseOver) return;
			if (!this.IsVisible) return;

			this.focusChecker.Start(this);
		}

		private void UpdateTitle() {
			if (this.singleContainer != null) {
				ToolWindowContainer.SetAllowsTitleBar(this.singleContainer, true);
				this.singleContainer.SelectionChanged -= new SelectionChangedEventHandler(this.singleContainer_SelectionChanged);
				this.singleContainer.PropertyChanged -= new PropertyChangedEventHandler(this.singleContainer_PropertyChanged);
				this.Title = string.Empty;
			}

			this.singleContainer = this.GetSingleContainer();

			if (this.singleContainer != null) {
				ToolWindowContainer.SetAllowsTitleBar(this.singleContainer, false);
				this.singleContainer.SelectionChanged += new SelectionChangedEventHandler(this.singleContainer_SelectionChanged);
				this.singleContainer.PropertyChanged += new PropertyChangedEventHandler(this.singleContainer_PropertyChanged);
				this.Title = (this.singleContainer.Title == null ? string.Empty : this.singleContainer.Title);
			}
		}

		#endregion

		#region Overridden Methods

		/// <summary>Called when the DockingWindow is Activated.</summary>
		protected override void OnActivated(RoutedEventArgs e) {
			base.OnActivated(e);

			if (activatedEventHandler != null) activatedEventHandler(this, EventArgs.Empty);

			Color color = this.DropShadowColor;
			color.A *= 2;
			this.DropShadowColor = color;
			this.focusChecker.Stop();

			DockSite dockSite = this.DockSite;
			if (dockSite != null) dockSite.BringOverlayElementToFront(this);
		}
		
		/// <summary>Called when the object is Closed.</summary>
		protected override void OnClosed(RoutedEventArgs e) {
			this.Visibility = Visibility.Collapsed;

			DockSite dockSite = this.DockSite;
			if (dockSite != null) dockSite.RemoveOverlayElement(this);
	
			// Detach from window content
			this.RaftingHost = null;
			
			this.UpdateTitle();
	
			base.OnClosed(e);

			if (closedEventHandler != null) closedEventHandler(this, EventArgs.Empty);
			
			this.isClosing = false;
		}
		
		/// <summary>Called just before the object is Closed.</summary>
		protected override void OnClosing(CancelRoutedEventArgs e) {
			base.OnClosing(e);

			if (!e.Cancel) {
				this.isClosing = true;

				// Close the tool windows within the raft
				DockSite dockSite = this.DockSite;
				if (dockSite != null) {
					List<DependencyObject> internalDockWindows = DockSite.CollectDockTargets(this.RaftingHost, delegate(DependencyObject element) { return(element is ToolWindow); }, false);
					foreach (ToolWindow dockingWindow in internalDockWindows) {
						dockSite.CloseWindow(dockingWindow, this.reason, true);
					}
				}
			}

			this.reason = DisplayMode.Floating;
		}

		/// <summary>Called when the DockingWindow is Deactivated.</summary>
		protected override void OnDeactivated(RoutedEventArgs e) {
			base.OnDeactivated(e);

			this.ClearValue(DropShadowColorProperty);
			if (this.IsMouseOver) return;
			if (!this.IsVisible) return;
			
			this.focusChecker.Start(this);
		}
		
		/// <summary>Determines whether just before the DockingWindow is dragged for moving.</summary>
		protected override void OnDragMoving(CancelRoutedEventArgs e) {
			base.OnDragMoving(e);
			DockSite.SetControlSizeForState(this, this.RenderSize, DockingWindowState.Undocked);
			if (this.RaftingHost == null) return;
			if (DockingWindow.GetState(this.RaftingHost) != DockingWindowState.Undocked) return;

			e.Cancel = true;

			// Show previewing
			IPreviewWindow previewWindow = this.DockSite.CreatePreviewWindow(this.RaftingHost);
			previewWindow.EnterMove += new EventHandler<DockingPreviewEventArgs>(this.target_EnterMove);
			previewWindow.Moving += new EventHandler<DockingPreviewEventArgs>(this.target_Moving);
			previewWindow.ExitMove += new EventHandler<DockingPreviewEventArgs>(this.target_ExitMove);
			previewWindow.SetupByControl(this, new ToolWindowRaftingDropTarget());
			previewWindow.StartPreview();
		}

		/// <summary>Called when the Location of the DockingWindow's top-left corner changes.</summary>
		protected override void OnLocationChanged(RoutedEventArgs e) {
			base.OnLocationChanged(e);

			if (locationChangedEventHandler != null) locationChangedEventHandler(this, EventArgs.Empty);

			Canvas.SetLeft(this, this.Left);
			Canvas.SetTop(this, this.Top);
		}

		/// <summary>Raises the <see cref="UIElement.MouseEnter"/> routed event.</summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e) {
			base.OnMouseEnter(e);
			this.focusChecker.Stop();
		}

		/// <summary>Raises the <see cref="UIElement.MouseLeave"/> routed event.</summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e) {
			base.OnMouseLeave(e);
			if (IsActive) return;
			if (!this.IsVisible) return;
			
			this.focusChecker.Start(this);
		}

		/// <summary>Called when the object is opened.</summary>
		protected override void OnOpened(RoutedEventArgs e) {
			base.OnOpened(e);

			DockSite dockSite = this.DockSite;
			if (dockSite != null) dockSite.AddOverlayElement(this);

			this.Visibility = Visibility.Visible;
		}

		/// <summary>Called when the context menu for the title bar is opening.</summary>
		protected override void OnTitleBarContextMenuOpening(ContextMenuItemRoutedEventArgs e) {
			base.OnTitleBarContextMenuOpening(e);
			e.Handled = true;

			DockSite dockSite = this.DockSite;
			if (dockSite != null) {}
			else return;

			if (this.IsKeyboardFocused) this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));

			DockingWindow dockingWindow = dockSite.ActiveWindow;

			// Fall back to the selected window of the single container
			if ((dockingWindow == null) && (this.singleContainer != null) && (this.singleContainer.SelectedWindow != null)) dockingWindow = this.singleContainer.SelectedWindow;

			// Find the window within the container
			List<DependencyObject> childWindows = DockSite.CollectDockTargets(this.RaftingHost, delegate(DependencyObject element) { return(element is ToolWindow); }, true);
			if (dockingWindow == null) return;
			if (!childWindows.Contains(dockingWindow)) return;
			if (!dockingWindow.HasOptionsResolved) return;

			// Open up the options menu for the window
			DockingWindowContextMenuEventArgs args = new DockingWindowContextMenuEventArgs(dockingWindow, DockSite.WindowContextMenuEvent, this);
			args.ContextMenu = dockingWindow.OptionsMenu;
			dockSite.PopulateWindowContextMenu(args, this);
			if (args.Cancel) return;

			if ((args.ContextMenu != null) && (args.ContextMenu.Items.Count > 0)) {}
			else return;

			args.ContextMenu.PlacementTarget = this;
			args.ContextMenu.IsOpen = true;
		}

		/// <summary>Called when the title bar is double-clicked.</summary>
		protected override void OnTitleBarDoubleClick(CancelRoutedEventArgs e) {
			base.OnTitleBarDoubleClick(e);
			if (e.Cancel) return;

			// Check DockSite state
			DockSite dockSite = this.DockSite;
			if ((dockSite == null) || (this.RaftingHost == null) || (!this.RaftingHost.CanDock)) return;
			if (DockingWindow.GetState(this.RaftingHost) != DockingWindowState.Undocked) return;

			// Get the active window
			DockingWindow activeWindow = dockSite.ActiveWindow;

			// Dock the raft window
			dockSite.DockWithState(this.RaftingHost, DockingWindowState.Docked);

			// Restore the active window
			dockSite.ActivateWindow(activeWindow);

			e.Cancel = true;
		}

		#endregion

		#region Public Properties

		/// <summary>Gets the owning <see cref="DockSite"/>.</summary>
		/// <value>The owning <see cref="DockSite"/>.</value>
		public DockSite DockSite {
			get {
				return this.RaftingHost.DockSite;
			}
		}
		DockSite IFloatingWindow.GetDockSite() { return this.DockSite; }

		/// <summary>Gets whether the <see cref="RaftingWindowControl"/> is closing.</summary>
		/// <value><c>true</c> if the <see cref="RaftingWindowControl"/> is closing; otherwise, <c>false</c>.</value>
		public bool IsClosing {
			get { return this.isClosing; }
		}
		bool IFloatingWindow.CanDock() { return this.IsClosing; }

		/// <summary>Gets the location of the <see cref="RaftingWindowControl"/>.</summary>
		/// <value>The location of the <see cref="RaftingWindowControl"/>.</value>
		public Point Location {
			get { return new Point(this.Left, this.Top); }
		}
		Point IFloatingWindow.GetLocation() { return this.Location; }

		/// <summary>Gets or sets the parent <see cref="RaftingHost"/>.</summary>
		/// <value>The parent <see cref="RaftingHost"/>.</value>
		public RaftingHost RaftingHost {
			get {
				return (this.Content as RaftingHost);
			}
			private set {
				this.Content = value;
			}
		}
		RaftingHost IFloatingWindow.GetRaftingHost() { return this.RaftingHost; }

		/// <summary>Sets up the <see cref="RaftingWindowControl"/> at a certain position.</summary>
		/// <param name="position">The current position, or null to avoid setting the position.</param>
		/// <param name="size">The control's size.</param>
		public void Setup(Nullable<Point> position, Size size) {
			// Restore size state
			this.Width = size.Width + 2 * SystemParameters.ResizeFrameVerticalBorderWidth;
			this.Height = size.Height + 2 * SystemParameters.ResizeFrameHorizontalBorderHeight + SystemParameters.SmallCaptionHeight;

			if (position.HasValue) {
				this.Left = position.Value.X;
				this.Top = position.Value.Y;
			}
		}
		void IFloatingWindow.Float(Nullable<Point> position, Size size) { this.Setup(position, size); }

		/// <summary>Gets <see cref="DockingWindowContainer"/> that is the only container in the tool window.</summary>
		/// <value>The <see cref="DockingWindowContainer"/> that is the only container in the tool window.</value>
		public DockingWindowContainer SingleContainer {
			get {
				return (this.singleContainer);
			}
		}
		DockingWindowContainer IFloatingWindow.GetContainer() { return this.SingleContainer; }

		#endregion
		
		#region ToString

		/// <summary>
		/// Returns a <see cref="String"/> that represents this object.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents this object.</returns>
		public override string ToString() {
			return (string.Format(CultureInfo.CurrentCulture, "{0}({1})", this.GetType().Name, this.Title));
		}

		#endregion
		#region IFloatingWindow Members

		Size IFloatingWindow.DesiredSize {
			get { return base.DesiredSize; }
		}

		bool IFloatingWindow.IsVisible {
			get { return base.IsVisible; }
		}

		Visibility IFloatingWindow.Visibility {
			get { return base.Visibility; }
			set { base.Visibility = value; }
		}

		#endregion
		#region Nested Types

		private class DragState {
			public DropTargetBase Origin;
		}

		#endregion
		
	} // RaftingWindowControl

} // QuaneniaSoftware.Windows.Controls.Docking.Primitives
