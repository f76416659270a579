namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>
	/// Represents a collection of <see cref="CircularRange"/> instances.
	/// </summary>
	public class CircularRangeCollection : LogicalChildrenCollection<CircularRange> {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CircularRangeCollection"/> class.
		/// </summary>
		/// <param name="parent">The logical parent of the collection.</param>
		public CircularRangeCollection(ILogicalParent parent) : base(parent, true) {}

	}
}
