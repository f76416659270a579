using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls {

	/// <summary>
	/// Represents a button that shows a popup menu below itself when clicked.
	/// </summary>
	/// <remarks>
	/// A click (or setting <see cref="IsPopupOpen"/>) raises <see cref="PopupOpening"/>, where a handler or
	/// a derived class may supply the <see cref="PopupMenu"/> or cancel. If a menu is shown, the click is
	/// not otherwise handled; if none is, the button clicks as a plain button and runs its command.
	/// </remarks>
	public class PopupButton : Button {

		/// <summary>
		/// Identifies the <see cref="IsPopupOpen"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(PopupButton),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnIsPopupOpenChanged)));

		/// <summary>
		/// Identifies the <see cref="PopupMenu"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupMenuProperty = DependencyProperty.Register("PopupMenu", typeof(ContextMenu), typeof(PopupButton), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="PopupClosed"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupClosedEvent = EventManager.RegisterRoutedEvent("PopupClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PopupButton));

		/// <summary>
		/// Identifies the <see cref="PopupOpening"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupOpeningEvent = EventManager.RegisterRoutedEvent("PopupOpening", RoutingStrategy.Bubble, typeof(EventHandler<CancelRoutedEventArgs>), typeof(PopupButton));

		private ContextMenu openMenu;

		/// <summary>
		/// Occurs when the popup menu has closed.
		/// </summary>
		public event RoutedEventHandler PopupClosed {
			add { this.AddHandler(PopupClosedEvent, value); }
			remove { this.RemoveHandler(PopupClosedEvent, value); }
		}

		/// <summary>
		/// Occurs before the popup menu opens; a handler may set the <see cref="PopupMenu"/> or cancel.
		/// </summary>
		public event EventHandler<CancelRoutedEventArgs> PopupOpening {
			add { this.AddHandler(PopupOpeningEvent, value); }
			remove { this.RemoveHandler(PopupOpeningEvent, value); }
		}

		/// <summary>
		/// Gets or sets whether the popup menu is open.
		/// </summary>
		public bool IsPopupOpen {
			get { return (bool)this.GetValue(IsPopupOpenProperty); }
			set { this.SetValue(IsPopupOpenProperty, value); }
		}

		/// <summary>
		/// Gets or sets the menu the button shows.
		/// </summary>
		public ContextMenu PopupMenu {
			get { return (ContextMenu)this.GetValue(PopupMenuProperty); }
			set { this.SetValue(PopupMenuProperty, value); }
		}

		/// <summary>
		/// Opens the popup menu, or clicks as a plain button when there is no menu to show.
		/// </summary>
		protected override void OnClick() {
			this.IsPopupOpen = true;
			if (!this.IsPopupOpen)
				base.OnClick();
		}

		/// <summary>
		/// Raises the <see cref="PopupClosed"/> event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnPopupClosed(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="PopupOpening"/> event.
		/// </summary>
		/// <param name="e">The event data; set <see cref="CancelRoutedEventArgs.Cancel"/> to keep the menu closed.</param>
		protected virtual void OnPopupOpening(CancelRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		private void ClosePopup() {
			ContextMenu menu = this.openMenu;
			if (menu == null)
				return;
			this.openMenu = null;
			menu.Closed -= this.OnMenuClosed;
			menu.IsOpen = false;
			this.OnPopupClosed(new RoutedEventArgs(PopupClosedEvent, this));
		}

		private static void OnIsPopupOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			PopupButton button = (PopupButton)d;
			if ((bool)e.NewValue)
				button.OpenPopup();
			else
				button.ClosePopup();
		}

		private void OnMenuClosed(object sender, RoutedEventArgs e) {
			if (sender == this.openMenu)
				this.IsPopupOpen = false;
		}

		private void OpenPopup() {
			CancelRoutedEventArgs args = new CancelRoutedEventArgs(PopupOpeningEvent, this);
			this.OnPopupOpening(args);
			ContextMenu menu = this.PopupMenu;
			if (args.Cancel || (menu == null)) {
				this.IsPopupOpen = false;
				return;
			}
			this.openMenu = menu;
			menu.Closed += this.OnMenuClosed;
			menu.PlacementTarget = this;
			menu.Placement = PlacementMode.Bottom;
			menu.IsOpen = true;
		}
	}
}
