namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Marks an element of the docking layout that has a unique ID (<see cref="DockSite.UniqueIdProperty"/>) and that
	/// a window can be docked to or tracked by.
	/// </summary>
	public interface IHierarchyNode {
	}
}
