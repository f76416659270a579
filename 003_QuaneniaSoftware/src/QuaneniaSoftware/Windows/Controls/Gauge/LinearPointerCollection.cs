/*
 * Holds the linear pointers of a gauge as a collection of logical children under the given parent.
 */
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	public class LinearPointerCollection : LogicalChildrenCollection<LinearPointerBase> {
		#region Constructors
		public LinearPointerCollection(ILogicalParent parent) : base(parent, true) { }
		#endregion
	}
}
