using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives
{
	/// <summary>Defines a component (such as a button, textbox, or other element) that will display a <see cref="T:QuaneniaSoftware.Windows.UI.RibbonGallery" /> popup (or similar popup) when clicked.</summary>
	internal interface IPopupButton : IInputElement
	{
		/// <summary>Gets or sets a value indicating whether the popup is open.</summary>
		bool IsPopupOpen { get; set; }

		/// <summary>Gets or sets a value indicating whether the popup stays open when clicked.</summary>
		bool StaysOpenOnClick { get; set; }

		/// <summary>Gets or sets a value indicating whether the popup is closing.</summary>
		/// <returns>True if the popup is closing; otherwise, false.</returns>
		bool IsPopupClosing { get; set; }

		/// <summary>Gets or sets the reason why the popup was closed.</summary>
		/// <returns>A <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupCloseReason" />.</returns>
		PopupCloseReason PopupCloseReason { get; set; }

		/// <summary>Closes the popup.</summary>
		void ClosePopup();

		/// <summary>Opens the popup.</summary>
		void OpenPopup();

		/// <summary>Gets a value indicating whether the popup has enabled content.</summary>
		/// <returns>True if the popup has enabled content; otherwise false.</returns>
		bool HasEnabledPopupContent();

		/// <summary>Gets the <see cref="T:System.Windows.Controls.Primitives.Popup" /> for this button.</summary>
		/// <returns>The <see cref="T:System.Windows.Controls.Primitives.Popup" /> for this button.</returns>
		Popup PopupControl { get; }

		/// <summary>Gets or sets a value indicating whether the mouse button is used to interact with the control.</summary>
		/// <returns>True if the control is mouse-activated; otherwise false.</returns>
		bool IsMouseActivated { get; set; }

		/// <summary>Gets the <see cref="T:System.Windows.Controls.Primitives.Thumb" /> used to resize the popup.</summary>
		/// <returns>The <see cref="T:System.Windows.Controls.Primitives.Thumb" /> for this button.</returns>
		Thumb ResizeThumb { get; }
	}
}
