namespace QuaneniaSoftware.Windows {
	using System.Windows;

	/// <summary>Provides data for an event raised before a property value changes; a handler may cancel the change.</summary>
	/// <typeparam name="T">The type of the property.</typeparam>
	public class PropertyChangingRoutedEventArgs<T> : RoutedEventArgs {

		/// <summary>Initializes a new instance of the <see cref="PropertyChangingRoutedEventArgs{T}"/> class.</summary>
		public PropertyChangingRoutedEventArgs(T oldValue, T newValue) {
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>Initializes a new instance of the <see cref="PropertyChangingRoutedEventArgs{T}"/> class.</summary>
		public PropertyChangingRoutedEventArgs(RoutedEvent routedEvent, T oldValue, T newValue) : base(routedEvent) {
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>Gets or sets whether the change is cancelled.</summary>
		public bool Cancel { get; set; }

		/// <summary>Gets the current value.</summary>
		public T OldValue { get; private set; }

		/// <summary>Gets the value the property is about to take.</summary>
		public T NewValue { get; private set; }
	}
}
