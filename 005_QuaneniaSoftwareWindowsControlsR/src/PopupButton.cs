namespace QuaneniaSoftware.Windows.Controls.Ribbon {
	using System.Windows;
	using System.Windows.Automation.Peers;
	using System.Windows.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>Represents a button that opens and closes its popup when it is clicked.</summary>
	public class PopupButton : PopupButtonBase {

		private bool hasPopupClosedOnMouseDown;

		static PopupButton() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupButton), new FrameworkPropertyMetadata(typeof(PopupButton)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(PopupButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>Returns the automation peer of the button.</summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new RibbonControlAutomationPeer(this, AutomationControlType.Button);
		}

		/// <summary>Opens the popup when the key tip is accessed.</summary>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			this.Focus();
			((IPopupButton)this).IsMouseActivated = false;
			this.IsPopupOpen = true;
			return false;
		}

		/// <summary>Opens or closes the popup; a press that just closed it by clicking through does not open it again.</summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			bool hasPopupClosedOnMouseDown = this.hasPopupClosedOnMouseDown;
			this.hasPopupClosedOnMouseDown = false;
			if (e.Handled) return;
			e.Handled = true;
			if (hasPopupClosedOnMouseDown) return;
			((IPopupButton)this).IsMouseActivated = true;
			this.IsPopupOpen = !this.IsPopupOpen;
		}

		/// <summary>Notes a popup closed by a click on this button.</summary>
		protected override void OnPopupClosed() {
			this.hasPopupClosedOnMouseDown = (((IPopupButton)this).PopupCloseReason == PopupCloseReason.ClickThrough) && new Rect(this.RenderSize).Contains(Mouse.GetPosition(this));
			base.OnPopupClosed();
		}

		/// <summary>Tells automation clients that the popup opened or closed.</summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			RibbonControlAutomationPeer peer = UIElementAutomationPeer.FromElement(this) as RibbonControlAutomationPeer;
			if ((peer != null) && (e.Property == IsPopupOpenProperty)) peer.RaiseExpandCollapsePropertyChangedEvent((bool)e.OldValue, (bool)e.NewValue);
		}

		/// <summary>Updates the enabled state, also from the popup content when the button follows it.</summary>
		protected override void UpdateCanExecute() {
			base.UpdateCanExecute();
			if (this.AutoDisableWhenPopupContentIsDisabled) this.IsEnabled = PopupControlService.HasAnEnabledElement(this);
		}
	}
}
