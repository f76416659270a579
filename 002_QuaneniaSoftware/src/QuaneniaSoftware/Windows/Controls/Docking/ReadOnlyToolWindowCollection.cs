namespace QuaneniaSoftware.Windows.Controls.Docking {
	using System.Collections.ObjectModel;
	using System.Windows;

	///////////////////////////////////////////////////////////////////////////////
	
	/// <summary>
	/// Represents a read-only collection of <see cref="ToolWindow"/> objects.
	/// </summary>
	public class ReadOnlyToolWindowCollection : ReadOnlyDockingWindowBaseCollection<ToolWindow> {

		/// <summary>
		/// Creates a new <see cref="ReadOnlyToolWindowCollection"/> instance.
		/// </summary>
		/// <param name="list">The object to encapsulate.</param>
		public ReadOnlyToolWindowCollection(ObservableCollection<ToolWindow> list) : base(list) {}
	
	}

}
