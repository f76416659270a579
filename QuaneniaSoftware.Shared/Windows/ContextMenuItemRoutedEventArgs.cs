using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows {

	/// <summary>
	/// Provides data for a routed event raised before a <see cref="ContextMenu"/> is shown; a handler
	/// may change the menu or replace it.
	/// </summary>
	public class ContextMenuItemRoutedEventArgs : ItemRoutedEventArgs<ContextMenu> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ContextMenuItemRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="menu">The menu about to be shown.</param>
		/// <param name="routedEvent">The routed event the data is for.</param>
		/// <param name="source">The source of the event.</param>
		public ContextMenuItemRoutedEventArgs(ContextMenu menu, RoutedEvent routedEvent, object source) : base(menu, routedEvent, source) {
		}
	}
}
