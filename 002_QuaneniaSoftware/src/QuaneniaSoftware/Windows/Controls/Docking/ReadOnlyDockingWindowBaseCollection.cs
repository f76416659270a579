using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
	/// <summary>
	/// Represents a read-only collection of <see cref="DockingWindow"/> instances.
	/// </summary>
	/// <typeparam name="T">The <see cref="DockingWindow"/> inheriting class type in the collection.</typeparam>
	public class ReadOnlyDockingWindowBaseCollection<T> : ReadOnlyObservableCollection<T> where T : DockingWindow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ReadOnlyDockingWindowBaseCollection&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="list">The wrapped list.</param>
		public ReadOnlyDockingWindowBaseCollection(ObservableCollection<T> list) : base(list)
		{
		}

		/// <summary>
		/// Returns a value indicating whether the collection contains a window with the specified name.
		/// </summary>
		/// <param name="name">The name of the window.</param>
		/// <returns>
		/// Returns <c>true</c> if the collection contains a window with the specified name; otherwise, returns
		/// <c>false</c>.
		/// </returns>
		public bool Contains(string name) {
			// Only the first window with the name is considered; duplicate names are allowed by
			// the collection and the later ones are never found by name.
			return (IndexOf(name) != -1);
		}

		/// <summary>
		/// Returns a value indicating whether the collection contains a window with the specified unique identifier.
		/// </summary>
		/// <param name="uniqueId">The <see cref="Guid"/> unique identifier of the window.</param>
		/// <returns>
		/// Returns <c>true</c> if the collection contains a window with the specified unique identifier; otherwise,
		/// returns <c>false</c>.
		/// </returns>
		public bool Contains(Guid uniqueId) {
			return (IndexOf(uniqueId) != -1);
		}

		/// <summary>
		/// Returns the zero-based index of the first occurrence of the window with the specified name.
		/// </summary>
		/// <param name="name">The name of the window to search for.</param>
		/// <returns>The zero-based index of the first occurrence of item within the entire collection, if
		/// found; otherwise, -1.</returns>
		public int IndexOf(string name) {
			// The count is read once, so the loop assumes the wrapped list does not change during
			// the search.
			var count = this.Count;
			for (int i = 0; i < count; i++) {
				var item = base[i];
				// Compares with the string equality operator, so the match is ordinal and
				// case-sensitive; a null name matches only a window whose Name is null.
				if (item.Name == name) return i;
			}
			return -1;
		}

		/// <summary>
		/// Returns the zero-based index of the first occurrence of the window with the specified unique identifier.
		/// </summary>
		/// <param name="uniqueId">The <see cref="Guid"/> unique identifier of the window.</param>
		/// <returns>The zero-based index of the first occurrence of item within the entire collection, if
		/// found; otherwise, -1.</returns>
		public int IndexOf(Guid uniqueId) {
			var count = this.Count;
			for (int i = 0; i < count; i++) {
				var item = base[i];
				if (item.UniqueId == uniqueId) return i;
			}
			return -1;
		}

		/// <summary>
		/// Gets the window with the specified name.
		/// </summary>
		public T this[string name] {
			get {
				var index = this.IndexOf(name);
				// Missing names yield null rather than throwing, unlike the integer indexer
				// inherited from the base class.
				if (index != -1) return base[index];
				return null;
			}
		}

		/// <summary>
		/// Gets the window with the specified unique identifier.
		/// </summary>
		/// <param name="uniqueId">The unique identifier to the window to locate.</param>
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		public T this[Guid uniqueId] {
			get {
				var index = this.IndexOf(uniqueId);
				if (index != -1) return base[index];
				return null;
			}
		}

		/// <summary>
		/// Returns a new array that contains all the items in the collection.
		/// </summary>
		/// <returns>A new array that contains all the items in the collection.</returns>
		public T[] ToArray() {
			// The array is sized from the current count and filled by the base copy, so an empty
			// collection gives a zero-length array rather than null.
			T[] array = new T[this.Count];
			base.CopyTo(array, 0);
			return array;
		}

		/// <summary>
		/// Returns a new array that contains all the items in the collection.
		/// </summary>
		/// <param name="sortByLastFocusedDateTime">
		/// Indicates whether the resulting array should be sorted by
		/// <see cref="DockingWindow.LastFocusedDateTime"/> in descending order.
		/// </param>
		/// <returns>A new array that contains all the items in the collection.</returns>
		public T[] ToArray(bool sortByLastFocusedDateTime) {
			// Copying first means sorting never reorders the wrapped list.
			T[] array = new T[this.Count];
			base.CopyTo(array, 0);
			// The comparer is given the array itself, so it sees the same set of windows being
			// sorted; the order is most recently focused first, as the parameter documents.
			if (sortByLastFocusedDateTime) Array.Sort(array, new DockingWindow.LastFocusedDateTimeComparer(array));
			return array;
		}
	}
}
