using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>
	/// Represents a collection of circular tick instances.
	/// </summary>
	public class CircularTickCollection : LogicalChildrenCollection<CircularTickBase> {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CircularTickCollection"/> class.
		/// </summary>
		/// <param name="parent">The logical parent of the collection.</param>
		public CircularTickCollection(ILogicalParent parent) : base(parent, true) {}
		
	}
}
