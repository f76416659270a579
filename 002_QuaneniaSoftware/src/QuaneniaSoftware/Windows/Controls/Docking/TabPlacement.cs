/*
 * Two tab positions, Top or Bottom; Top is the zero default.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking {
	public enum TabPlacement {
		Top = 0,
		Bottom = 1,
	}
}
