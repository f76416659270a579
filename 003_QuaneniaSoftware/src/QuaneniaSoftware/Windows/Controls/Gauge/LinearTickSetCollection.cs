namespace QuaneniaSoftware.Windows.Controls.Gauge {
    /// <summary>
    /// Represents a collection of <see cref="LinearTickSet"/> instances.
    /// </summary>
    public class LinearTickSetCollection : LogicalChildrenCollection<LinearTickSet> {

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearTickSetCollection"/> class.
        /// </summary>
        /// <param name="parent">The parent of the collection.</param>
        public LinearTickSetCollection(ILogicalParent parent) : base(parent, true) {
        }
    } // LinearTickSetCollection
}
