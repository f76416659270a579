using System.Windows;

namespace QuaneniaSoftware.Windows {

	/// <summary>
	/// Provides data for a routed event that concerns an item.
	/// </summary>
	/// <typeparam name="T">The type of the item.</typeparam>
	public class ItemRoutedEventArgs<T> : RoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemRoutedEventArgs{T}"/> class.
		/// </summary>
		/// <param name="item">The item the event concerns.</param>
		public ItemRoutedEventArgs(T item) {
			this.Item = item;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemRoutedEventArgs{T}"/> class.
		/// </summary>
		/// <param name="item">The item the event concerns.</param>
		/// <param name="routedEvent">The routed event the data is for.</param>
		/// <param name="source">The source of the event.</param>
		public ItemRoutedEventArgs(T item, RoutedEvent routedEvent, object source) : base(routedEvent, source) {
			this.Item = item;
		}

		/// <summary>
		/// Gets or sets the item; a handler may replace it.
		/// </summary>
		public T Item { get; set; }
	}
}
