using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a collection of <see cref="CircularTickSet"/> objects.
	/// </summary>
	public class CircularTickSetCollection : LogicalChildrenCollection<CircularTickSet>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CircularTickSetCollection"/> class.
		/// </summary>
		/// <param name="parent">The <see cref="ILogicalParent"/> that is creating the collection and to which all the elements contained within the collection are logical children.</param>
		public CircularTickSetCollection(ILogicalParent parent)
			: base(parent, true)
		{ }
	}
}
