/*
 * Five docking window states; Docked is zero, so it is the default.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking {
	public enum DockingWindowState {
		Docked = 0,
		Undocked = 1,
		Floating = 2,
		Document = 3,
		AutoHide = 4,
	}
}
