using System.Windows;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

/// <summary>
/// Represents the event data for routed events raised by an <see cref="AutoHideTabItem"/>.
/// </summary>
internal class AutoHideTabItemRoutedEventArgs : ItemRoutedEventArgs<AutoHideTabItem> {

	/// <summary>
	/// Initializes a new instance of the <see cref="AutoHideTabItemRoutedEventArgs"/> class.
	/// </summary>
	/// <param name="item">The <see cref="AutoHideTabItem"/> affected.</param>
	/// <param name="routedEvent">The routed event being raised.</param>
	/// <param name="source">The source of the event.</param>
	public AutoHideTabItemRoutedEventArgs(AutoHideTabItem item, RoutedEvent routedEvent, object source)
		: base(item, routedEvent, source) {
	}

}
