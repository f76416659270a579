namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	using System.Windows.Controls.Primitives;

	/// <summary>Defines an element that hosts a popup whose content key tips can reach.</summary>
	public interface IPopupHost {

		/// <summary>Returns the popup.</summary>
		Popup GetPopup();

		/// <summary>Returns whether the popup is open.</summary>
		bool IsPopupOpen();
	}
}
