using QuaneniaSoftware.Windows.Serialization;
using QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Owner of docking windows; TryDock returns false when the window is not docked.
/// </summary>
internal interface IDockingWindowHost {
	bool TryDock(DockingWindow window, bool activate);
	bool CanDockWindow(DockingWindow window);
	IDockingWindowGroup[] GetWindowGroups();
	void RemoveWindow(DockingWindow window);
	bool IsEmpty();
	void AddWindow(DockingWindow window);
}
