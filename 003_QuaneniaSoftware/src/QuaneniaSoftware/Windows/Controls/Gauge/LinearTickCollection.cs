using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a strongly-typed <see cref="LinearTickBase"/> collection.
	/// </summary>
	public class LinearTickCollection : LogicalChildrenCollection<LinearTickBase>
	{
		
		public LinearTickCollection(ILogicalParent parent)
			: base(parent, true)
		{
		}
	}
}
