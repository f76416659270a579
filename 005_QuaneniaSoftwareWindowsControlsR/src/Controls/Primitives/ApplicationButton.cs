namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System.Windows;
	using System.Windows.Input;
	using QuaneniaSoftware.Products.Ribbon;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// Represents the application button of a <see cref="Ribbon"/>, whose popup shows the Ribbon's
	/// <see cref="ApplicationMenu"/>. Its key tip is a scope: accessing it shows the key tips of the menu.
	/// </summary>
	public class ApplicationButton : PopupButton {

		static ApplicationButton() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ApplicationButton), new FrameworkPropertyMetadata(typeof(ApplicationButton)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(ApplicationButton), new FrameworkPropertyMetadata(false));
			KeyTipService.KeyTipAccessTextProperty.OverrideMetadata(typeof(ApplicationButton), new FrameworkPropertyMetadata("F", null, new CoerceValueCallback(KeyTipService.CoerceKeyTipAccessTextCallback)));
			KeyTipService.IsKeyTipScopeProperty.OverrideMetadata(typeof(ApplicationButton), new FrameworkPropertyMetadata(true));
			ScreenTipService.ScreenTipHeaderProperty.OverrideMetadata(typeof(ApplicationButton), new FrameworkPropertyMetadata(SR.GetString(SRName.UIApplicationButtonScreenTipHeaderText)));
		}

		/// <summary>Opens or closes the application menu from a press on the image of the button that the open menu shows.</summary>
		/// <param name="e">The mouse event, marked handled when <paramref name="handleEvent"/> is true.</param>
		/// <param name="handleEvent">Whether to mark the event handled.</param>
		internal void OpenAndCloseMenu(MouseButtonEventArgs e, bool handleEvent) {
			((IPopupButton)this).IsMouseActivated = true;
			this.IsPopupOpen = !this.IsPopupOpen;
			if (handleEvent) e.Handled = true;
		}
	}
}
