using System.Windows;

namespace QuaneniaSoftware.Windows {

	/// <summary>
	/// Provides data for a routed event raised when a property value has changed.
	/// </summary>
	/// <typeparam name="T">The type of the property.</typeparam>
	public class PropertyChangedRoutedEventArgs<T> : RoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyChangedRoutedEventArgs{T}"/> class.
		/// </summary>
		/// <param name="oldValue">The old value of the property.</param>
		/// <param name="newValue">The new value of the property.</param>
		public PropertyChangedRoutedEventArgs(T oldValue, T newValue) {
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyChangedRoutedEventArgs{T}"/> class.
		/// </summary>
		/// <param name="routedEvent">The routed event the data is for.</param>
		/// <param name="oldValue">The old value of the property.</param>
		/// <param name="newValue">The new value of the property.</param>
		public PropertyChangedRoutedEventArgs(RoutedEvent routedEvent, T oldValue, T newValue) : base(routedEvent) {
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Gets the new value of the property.
		/// </summary>
		public T NewValue { get; private set; }

		/// <summary>
		/// Gets the old value of the property.
		/// </summary>
		public T OldValue { get; private set; }
	}
}
