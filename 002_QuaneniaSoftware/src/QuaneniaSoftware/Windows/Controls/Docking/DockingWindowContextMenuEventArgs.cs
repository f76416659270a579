using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Provides event data for context menu events related to <see cref="DockingWindow"/> events.
	/// </summary>
	public class DockingWindowContextMenuEventArgs : DockingWindowEventArgs {

		/// <summary>
		/// Starts as null; handlers set it to choose the menu that is displayed.
		/// </summary>
		private ContextMenu contextMenu;

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContextMenuEventArgs"/> class.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> involved in the event.</param>
		public DockingWindowContextMenuEventArgs(DockingWindow window) : this(window, null, null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContextMenuEventArgs"/> class.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> involved in the event.</param>
		/// <param name="routedEvent">The routed event identifier for this instance.</param>
		public DockingWindowContextMenuEventArgs(DockingWindow window, RoutedEvent routedEvent) : this(window, routedEvent, null) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContextMenuEventArgs"/> class.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> involved in the event.</param>
		/// <param name="routedEvent">The routed event identifier for this instance.</param>
		/// <param name="source">The object that raised the routed event.</param>
		public DockingWindowContextMenuEventArgs(DockingWindow window, RoutedEvent routedEvent, object source) : base(window, routedEvent, source) { }

		/// <summary>
		/// Gets or sets the <see cref="ContextMenu"/> that will be displayed.
		/// </summary>
		public ContextMenu ContextMenu {
			// Plain backing field with no validation, so any handler may replace or clear the
			// menu.
			get => this.contextMenu;
			set => this.contextMenu = value;
		}

 	}

}
