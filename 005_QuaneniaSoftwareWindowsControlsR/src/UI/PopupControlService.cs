namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

	/// <summary>
	/// Opens and closes the popups of the Ribbon controls (<see cref="IPopupControl"/>): it raises
	/// their popup events, keeps the open popups in the order they opened, closes the popups that a
	/// newly opened one does not nest in, and tells each control why its popup closed.
	/// </summary>
	public class PopupControlService {

		/// <summary>Identifies the PopupClosed routed event.</summary>
		public static readonly RoutedEvent PopupClosedEvent = EventManager.RegisterRoutedEvent("PopupClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PopupControlService));

		/// <summary>Identifies the PopupOpened routed event.</summary>
		public static readonly RoutedEvent PopupOpenedEvent = EventManager.RegisterRoutedEvent("PopupOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PopupControlService));

		/// <summary>Identifies the PopupOpening routed event.</summary>
		public static readonly RoutedEvent PopupOpeningEvent = EventManager.RegisterRoutedEvent("PopupOpening", RoutingStrategy.Bubble, typeof(EventHandler<CancelRoutedEventArgs>), typeof(PopupControlService));

		/// <summary>Identifies the IsPopupOpen attached property.</summary>
		public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.RegisterAttached("IsPopupOpen", typeof(bool), typeof(PopupControlService), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsPopupOpenChanged));

		private static PopupControlService current;
		private static bool isInitialized;
		private readonly List<IPopupControl> openPopups = new List<IPopupControl>();

		internal static PopupControlService Current {
			get { return current ?? (current = new PopupControlService()); }
		}

		/// <summary>Gets the control whose popup opened last and is still open.</summary>
		internal UIElement TopmostPopupAnchor {
			get { return (this.openPopups.Count > 0) ? this.openPopups[this.openPopups.Count - 1] as UIElement : null; }
		}

		/// <summary>Closes every open popup, the last opened first.</summary>
		internal void CloseAllPopups(PopupCloseReason reason) {
			foreach (IPopupControl control in this.openPopups.ToArray()) {
				if (!control.IsPopupOpen) continue;
				control.PopupCloseReason = reason;
				control.IsPopupOpen = false;
			}
		}

		/// <summary>Gets whether the popup of an element is open.</summary>
		public static bool GetIsPopupOpen(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsPopupOpenProperty);
		}

		/// <summary>Opens or closes the popup of an element.</summary>
		public static void SetIsPopupOpen(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(IsPopupOpenProperty, value);
		}

		/// <summary>Returns the control whose popup holds <paramref name="element"/>, or null.</summary>
		public static DependencyObject GetPopupControlOwner(DependencyObject element) {
			bool isInPopup = false;
			for (DependencyObject current = element; current != null; current = GetParent(current)) {
				if (isInPopup && (current is IPopupControl)) return current;
				if (current is Popup) isInPopup = true;
			}
			return null;
		}

		private static DependencyObject GetParent(DependencyObject element) {
			DependencyObject logicalParent = LogicalTreeHelper.GetParent(element);
			if (logicalParent is Popup) return logicalParent;
			DependencyObject visualParent = (element is Visual) ? VisualTreeHelper.GetParent(element) : null;
			return visualParent ?? logicalParent;
		}

		/// <summary>Returns whether the logical tree of <paramref name="element"/> holds an enabled element that can be used.</summary>
		internal static bool HasAnEnabledElement(DependencyObject element) {
			foreach (object child in LogicalTreeHelper.GetChildren(element)) {
				UIElement uiElement = child as UIElement;
				if ((uiElement != null) && uiElement.IsEnabled && (uiElement.Focusable || (uiElement is ICommandSource))) return true;
				DependencyObject dependencyObject = child as DependencyObject;
				if ((dependencyObject != null) && HasAnEnabledElement(dependencyObject)) return true;
			}
			return false;
		}

		/// <summary>Registers the class handlers that close an open popup when Escape is pressed, and keep open a popup that a mouse press opened.</summary>
		internal static void Initialize() {
			if (isInitialized) return;
			isInitialized = true;
			EventManager.RegisterClassHandler(typeof(FrameworkElement), Keyboard.KeyDownEvent, new KeyEventHandler(OnKeyDown));
			EventManager.RegisterClassHandler(typeof(FrameworkElement), Mouse.PreviewMouseUpEvent, new MouseButtonEventHandler(OnPreviewMouseUp));
		}

		private static bool IsInPopupOf(IPopupControl control, DependencyObject element) {
			for (DependencyObject owner = GetPopupControlOwner(element); owner != null; owner = GetPopupControlOwner(owner)) {
				if (owner == control) return true;
			}
			return false;
		}

		private static void OnIsPopupOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			IPopupControl control = d as IPopupControl;
			if (control == null) return;
			if ((bool)e.NewValue) Current.OnPopupOpen(control, d);
			else Current.OnPopupClose(control);
		}

		private static void OnKeyDown(object sender, KeyEventArgs e) {
			IPopupControl control = sender as IPopupControl;
			if ((e.Handled) || (e.Key != Key.Escape) || (control == null) || (!control.IsPopupOpen)) return;
			e.Handled = true;
			control.PopupCloseReason = PopupCloseReason.EscapeKeyPressed;
			control.IsPopupOpen = false;
			((UIElement)sender).Focus();
		}

		private static void OnPreviewMouseUp(object sender, MouseButtonEventArgs e) {
			IPopupControl control = sender as IPopupControl;
			if ((control == null) || (!control.IsHandlingMouseUp)) return;
			control.IsHandlingMouseUp = false;
			// The release of the press that opened the popup falls outside it and would close it again
			Popup popup = control.Popup;
			if (control.IsPopupOpen && (popup != null) && (popup.Child != null) && (!popup.Child.IsMouseOver)) e.Handled = true;
		}

		private void OnPopupOpen(IPopupControl control, DependencyObject d) {
			if (!control.OnPopupOpening()) {
				d.SetCurrentValue(IsPopupOpenProperty, false);
				return;
			}
			foreach (IPopupControl other in this.openPopups.ToArray()) {
				if ((other == control) || IsInPopupOf(other, d)) continue;
				other.PopupCloseReason = PopupCloseReason.OtherPopupOpened;
				other.IsPopupOpen = false;
			}
			control.PopupCloseReason = PopupCloseReason.Unknown;
			control.IsHandlingMouseUp = (Mouse.LeftButton == MouseButtonState.Pressed);
			this.openPopups.Add(control);
			control.OnPopupOpened();
		}

		private void OnPopupClose(IPopupControl control) {
			if (!this.openPopups.Remove(control)) return;
			foreach (IPopupControl child in this.openPopups.ToArray()) {
				if (!IsInPopupOf(control, (DependencyObject)child)) continue;
				child.PopupCloseReason = control.PopupCloseReason;
				child.IsPopupOpen = false;
			}
			if (control.PopupCloseReason == PopupCloseReason.Unknown) {
				// A popup that closed itself before its control did was closed by a click outside it
				Popup popup = control.Popup;
				control.PopupCloseReason = ((popup != null) && !popup.IsOpen) ? PopupCloseReason.ClickThrough : PopupCloseReason.IsPopupOpenChanged;
			}
			control.OnPopupClosed();
			control.PopupCloseReason = PopupCloseReason.Unknown;
		}
	}
}
