using System;
using System.Collections.Specialized;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives
{
	/// <summary>Defines a control than can overflow its content.</summary>
	public interface IOverflowableItemsControl
	{
		/// <summary>Gets the overflowed items.</summary>
		/// <returns>
		/// An <see cref="T:System.Collections.Specialized.INotifyCollectionChanged" /> of <see cref="T:System.Object" />.
		/// </returns>
		INotifyCollectionChanged OverflowedItems
		{
			get;
		}

		/// <summary>Gets the visible items.</summary>
		/// <returns>
		/// An <see cref="T:System.Collections.Specialized.INotifyCollectionChanged" /> of <see cref="T:System.Object" />.
		/// </returns>
		INotifyCollectionChanged VisibleItems
		{
			get;
		}
	}
}
