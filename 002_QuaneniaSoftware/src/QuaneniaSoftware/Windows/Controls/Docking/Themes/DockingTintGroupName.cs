/*
 * Two tint group names, Window (zero, the default) and WindowTitleBarButton.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking.Themes {
	public enum DockingTintGroupName {
		Window = 0,
		WindowTitleBarButton = 1,
	}
}
