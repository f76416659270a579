namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a strongly-typed <see cref="LinearScale"/> collection.
	/// </summary>
	public class LinearScaleCollection : LogicalChildrenCollection<LinearScale>
	{
		
		public LinearScaleCollection(ILogicalParent parent)
			: base(parent, true)
		{
		}
	}
}
