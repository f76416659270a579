namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System.Windows;

	/// <summary>Represents a separator between Ribbon controls, as in the Quick Access Toolbar.</summary>
	public class Separator : System.Windows.Controls.Separator {

		static Separator() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Separator), new FrameworkPropertyMetadata(typeof(Separator)));
		}
	}
}
