using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
    /// <summary>
    /// Represents a collection of <see cref="DockingWindow" /> objects.
    /// </summary>
    public class DockingWindowBaseCollection<T> : DeferrableObservableCollection<T> where T : DockingWindow
    {

        /// <summary>
        /// Determines whether the specified name exists.
        /// </summary>
        /// <param name="name">The name to look for.</param>
        /// <returns>
        /// <c>true</c> if the specified name exists; otherwise, <c>false</c>.
        /// </returns>
        /// <remarks>Case comparison is used.</remarks>
        public bool Contains(string name)
        {
            return (IndexOf(name) != -1);
        }

        /// <summary>
        /// Determines whether a docking window with a GUID exists.
        /// </summary>
        /// <param name="uniqueId">The GUID to look for.</param>
        /// <returns>
        /// <c>true</c> if a docking window with the specified GUID exists; otherwise, <c>false</c>.
        /// </returns>
        public bool Contains(System.Guid uniqueId)
        {
            return (IndexOf(uniqueId) != -1);
        }

        /// <summary>
        /// Finds the index of the item with the specified name.
        /// </summary>
        /// <param name="name">The name to look for.</param>
        /// <returns>The index of the item with the specified name or -1 if the item is not found.</returns>
        /// <remarks>Case comparison is used.</remarks>
        public int IndexOf(string name)
        {
            var count = Count;
            for (int i = 0; i < count; i++)
            {
                if (this[i].Name == name)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Finds the index of the item with the specified unique ID.
        /// </summary>
        /// <param name="uniqueId">The GUID to look for.</param>
        /// <returns>The index of the item with the specified unique ID or -1 if the item is not found.</returns>
        public int IndexOf(System.Guid uniqueId)
        {
            var count = Count;
            for (int i = 0; i < count; i++)
            {
                if (this[i].UniqueId == uniqueId)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Gets the <see cref="DockingWindow" /> at the specified name.
        /// </summary>
        /// <remarks>Case comparison is used.</remarks>
        public T this[string name]
        {
            get
            {
                var index = IndexOf(name);
                if (index != -1)
                    return this[index];

                return default(T);
            }
        }

        /// <summary>
        /// Gets the <see cref="DockingWindow" /> at the specified GUID.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
        public T this[System.Guid uniqueId]
        {
            get
            {
                var index = IndexOf(uniqueId);
                if (index != -1)
                    return this[index];

                return default(T);
            }
        }

        /// <summary>
        /// Gets an array reference of the docking windows in this collection
        /// </summary>
        /// <param name="sortByLastFocusedDateTime"><see langword="true" /> if the docking windows should be sorted by the date and time they were last focused; otherwise, <see langword="false" />.</param>
        /// <returns>An array containing all of the docking windows in this collection.</returns>
        public T[] ToArray(bool sortByLastFocusedDateTime)
        {
            var array = new T[Count];
            CopyTo(array, 0);

            if (sortByLastFocusedDateTime == true)
                Array.Sort(array, new DockingWindow.LastFocusedDateTimeComparer(array));

            return array;
        }

    }
}
