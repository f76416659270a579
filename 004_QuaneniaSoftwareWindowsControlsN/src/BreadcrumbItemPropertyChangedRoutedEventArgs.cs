using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
	/// <summary>
	/// Represents the data for dependency property changed RoutedEvents.
	/// </summary>
	public class BreadcrumbItemPropertyChangedRoutedEventArgs : PropertyChangedRoutedEventArgs<BreadcrumbItem> {
		
		/// <summary>
		/// Initializes a new instance of the BreadcrumbItemPropertyChangedRoutedEventArgs class.
		/// </summary>
		/// <param name="oldValue">The old value of the property.</param>
		/// <param name="newValue">The new value of the property.</param>
		public BreadcrumbItemPropertyChangedRoutedEventArgs(BreadcrumbItem oldValue, BreadcrumbItem newValue) : base(oldValue, newValue) { }
		
		/// <summary>
		/// Initializes a new instance of the BreadcrumbItemPropertyChangedRoutedEventArgs class.
		/// </summary>
		/// <param name="routedEvent">A routed event.</param>
		/// <param name="oldValue">The old value of the property.</param>
		/// <param name="newValue">The new value of the property.</param>
		public BreadcrumbItemPropertyChangedRoutedEventArgs(RoutedEvent routedEvent, BreadcrumbItem oldValue, BreadcrumbItem newValue) : base(routedEvent, oldValue, newValue) { }
	}
}
