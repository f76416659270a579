namespace QuaneniaSoftware.Windows {
	using System.Windows;

	/// <summary>Provides data for an event that concerns a <see cref="DependencyObject"/> item, which a handler may supply.</summary>
	public class DependencyObjectItemRoutedEventArgs : ItemRoutedEventArgs<DependencyObject> {

		/// <summary>Initializes a new instance of the <see cref="DependencyObjectItemRoutedEventArgs"/> class.</summary>
		public DependencyObjectItemRoutedEventArgs(DependencyObject item) : base(item) { }
	}
}
