using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Identifies the reason why a popup was closed.</summary>
	/// <filterpriority>1</filterpriority>
	public enum PopupCloseReason
	{
		/// <summary>The reason has not been set.</summary>
		/// <filterpriority>1</filterpriority>
		Unknown,
		/// <summary>The control was clicked to close the popup.</summary>
		/// <filterpriority>1</filterpriority>
		ControlClick,
		/// <summary>The popup was closed on a click-through action.</summary>
		/// <filterpriority>1</filterpriority>
		ClickThrough,
		/// <summary>The escape key was pressed to close the popup.</summary>
		/// <filterpriority>1</filterpriority>
		EscapeKeyPressed,
		/// <summary>The popup was closed on an IsPopupOpen change.</summary>
		/// <filterpriority>1</filterpriority>
		IsPopupOpenChanged,
		/// <summary>The popup was closed on a lost of keyboard focus outside of the control.</summary>
		/// <filterpriority>1</filterpriority>
		LostKeyboardFocusWithin,
		/// <summary>The popup was closed on a lost of capture.</summary>
		/// <filterpriority>1</filterpriority>
		LostMouseCapture,
		/// <summary>The popup was closed on the opening of another popup by another control.</summary>
		/// <filterpriority>1</filterpriority>
		OtherPopupOpened,
		/// <summary>The popup was closed on the system menu key being pressed.</summary>
		/// <filterpriority>1</filterpriority>
		SystemMenuKeyPressed
	}
}
