using System.Windows;

namespace QuaneniaSoftware.Windows {

	/// <summary>
	/// Provides data for a routed event that a handler can cancel.
	/// </summary>
	public class CancelRoutedEventArgs : RoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="CancelRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="routedEvent">The routed event the data is for.</param>
		public CancelRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CancelRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="routedEvent">The routed event the data is for.</param>
		/// <param name="source">The source of the event.</param>
		public CancelRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) {
		}

		/// <summary>
		/// Gets or sets whether the action the event announces is cancelled.
		/// </summary>
		public bool Cancel { get; set; }
	}
}
