namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a strongly-typed <see cref="LinearRange"/> collection.
	/// </summary>
	public class LinearRangeCollection : LogicalChildrenCollection<LinearRange>
	{
		
		public LinearRangeCollection(ILogicalParent parent)
			: base(parent, true)
		{
		}
	}
}
