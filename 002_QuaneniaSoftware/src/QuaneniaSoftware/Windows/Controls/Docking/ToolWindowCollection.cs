namespace QuaneniaSoftware.Windows.Controls.Docking {
	using System.Windows;

	///////////////////////////////////////////////////////////////////////////////
	
	/// <summary>
	/// Represents a collection of <see cref="ToolWindow"/> objects.
	/// </summary>
	public class ToolWindowCollection : DockingWindowBaseCollection<ToolWindow> {

		/// <summary>
		/// Creates a new <see cref="ToolWindowCollection"/> instance.
		/// </summary>
		public ToolWindowCollection() : base() {}
	
	}

}
