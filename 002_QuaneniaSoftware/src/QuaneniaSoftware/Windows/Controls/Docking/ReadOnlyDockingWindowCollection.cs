using System.Collections.ObjectModel;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
    /// <summary>
    /// Represents a read-only collection of <see cref="DockingWindow" /> objects.
    /// </summary>
    public class ReadOnlyDockingWindowCollection : ReadOnlyDockingWindowBaseCollection<DockingWindow>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOnlyDockingWindowCollection"/> class.
        /// </summary>
        /// <param name="list">The underlying collection to reference directly from this read-only
        /// collection.</param>
        public ReadOnlyDockingWindowCollection(ObservableCollection<DockingWindow> list) : base(list) { }

    }
}
