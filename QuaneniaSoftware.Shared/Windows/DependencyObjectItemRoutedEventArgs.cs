namespace QuaneniaSoftware.Windows {
	using System.Windows;

	/// <summary>Provides data for an event that concerns a <see cref="DependencyObject"/> item, which a handler may supply.</summary>
	public class DependencyObjectItemRoutedEventArgs : RoutedEventArgs {

		/// <summary>Initializes a new instance of the <see cref="DependencyObjectItemRoutedEventArgs"/> class.</summary>
		public DependencyObjectItemRoutedEventArgs(DependencyObject item) {
			this.Item = item;
		}

		/// <summary>Gets or sets the item.</summary>
		public DependencyObject Item { get; set; }
	}
}
