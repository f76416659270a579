namespace QuaneniaSoftware.Windows {
	using System.Windows;

	/// <summary>Provides data for an event raised when a property of type <see cref="object"/> has changed.</summary>
	public class ObjectPropertyChangedRoutedEventArgs : PropertyChangedRoutedEventArgs<object> {

		/// <summary>Initializes a new instance of the <see cref="ObjectPropertyChangedRoutedEventArgs"/> class.</summary>
		public ObjectPropertyChangedRoutedEventArgs(RoutedEvent routedEvent, object oldValue, object newValue) : base(routedEvent, oldValue, newValue) { }
	}
}
