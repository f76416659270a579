using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows {

	/// <summary>
	/// Represents an observable collection whose change notifications can be held back during a
	/// batch of changes and sent as one reset when the batch ends.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class DeferrableObservableCollection<T> : ObservableCollection<T> {

		private bool hasPendingChanges;
		private int updateCount;

		/// <summary>
		/// Adds the items to the end of the collection one by one: each raises its own notification,
		/// or, during a batch, joins the batch's one reset.
		/// </summary>
		/// <param name="items">The items to add.</param>
		public void AddRange(IEnumerable<T> items) {
			foreach (T item in items)
				this.Add(item);
		}

		/// <summary>
		/// Starts a batch of changes: notifications are held back until the matching <see cref="EndUpdate"/>.
		/// </summary>
		/// <remarks>Calls may nest; only the outermost <see cref="EndUpdate"/> sends the notification.</remarks>
		public void BeginUpdate() {
			this.updateCount++;
		}

		/// <summary>
		/// Ends a batch of changes; when the outermost batch ends after changes, one reset notification is sent.
		/// </summary>
		public void EndUpdate() {
			if (this.updateCount == 0)
				throw new InvalidOperationException("EndUpdate was called without a matching BeginUpdate.");
			this.updateCount--;
			if ((this.updateCount == 0) && this.hasPendingChanges) {
				this.hasPendingChanges = false;
				base.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
				base.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
				base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
			}
		}

		/// <summary>
		/// Raises the <see cref="ObservableCollection{T}.CollectionChanged"/> event, or holds it back during a batch.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			if (this.updateCount > 0)
				this.hasPendingChanges = true;
			else
				base.OnCollectionChanged(e);
		}

		/// <summary>
		/// Raises the <see cref="ObservableCollection{T}.PropertyChanged"/> event, or holds it back during a batch.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
			if (this.updateCount > 0)
				this.hasPendingChanges = true;
			else
				base.OnPropertyChanged(e);
		}
	}
}
