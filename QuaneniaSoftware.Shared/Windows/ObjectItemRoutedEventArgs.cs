namespace QuaneniaSoftware.Windows {
	using System.Windows;

	/// <summary>Provides data for an event that concerns an item.</summary>
	public class ObjectItemRoutedEventArgs : RoutedEventArgs {

		/// <summary>Initializes a new instance of the <see cref="ObjectItemRoutedEventArgs"/> class.</summary>
		public ObjectItemRoutedEventArgs(object item) {
			this.Item = item;
		}

		/// <summary>Gets the item.</summary>
		public object Item { get; private set; }
	}
}
