namespace QuaneniaSoftware.Windows {

	/// <summary>Provides data for an event that concerns an item.</summary>
	public class ObjectItemRoutedEventArgs : ItemRoutedEventArgs<object> {

		/// <summary>Initializes a new instance of the <see cref="ObjectItemRoutedEventArgs"/> class.</summary>
		public ObjectItemRoutedEventArgs(object item) : base(item) { }
	}
}
