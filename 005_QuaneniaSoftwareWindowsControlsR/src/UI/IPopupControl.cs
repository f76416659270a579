namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	using System.Windows.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

	/// <summary>Defines a control whose popup the <see cref="PopupControlService"/> opens and closes.</summary>
	public interface IPopupControl {

		/// <summary>Gets or sets whether the control is handling a mouse left button down.</summary>
		bool IsHandlingMouseLeftButtonDown { get; set; }

		/// <summary>Gets or sets whether the control is handling a mouse up.</summary>
		bool IsHandlingMouseUp { get; set; }

		/// <summary>Gets or sets whether the popup is open.</summary>
		bool IsPopupOpen { get; set; }

		/// <summary>Gets the popup.</summary>
		Popup Popup { get; }

		/// <summary>Gets or sets why the popup closed.</summary>
		PopupCloseReason PopupCloseReason { get; set; }

		/// <summary>Gets the thumb that resizes the popup.</summary>
		Thumb ResizeGrip { get; }

		/// <summary>Gets or sets whether the popup stays open while the focus moves into another popup.</summary>
		bool UseExtendedPopupMode { get; set; }

		/// <summary>Called after the popup closed.</summary>
		void OnPopupClosed();

		/// <summary>Called after the popup opened.</summary>
		void OnPopupOpened();

		/// <summary>Called before the popup opens; returns false to keep it closed.</summary>
		bool OnPopupOpening();
	}
}
