using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Provides the data of the routed events that concern a <see cref="DockingWindow"/>.
	/// </summary>
	public class DockingWindowEventArgs : CancelRoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowEventArgs"/> class.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> the event concerns.</param>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="source">The source of the event.</param>
		public DockingWindowEventArgs(DockingWindow window, RoutedEvent routedEvent, object source) : base(routedEvent, source) {
			this.Window = window;
		}

		/// <summary>
		/// Gets the <see cref="DockingWindow"/> the event concerns.
		/// </summary>
		/// <value>The <see cref="DockingWindow"/> the event concerns.</value>
		public DockingWindow Window { get; private set; }
	}
}
