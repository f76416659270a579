/*
 * Six directions; None is zero, so an unassigned value is None.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking {
	public enum Direction {
		None = 0,
		Left = 1,
		Right = 2,
		Top = 3,
		Bottom = 4,
		Content = 5,
	}
}
