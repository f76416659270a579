namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System.Windows.Controls;

	/// <summary>
	/// Presents the content of a popup in the template of the control that owns the popup; key tips
	/// go from the popup content back to that control through its templated parent.
	/// </summary>
	public class PopupContentPresenter : ContentPresenter {
	}
}
