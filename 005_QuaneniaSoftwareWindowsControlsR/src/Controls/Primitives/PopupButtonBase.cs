namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Threading;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
	using Popup = System.Windows.Controls.Primitives.Popup;
	using Thumb = System.Windows.Controls.Primitives.Thumb;

	/// <summary>
	/// The base of the buttons that show a popup (<c>PART_Popup</c>) holding their
	/// <see cref="PopupContent"/>; the <see cref="PopupControlService"/> opens and closes it.
	/// </summary>
	[TemplatePart(Name = "PART_Popup", Type = typeof(Popup))]
	public abstract class PopupButtonBase : ButtonBase, IPopupButton, IPopupControl, IPopupHost {

		/// <summary>Identifies the <see cref="AutoDisableWhenPopupContentIsDisabled"/> dependency property.</summary>
		public static readonly DependencyProperty AutoDisableWhenPopupContentIsDisabledProperty = DependencyProperty.Register("AutoDisableWhenPopupContentIsDisabled", typeof(bool), typeof(PopupButtonBase), new FrameworkPropertyMetadata(false));
		/// <summary>Identifies the <see cref="IsPopupOpen"/> dependency property.</summary>
		public static readonly DependencyProperty IsPopupOpenProperty = PopupControlService.IsPopupOpenProperty.AddOwner(typeof(PopupButtonBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>Identifies the <see cref="PopupContent"/> dependency property.</summary>
		public static readonly DependencyProperty PopupContentProperty = DependencyProperty.Register("PopupContent", typeof(object), typeof(PopupButtonBase), new FrameworkPropertyMetadata(null, OnPopupContentChanged));
		/// <summary>Identifies the PopupClosed routed event.</summary>
		public static readonly RoutedEvent PopupClosedEvent = PopupControlService.PopupClosedEvent.AddOwner(typeof(PopupButtonBase));
		/// <summary>Identifies the PopupOpened routed event.</summary>
		public static readonly RoutedEvent PopupOpenedEvent = PopupControlService.PopupOpenedEvent.AddOwner(typeof(PopupButtonBase));
		/// <summary>Identifies the PopupOpening routed event.</summary>
		public static readonly RoutedEvent PopupOpeningEvent = PopupControlService.PopupOpeningEvent.AddOwner(typeof(PopupButtonBase));

		private bool isHandlingMouseLeftButtonDown;
		private bool isHandlingMouseUp;
		private bool isMouseActivated;
		private bool isPopupClosing;
		private bool useExtendedPopupMode;
		private PopupCloseReason popupCloseReason;

		/// <summary>Occurs after the popup closed.</summary>
		public event RoutedEventHandler PopupClosed { add { this.AddHandler(PopupClosedEvent, value); } remove { this.RemoveHandler(PopupClosedEvent, value); } }

		/// <summary>Occurs after the popup opened.</summary>
		public event RoutedEventHandler PopupOpened { add { this.AddHandler(PopupOpenedEvent, value); } remove { this.RemoveHandler(PopupOpenedEvent, value); } }

		/// <summary>Occurs before the popup opens; a handler may cancel it.</summary>
		public event EventHandler<CancelRoutedEventArgs> PopupOpening { add { this.AddHandler(PopupOpeningEvent, value); } remove { this.RemoveHandler(PopupOpeningEvent, value); } }

		/// <summary>Gets or sets whether the button is disabled while its popup content has no enabled element.</summary>
		public bool AutoDisableWhenPopupContentIsDisabled { get { return (bool)this.GetValue(AutoDisableWhenPopupContentIsDisabledProperty); } set { this.SetValue(AutoDisableWhenPopupContentIsDisabledProperty, value); } }

		/// <summary>Gets or sets whether the popup is open.</summary>
		public bool IsPopupOpen { get { return (bool)this.GetValue(IsPopupOpenProperty); } set { this.SetValue(IsPopupOpenProperty, value); } }

		/// <summary>Gets or sets the content of the popup.</summary>
		public object PopupContent { get { return this.GetValue(PopupContentProperty); } set { this.SetValue(PopupContentProperty, value); } }

		private Popup Popup {
			get { return this.GetTemplateChild("PART_Popup") as Popup; }
		}

		private static void OnPopupContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			PopupButtonBase button = (PopupButtonBase)d;
			if (e.OldValue != null) ((ILogicalParent)button).RemoveLogicalChild(e.OldValue);
			if ((e.NewValue != null) && !((e.NewValue is DependencyObject) && (LogicalTreeHelper.GetParent((DependencyObject)e.NewValue) != null))) ((ILogicalParent)button).AddLogicalChild(e.NewValue);
		}

		/// <summary>Opens the popup on Down or F4, and moves the focus into it.</summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			if ((!e.Handled) && (!this.IsPopupOpen) && ((e.Key == Key.Down) || (e.Key == Key.F4))) {
				e.Handled = true;
				this.isMouseActivated = false;
				this.IsPopupOpen = true;
				return;
			}
			base.OnKeyDown(e);
		}

		/// <summary>Raises the PopupClosed event; returns the focus to the button when it was in the popup.</summary>
		protected virtual void OnPopupClosed() {
			if (this.IsKeyboardFocusWithin) this.Focus();
			this.isMouseActivated = false;
			this.RaiseEvent(new RoutedEventArgs(PopupClosedEvent, this));
		}

		/// <summary>Raises the PopupOpened event; a popup opened by the keyboard takes the focus.</summary>
		protected virtual void OnPopupOpened() {
			this.RaiseEvent(new RoutedEventArgs(PopupOpenedEvent, this));
			if (this.isMouseActivated) return;
			this.Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(delegate {
				Popup popup = this.Popup;
				if ((popup != null) && (popup.Child != null)) popup.Child.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			}));
		}

		/// <summary>Raises the PopupOpening event; returns false when a handler cancelled it.</summary>
		protected virtual bool OnPopupOpening() {
			CancelRoutedEventArgs e = new CancelRoutedEventArgs(PopupOpeningEvent, this);
			this.RaiseEvent(e);
			return !e.Cancel;
		}

		bool IPopupButton.IsMouseActivated { get { return this.isMouseActivated; } set { this.isMouseActivated = value; } }
		bool IPopupButton.IsPopupClosing { get { return this.isPopupClosing; } set { this.isPopupClosing = value; } }
		Popup IPopupButton.PopupControl { get { return this.Popup; } }
		Thumb IPopupButton.ResizeThumb { get { return this.GetTemplateChild("PART_ResizeGrip") as Thumb; } }
		void IPopupButton.ClosePopup() { this.IsPopupOpen = false; }
		bool IPopupButton.HasEnabledPopupContent() { return PopupControlService.HasAnEnabledElement(this); }
		void IPopupButton.OpenPopup() { this.IsPopupOpen = true; }

		bool IPopupControl.IsHandlingMouseLeftButtonDown { get { return this.isHandlingMouseLeftButtonDown; } set { this.isHandlingMouseLeftButtonDown = value; } }
		bool IPopupControl.IsHandlingMouseUp { get { return this.isHandlingMouseUp; } set { this.isHandlingMouseUp = value; } }
		Popup IPopupControl.Popup { get { return this.Popup; } }
		Thumb IPopupControl.ResizeGrip { get { return this.GetTemplateChild("PART_ResizeGrip") as Thumb; } }
		bool IPopupControl.UseExtendedPopupMode { get { return this.useExtendedPopupMode; } set { this.useExtendedPopupMode = value; } }
		void IPopupControl.OnPopupClosed() { this.OnPopupClosed(); }
		void IPopupControl.OnPopupOpened() { this.OnPopupOpened(); }
		bool IPopupControl.OnPopupOpening() { return this.OnPopupOpening(); }

		/// <summary>Gets or sets why the popup closed.</summary>
		PopupCloseReason IPopupButton.PopupCloseReason { get { return this.popupCloseReason; } set { this.popupCloseReason = value; } }
		PopupCloseReason IPopupControl.PopupCloseReason { get { return this.popupCloseReason; } set { this.popupCloseReason = value; } }

		Popup IPopupHost.GetPopup() { return this.Popup; }
		bool IPopupHost.IsPopupOpen() { return this.IsPopupOpen; }
	}
}
