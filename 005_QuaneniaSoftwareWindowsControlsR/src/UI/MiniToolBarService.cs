/*
 * Shows one floating mini toolbar in a transparent Popup and closes it again in response to input.
 * A single shared instance holds a weak reference to that popup, plus a flag and a baseline
 * distance that control fading. ShowCore places the toolbar above a point on a target element. The
 * context-menu methods either attach the toolbar to a menu or move it into its own popup. The
 * internal key, mouse and activation handlers read the shared state and fade the toolbar, restore
 * it or call OnHide, which clears the state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Windows = System.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Media;
using ContextMenu = QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ContextMenu;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	public class MiniToolBarService {
		
		// Fields
		const double miniToolBarMaxWidth = 44.0;
		/// <summary>
		/// Used as the fade distance until closing is enabled, and as the half-height of the
		/// placement rectangle in ShowCore.
		/// </summary>
		const double miniToolBarMaxHeight = 11.0;
		/// <summary>
		/// Hide distances: visibleAreaBuffer applies once closingEnabled is set, and peekMargin
		/// applies before that.
		/// </summary>
		const double visibleAreaBuffer = 176.0;
		const double peekMargin = 44.0;

		/// <summary>
		/// Points to the hosting Popup, not the toolbar. The toolbar is the Content of a
		/// ContentControl that is the popup's Child, and each accessor unwraps that chain. A null
		/// or dead reference means no toolbar is shown.
		/// </summary>
		WeakReference activeMiniToolBar;
		/// <summary>
		/// Set once the pointer has been inside the toolbar bounds, or for context-menu popups. It
		/// switches OnMouseMove to the wider fade and hide thresholds.
		/// </summary>
		bool closingEnabled;
		/// <summary>
		/// Baseline distance that OnMouseMove subtracts, so the toolbar reacts only to movement
		/// beyond where the pointer was when shown or activated.
		/// </summary>
		double totalHideDistance;
		static MiniToolBarService currentService;

		// Properties
		internal static MiniToolBarService Current {
			get {
				if (currentService == null)
					currentService = new MiniToolBarService();
				return currentService;
			}
		}
		
		// Properties
		public static MiniToolBar ActiveMiniToolBar {
			get {
				var currentService = MiniToolBarService.Current;
				// Returns null when nothing is shown or the popup has been collected.
				if ((currentService.activeMiniToolBar != null) && currentService.activeMiniToolBar.IsAlive)
					return (((ContentControl)((Popup)currentService.activeMiniToolBar.Target).Child).Content as MiniToolBar);
				return null;
			}
		}
		
		/// <summary>
		/// Returns the larger of the horizontal and vertical gaps between the point and the
		/// toolbar's bounds, in toolbar coordinates. For a 100x30 toolbar and point (130, -5), the
		/// gaps are 30 and 5, so it returns 30. A point inside returns 0.
		/// </summary>
		double GetHideDistance(MiniToolBar miniToolBar, Windows::Point clientLocation) {
			Windows::Rect area = new Windows::Rect(new Windows::Point(), miniToolBar.RenderSize);
			double horizontalDistance = 0.0;
			double verticalDistance = 0.0;
			
			// Side effect: being inside enables closing and zeroes the baseline, so later
			// distances count from the toolbar edge.
			if (area.Contains(clientLocation)) {
				this.closingEnabled = true;
				this.totalHideDistance = 0.0;
			}
			else {
				// Horizontal
				if (clientLocation.X < area.Left)
					horizontalDistance = area.Left - clientLocation.X;
				if (clientLocation.X >= area.Right)
					horizontalDistance = clientLocation.X - area.Right;
				
				// Vertical
				if (clientLocation.Y < area.Top)
					verticalDistance = area.Top - clientLocation.Y;
				if (clientLocation.Y >= area.Bottom)
					verticalDistance = clientLocation.Y - area.Bottom;
			}
			
			return Math.Max(horizontalDistance, verticalDistance);
		}

		// Methods
		public static void Hide() {
			Current.OnHide();
		}
		
		void OnHide() {
			// A collected popup is only forgotten; there is nothing left to close.
			if ((this.activeMiniToolBar == null) || !this.activeMiniToolBar.IsAlive) {
				this.activeMiniToolBar = null;
				return;
			}
			
			Popup supportPopup = (Popup)this.activeMiniToolBar.Target;
			supportPopup.IsOpen = false;
			((ContentControl)supportPopup.Child).Content = null;
			
			this.activeMiniToolBar = null;
			this.closingEnabled = false;
			this.totalHideDistance = 0.0;
		}
		
		// Methods
		internal static bool IsEventOccuringInToolBar(DependencyObject originator, bool checkPeeking) {
			while (originator != null) {
				if (VisualTreeHelperExtended.GetCurrentOrAncestor(originator, typeof(MiniToolBar)) != null)
					return true;

				if (!checkPeeking)
					return false;

				// Continue the search from the popup that hosts the visual tree
				DependencyObject root = VisualTreeHelperExtended.GetRoot(originator);
				if ((root == null) || (root.GetType().Name != "PopupRoot"))
					return false;
				originator = ((FrameworkElement)root).Parent as Popup;
			}

			return false;
		}
		
		/// <summary>
		/// Records the pointer's current distance as the new baseline and restores full opacity.
		/// </summary>
		internal void OnActivated() {
			if ((this.activeMiniToolBar != null) && this.activeMiniToolBar.IsAlive) {
				var contentControl = (ContentControl)((Popup)this.activeMiniToolBar.Target).Child;
				MiniToolBar miniToolBar = (MiniToolBar)contentControl.Content;

				this.totalHideDistance = this.GetHideDistance(
					miniToolBar,Mouse.GetPosition(miniToolBar)
					);

				miniToolBar.Opacity = 1.0;
			}
		}
		
		internal void OnKeyDown(KeyEventArgs e) {
			
			if (this.activeMiniToolBar == null) 
				return;

			if (e.Handled)
				return; 

			if (!this.activeMiniToolBar.IsAlive)
				return;

			MiniToolBar mini = (MiniToolBar)((ContentControl)((Popup)this.activeMiniToolBar.Target).Child).Content;

			// Escape is left alone while PopupControlService reports a topmost popup. Otherwise
			// Escape hides the toolbar and is consumed.
			if ((e.Key == Key.Escape) && (PopupControlService.Current.TopmostPopupAnchor == null)) {
				this.OnHide();
				e.Handled = true;
				return;
			}

			if (mini.IsKeyboardFocusWithin)
				return;

			// Any other key hides the toolbar when focus is outside it, and the event stays
			// unhandled.
			this.OnHide();
		}

		internal void OnMouseDown(MouseButtonEventArgs e) {
			// Handles preemptive closing of the popup
			if (this.activeMiniToolBar == null)
				return;
			if (e.Handled)
				return;
			
			if (!this.activeMiniToolBar.IsAlive)
				return;

			// Clicks on the toolbar, or in popups it opened, keep it open.
			if (IsEventOccuringInToolBar(Mouse.DirectlyOver as DependencyObject, true))
				return;

			OnHide();
		}

		internal void OnMouseMove(MouseEventArgs e) {
			if (this.activeMiniToolBar == null)
				return;

			if (e.Handled)
				return;

			if (!this.activeMiniToolBar.IsAlive)
				return;

			var supportPopup = (Popup)this.activeMiniToolBar.Target;
			var contentControl = (ContentControl)supportPopup.Child;
			MiniToolBar miniToolBar = (MiniToolBar)contentControl.Content;

			// Example with closingEnabled false (fade 11, hide 44) and InitialOpacity 0.5: at
			// distance 5.5, opacity is 0.5 + (5.5/11)*0.5 = 0.75. Between 11 and 44 the opacity is
			// 0, and beyond 44 the toolbar hides.
			double currentDistance = Math.Max(0.0, this.GetHideDistance(miniToolBar, e.GetPosition(miniToolBar)) - this.totalHideDistance);

			double fadeDistance = this.closingEnabled ? miniToolBarMaxWidth : miniToolBarMaxHeight;
			double hideDistance = this.closingEnabled ? visibleAreaBuffer : peekMargin;

			// Keyboard focus inside the toolbar keeps it visible at its current opacity.
			if ((currentDistance > 0.0) && !miniToolBar.IsKeyboardFocusWithin) {
				if (currentDistance > hideDistance)
					this.OnHide();
				else if (currentDistance > fadeDistance) 
					miniToolBar.Opacity = 0.0;
				else
					miniToolBar.Opacity = miniToolBar.InitialOpacity + ((fadeDistance - currentDistance) / fadeDistance) * (1.0 - miniToolBar.InitialOpacity);

				return;
			}

			// At or within the baseline, the toolbar returns to full opacity.
			if (miniToolBar.Opacity != 1.0)
				miniToolBar.Opacity = 1.0;
		}
		
		internal void OnMouseWheel(MouseWheelEventArgs e) {
			if ((this.activeMiniToolBar == null) || e.Handled)
				return;

			if (!this.activeMiniToolBar.IsAlive)
				return;

			this.OnHide();
			// Scrolling closes the toolbar and consumes the wheel event.
			e.Handled = true;
		}
		
		// Methods
		public static void Show( MiniToolBar toolBar, UIElement placementTarget, Windows::Point clientLocation) 
			=> Current.ShowCore(toolBar, placementTarget, clientLocation);

		void ShowCore(MiniToolBar toolBar, UIElement placementTarget, Windows::Point clientLocation) {
			// Closes any toolbar already shown, so only one is active.
			Hide();

			if (BrowserInteropHelper.IsBrowserHosted) 
				throw new NotSupportedException("Only IsBrowseHosted supported"); 

			Popup supportPopup = new Popup();
			supportPopup.AllowsTransparency = true;
			
			supportPopup.Placement = PlacementMode.Top;
			supportPopup.PlacementTarget = placementTarget;
			// This is a zero-width rectangle from Y-11 to Y+11. For (50, 100) it spans Y 89 to
			// 111. Top placement puts the popup above it, about 11 units above the point.
			supportPopup.PlacementRectangle = new Windows::Rect(clientLocation.X, clientLocation.Y - miniToolBarMaxHeight, 0.0, miniToolBarMaxHeight + miniToolBarMaxHeight);
			
			var contentControl = new ContentControl();
			contentControl.Content = toolBar;
			supportPopup.Child = contentControl;
			
			this.activeMiniToolBar = new WeakReference(supportPopup);
			this.closingEnabled = false;
			this.totalHideDistance = 0.0;
			
			// Starts at InitialOpacity; OnMouseMove raises it toward 1 as the pointer nears.
			toolBar.Opacity = toolBar.InitialOpacity;
			supportPopup.IsOpen = true;
		}
		
		/// <summary>
		/// Attaches the toolbar to the context menu only when the menu was opened with the mouse.
		/// Keyboard opening removes any attached toolbar and resets the offset. When
		/// browser-hosted, it returns without attaching.
		/// </summary>
		internal static void ShowContextMenuMiniToolBar(ContextMenu menu) {
			Hide();

			MiniToolBar toolBar = menu.MiniToolBar;
			if (toolBar != null) {
				bool openedWithMouse;
				if (!BrowserInteropHelper.IsBrowserHosted) 
					openedWithMouse = InputManager.Current.MostRecentInputDevice is MouseDevice;
				else
					return; 
				if (!openedWithMouse) {
					menu.VerticalOffset = 0.0;
					if (menu.AdditionalContent is MiniToolBar)
						menu.AdditionalContent = null;
					return;
				}

				Windows::Point mousePoint = Mouse.PrimaryDevice.GetPosition(menu);
				// The toolbar goes above the menu when the pointer is in the menu's upper half.
				bool miniPopupAbove = (mousePoint.Y < (menu.ActualHeight / 2));

				// Use the full width of the MiniToolBar
				toolBar.Width = double.NaN; 
				toolBar.Height = double.NaN; 

				// Peek in
				toolBar.Opacity = 1.0;

				// Assign the MiniToolBar to the ContextMenu and launch it
				menu.AdditionalContent = toolBar;
				menu.IsAdditionalContentBelow = !miniPopupAbove;
				// Layout must run before the offset is computed, so RenderSize holds the toolbar's
				// real height. For height 30 placed above, the offset is -40.
				toolBar.UpdateLayout();
				
				// vertically adjust the popup 10 pixels above/below the ContextMenu
				menu.VerticalOffset = (miniPopupAbove ? -1 : 1) * (toolBar.RenderSize.Height + 10);
			}
		}

		/// <summary>
		/// Moves the toolbar from the menu into its own popup at the same screen position. A
		/// non-hit-testable Border painted with a VisualBrush of the toolbar takes its place in the
		/// menu. Closing is enabled at once, so the wider thresholds apply.
		/// </summary>
		internal void PopupContextMenuMiniToolBar(ContextMenu menu) {
			MiniToolBar modeMiniToolBar = menu.MiniToolBar;
			if (modeMiniToolBar == null) 
				return;
			// Position and size are read while the toolbar is still laid out inside the menu.
			Windows::Point screenLocation = modeMiniToolBar.PointToScreen(new Windows::Point(0.0, 0.0));
			Windows::Size miniToolBarSize = modeMiniToolBar.RenderSize;
			
			// Show a picture of the mini-toolbar aligned perfectly with how it will pop-in to the menu
			var picture = new Border();
			picture.IsHitTestVisible = false;
			picture.Width = miniToolBarSize.Width;
			picture.Height = miniToolBarSize.Height;
			picture.Background = new VisualBrush(modeMiniToolBar);
			// Replacing AdditionalContent releases the toolbar from the menu before it is placed
			// in the popup's ContentControl below.
			menu.AdditionalContent = picture;

			// Popup the full interactive toolbar in a custom positioned popup
			var supportPopup = new Popup();
			supportPopup.AllowsTransparency = true;
			supportPopup.Placement = PlacementMode.AbsolutePoint;
			supportPopup.PlacementTarget = menu.PlacementTarget;
			supportPopup.PlacementRectangle = new Windows::Rect(screenLocation, new Windows::Size(0.0, 0.0));
			
			var contentControl = new ContentControl();
			// Set the desired width without changing the rendered size			
			modeMiniToolBar.Width = miniToolBarSize.Width;
			modeMiniToolBar.Height = miniToolBarSize.Height;
			contentControl.Content = modeMiniToolBar;
			supportPopup.Child = contentControl;
			
			this.activeMiniToolBar = new WeakReference(supportPopup);
			this.closingEnabled = true;
			this.totalHideDistance = 0.0;
			
			// Show the full interactive toolbar Popup
			supportPopup.IsOpen = true;

			// The menu closes only after the toolbar popup is open.
			menu.IsOpen = false;
			menu.IsHitTestVisible = true;
		}
	}
}
