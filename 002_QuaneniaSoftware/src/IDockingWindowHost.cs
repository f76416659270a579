using QuaneniaSoftware.Windows.Serialization;
using QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Owner of docking windows; ActivateWindow returns false when the window is not docked.
/// </summary>
internal interface IDockingWindowHost {
	bool ActivateWindow(DockingWindow window, bool focus);
	bool RemoveWindow(DockingWindow window);
	IDockingWindowGroup[] GetWindowGroups();
	void OnWindowRemoving(DockingWindow window);
	bool HasWindowGroups();
	void AddWindow(DockingWindow window);
}
