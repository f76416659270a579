using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
	/// <summary>
	/// Represents a collection of <see cref="ToolWindowContainer"/> objects.
	/// </summary>
	public class ToolWindowContainerCollection : DeferrableObservableCollection<ToolWindowContainer>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ToolWindowContainerCollection"/> class.
		/// </summary>
		public ToolWindowContainerCollection() : base()
		{
		}
	}
}
