#define CODE_ANALYSIS
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

#if CODE_ANALYSIS
using System.Diagnostics.CodeAnalysis;
#endif

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a tabbed MDI container.
	/// </summary>
	public class TabbedMdiContainer : DockingWindowContainer, IDockTarget, IDockingWindowGroup {

		#region Static Constructor

		/// <summary>
		/// Initializes the static members of the <see cref="TabbedMdiContainer"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabbedMdiContainer() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(TabbedMdiContainer), new FrameworkPropertyMetadata(typeof(TabbedMdiContainer)));

			// Register event handlers
			EventManager.RegisterClassHandler(typeof(TabbedMdiContainer), PopupButton.PopupClosedEvent, new RoutedEventHandler(OnPopupClosed));
			EventManager.RegisterClassHandler(typeof(TabbedMdiContainer), PopupButton.PopupOpeningEvent, new EventHandler<CancelRoutedEventArgs>(OnPopupOpening));

			// Register command bindings
			CommandManager.RegisterClassCommandBinding(typeof(TabbedMdiContainer), new CommandBinding(DockingCommands.OpenDocumentsMenu, new ExecutedRoutedEventHandler(OnOpenDocumentMenuExecuted), new CanExecuteRoutedEventHandler(OnOpenDocumentMenuCanExecute)));
		}

		/// <summary>
		/// Handles the <see cref="DockingCommands.OpenDocumentsMenu"/> command executed event.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">An <see cref="ExecutedRoutedEventArgs"/> that contains the event data.</param>
		private static void OnOpenDocumentMenuExecuted(object sender, ExecutedRoutedEventArgs e) {
			UIElement anchorCommandTarget = e.Parameter as UIElement;

			TabbedMdiContainer container = (TabbedMdiContainer)sender;
			ContextMenu systemMenu = container.GetDocumentsContextMenu();
			if (systemMenu == null) return;

			if (anchorCommandTarget == null) {
				// Position the popup at the mouse
				systemMenu.PlacementTarget = container;
				systemMenu.Placement = PlacementMode.Relative;
				Point p = Mouse.GetPosition(container);
				systemMenu.HorizontalOffset = p.X;
				systemMenu.VerticalOffset = p.Y;
			}
			else {
				// Position the popup below a command button
				systemMenu.PlacementTarget = anchorCommandTarget;
				systemMenu.Placement = PlacementMode.Bottom;
				systemMenu.HorizontalOffset = 0;
				systemMenu.VerticalOffset = 0;
			}

			systemMenu.IsOpen = true;
		}

		/// <summary>
		/// Handles the <see cref="DockingCommands.OpenDocumentsMenu"/> command can execute event.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">A <see cref="CanExecuteRoutedEventArgs"/> that contains the event data.</param>
		private static void OnOpenDocumentMenuCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			TabbedMdiContainer container = (TabbedMdiContainer)sender;
			DockSite dockSite = container.DockSite;

			e.CanExecute = ((dockSite != null) && (dockSite.HasDocuments));
		}

		/// <summary>
		/// Handles the <see cref="PopupButton.PopupClosed"/> event that is raised before any registered event handlers on the <see cref="TabbedMdiContainer"/> class execute.
		/// </summary>
		/// <param name="sender">The <see cref="Object"/> to process.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		/// <remarks>
		/// This method supports the .NET Framework infrastructure and is not intended to be called directly from your code.
		/// </remarks>
		private static void OnPopupClosed(object sender, RoutedEventArgs e) {
			TitleBarButton button = e.OriginalSource as TitleBarButton;
			if (button == null) return;
			if (button.Command != DockingCommands.OpenDocumentsMenu) return;
			button.PopupMenu = null;
		}

		/// <summary>
		/// Handles the <see cref="PopupButton.PopupOpening"/> event that is raised before any registered event handlers on the <see cref="TabbedMdiContainer"/> class execute.
		/// </summary>
		/// <param name="sender">The <see cref="Object"/> to process.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		/// <remarks>
		/// This method supports the .NET Framework infrastructure and is not intended to be called directly from your code.
		/// </remarks>
		private static void OnPopupOpening(object sender, CancelRoutedEventArgs e) {
			TabbedMdiContainer container = (TabbedMdiContainer)sender;

			TitleBarButton button = e.OriginalSource as TitleBarButton;
			if (button == null) return;
			if (button.Command != DockingCommands.OpenDocumentsMenu) return;
			ContextMenu systemMenu = container.GetDocumentsContextMenu();
			button.PopupMenu = systemMenu;
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:TabbedMdiContainer"/> class.
		/// </summary>
		public TabbedMdiContainer() {
			return;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets whether the container is active.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the container is active; otherwise, <see langword="false"/>.
		/// </value>
		/// <remarks>
		/// A container is considered active if it or any of its <see cref="DockingWindow"/> descendants has focus or is the last focused window.
		/// </remarks>
		public bool IsActive {
			get { return Workspace.GetIsActive(this); }
		}

		/// <summary>
		/// Gets the <see cref="Workspace"/> to which the container belongs.
		/// </summary>
		/// <value>The <see cref="Workspace"/> to which the container belongs, if any.</value>
		/// <remarks>This property will return <see langword="null"/> (<see langword="Nothing"/> in Visual Basic) if the container does not belong to the visual tree for a docking session.</remarks>
		public Workspace Workspace {
			get { return Workspace.GetWorkspace(this); }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="TabbedMdiContainer"/>.
		/// </summary>
		/// <returns>A <see cref="string"/> that represents the current <see cref="TabbedMdiContainer"/>.</returns>
		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} (Windows={1}, IDE/Test={2})", GetType(), VisualItems.Length, UniqueId);
		}
		#endregion

		#region Protected Properties

		/// <summary>
		/// Gets whether the close button on tabs should close the currently active window.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the close button on tabs should close the currently active window; otherwise, <see langword="false"/>.
		/// </value>
		protected override bool ClosePerContainer {
			get { return false; }
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// Returns a container that is used to wrap the specified item.
		/// </summary>
		/// <returns>
		/// The container used to wrap the specified item.
		/// </returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new DocumentWindow(true);
		}

		/// <summary>
		/// Returns a value indicating if the specified item is its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns>
		/// <see langword="true"/> if the <paramref name="item"/> is (or is eligible to be) its own container; otherwise <see langword="false"/>.
		/// </returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is DockingWindow);
		}

		/// <summary>
		/// Called when the <see cref="DependencyProperty">IsKeyboardFocusWithin</see> value changes.
		/// </summary>
		/// <param name="e">The event data for the event.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);

			if (!IsKeyboardFocusWithin) return;

			Workspace workspace = Workspace;
			if (workspace != null) workspace.SetActiveContainer(this);
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Compares the two specified windows.
		/// </summary>
		/// <param name="window1">A <see cref="DockingWindow"/>.</param>
		/// <param name="window2">Another <see cref="DockingWindow"/>.</param>
		/// <returns>
		/// The result of the comparison.
		/// </returns>
		private static int CompareWindows(DockingWindow window1, DockingWindow window2) {
			return string.Compare(window1.Title, window2.Title, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns the documents context menu for the container.
		/// </summary>
		/// <returns>
		/// A <see cref="ContextMenu"/> that represents the documents context menu for the container.
		/// </returns>
		private ContextMenu GetDocumentsContextMenu() {
			DockingWindowContextMenuEventArgs args = new DockingWindowContextMenuEventArgs(null, DockSite.WindowContextMenuEvent, this);
			args.ContextMenu = new ContextMenu();

			DockingWindow[] windows = new DockingWindow[VisualItems.Length];
			System.Array.Copy(VisualItems, windows, windows.Length);
			System.Array.Sort(windows, new Comparison<DockingWindow>(CompareWindows));

			foreach (DockingWindow d in windows) {
				MenuItem mi = new MenuItem();
				mi.Command = DockingCommands.ActivateWindow;
				mi.CommandTarget = d;
				mi.Header = d.Title;
				if (d.ImageSource != null) {
					Image i = new Image();
					i.Source = d.ImageSource;
					mi.Icon = i;
				}
				args.ContextMenu.Items.Add(mi);
			}

			if (DockSite != null) DockSite.PopulateWindowContextMenu(args, this);

			if (args.Cancel) return null;
			if ((args.ContextMenu == null) || (args.ContextMenu.Items.Count <= 0)) return null;
			return args.ContextMenu;
		}
		#endregion

		#region IDockingWindowGroup Interface Implementation

		/// <summary>
		/// Returns the <see cref="DockingWindow"/> instances within the container.
		/// </summary>
		/// <returns>The <see cref="DockingWindow"/> instances within the container.</returns>
		DockingWindow[] IDockingWindowGroup.GetWindows() {
			return VisualItems;
		}

		/// <summary>
		/// Returns whether the container has any windows.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the container has at least one window; otherwise, <see langword="false"/>.
		/// </returns>
		bool IDockingWindowGroup.HasWindows() {
			return HasWindows;
		}

		#endregion
	}
}
