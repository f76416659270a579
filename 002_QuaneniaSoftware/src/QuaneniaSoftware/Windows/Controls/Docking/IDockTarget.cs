/*
 * Public contract exposing a single read-only DockSite property.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking {
	public interface IDockTarget {
		DockSite DockSite { get; }
	}
}
