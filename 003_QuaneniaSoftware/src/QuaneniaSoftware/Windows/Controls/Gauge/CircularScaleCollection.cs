namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>
	/// Represents a collection of <see cref="CircularScale"/> instances.
	/// </summary>
	public class CircularScaleCollection : LogicalChildrenCollection<CircularScale> {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CircularScaleCollection"/> class.
		/// </summary>
		/// <param name="parent">The logical parent of the collection.</param>
		public CircularScaleCollection(ILogicalParent parent) : base(parent, true) {}

	}
}
