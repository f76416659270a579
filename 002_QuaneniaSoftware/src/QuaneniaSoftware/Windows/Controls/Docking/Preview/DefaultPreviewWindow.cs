using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {

	/// <summary>
	/// Represents the window that follows the mouse while a docking window is dragged, when floating windows are top-level
	/// windows. Its <see cref="IPreviewWindow.Location"/> is in screen coordinates.
	/// </summary>
	internal class DefaultPreviewWindow : Window, IPreviewWindow {

		/// <summary>
		/// Identifies the <c>CursorShift</c> dependency property: where the mouse is within the window.
		/// </summary>
		public static readonly DependencyProperty CursorShiftProperty = DependencyProperty.Register("CursorShift", typeof(Point), typeof(DefaultPreviewWindow), new FrameworkPropertyMetadata(new Point()));

		/// <summary>
		/// Identifies the <c>Size</c> dependency property: the size of the window.
		/// </summary>
		public static readonly DependencyProperty SizeProperty = DependencyProperty.Register("Size", typeof(Size), typeof(DefaultPreviewWindow), new FrameworkPropertyMetadata(new Size(), OnSizeChanged));

		private readonly DockSite dockSite;
		private UIElement captureElement;
		private IInputElement previousInputElement;
		private bool isActive = true;
		private bool isDragging;
		private Point location;

		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultPreviewWindow"/> class.
		/// </summary>
		/// <param name="owner">The element whose <see cref="DockSite"/> the drag belongs to.</param>
		public DefaultPreviewWindow(DependencyObject owner) {
			this.dockSite = DockSite.GetDockSite(owner);
			this.WindowStyle = WindowStyle.None;
			this.AllowsTransparency = true;
			this.Background = Brushes.Transparent;
			this.ShowInTaskbar = false;
			this.ShowActivated = false;
			this.Topmost = true;
			this.IsHitTestVisible = false;
			this.ResizeMode = ResizeMode.NoResize;
		}

		/// <summary>
		/// Occurs when the drag starts.
		/// </summary>
		public event EventHandler<DockingPreviewEventArgs> EnterMove;

		/// <summary>
		/// Occurs when the drag ends.
		/// </summary>
		public event EventHandler<DockingPreviewEventArgs> ExitMove;

		/// <summary>
		/// Occurs when the mouse moves during the drag.
		/// </summary>
		public event EventHandler<DockingPreviewEventArgs> Moving;

		Size IPreviewWindow.DesiredSize {
			get { return (Size)this.GetValue(SizeProperty); }
		}

		/// <summary>
		/// Gets or sets whether the window is shown.
		/// </summary>
		bool IPreviewWindow.IsActive {
			get { return this.isActive; }
			set {
				this.isActive = value;
				this.UpdateVisibility();
			}
		}

		/// <summary>
		/// Gets the location of the window in screen coordinates.
		/// </summary>
		public Point Location {
			get { return this.location; }
		}

		/// <summary>
		/// Prepares the window to show the drag of the specified control.
		/// </summary>
		/// <param name="control">The control that provides the size and the mouse position.</param>
		/// <param name="rootVisual">The content of the window.</param>
		public void SetupByControl(FrameworkElement control, FrameworkElement rootVisual) {
			Size size = DockSite.GetControlSizeForState(control, DockingWindowState.Undocked);
			if ((rootVisual is ToolWindowRaftingDropTarget) && ((control is ToolWindow) || (control is ToolWindowContainer)))
				size = new Size(size.Width + (SystemParameters.ResizeFrameVerticalBorderWidth * 2), size.Height + (SystemParameters.ResizeFrameHorizontalBorderHeight * 2) + SystemParameters.SmallCaptionHeight);
			Point handle = Mouse.GetPosition(control);
			this.Setup(control, rootVisual, size, new Point(Math.Min(handle.X, size.Width), Math.Min(handle.Y, size.Height)));
		}

		/// <summary>
		/// Prepares the window to show the drag of the specified window.
		/// </summary>
		/// <param name="window">The window that provides the size and the mouse position.</param>
		/// <param name="rootVisual">The content of the window.</param>
		public void SetupByWindow(Window window, FrameworkElement rootVisual) {
			Point mouse = GetScreenPosition(window, Mouse.GetPosition(window));
			this.Setup(window, rootVisual, new Size(window.ActualWidth, window.ActualHeight), new Point(mouse.X - window.Left, mouse.Y - window.Top));
		}

		/// <summary>
		/// Starts the drag.
		/// </summary>
		/// <returns><c>true</c> if the drag started; otherwise, <c>false</c>.</returns>
		public bool StartPreview() {
			if ((this.captureElement == null) || !this.captureElement.CaptureMouse())
				return false;

			Mouse.AddMouseMoveHandler(this.captureElement, this.OnCaptureMouseMove);
			Mouse.AddMouseUpHandler(this.captureElement, this.OnCaptureMouseUp);
			Mouse.AddLostMouseCaptureHandler(this.captureElement, this.OnCaptureLost);
			this.previousInputElement = Keyboard.FocusedElement;
			if (this.previousInputElement != null)
				this.previousInputElement.PreviewKeyDown += this.OnPreviewKeyDown;

			DockingPreviewEventArgs e = new DockingPreviewEventArgs(false);
			this.UpdateLocation(e.MouseEventArgs);
			if (this.EnterMove != null)
				this.EnterMove(this, e);
			if (e.Cancel)
				this.EndDrag(e);
			else
				this.UpdateVisibility();
			this.isDragging = false;
			return !e.Cancel;
		}

		private void Setup(UIElement captureElement, FrameworkElement rootVisual, Size size, Point cursorShift) {
			this.captureElement = captureElement;
			this.Content = rootVisual;
			this.SetValue(SizeProperty, size);
			this.SetValue(CursorShiftProperty, cursorShift);

			PreviewControl previewControl = rootVisual as PreviewControl;
			if ((previewControl != null) && previewControl.UsePreviewValues) {
				this.SetValue(SizeProperty, previewControl.Size);
				this.SetValue(CursorShiftProperty, previewControl.CursorShift);
			}
		}

		private void EndDrag(DockingPreviewEventArgs e) {
			Mouse.RemoveMouseMoveHandler(this.captureElement, this.OnCaptureMouseMove);
			Mouse.RemoveMouseUpHandler(this.captureElement, this.OnCaptureMouseUp);
			Mouse.RemoveLostMouseCaptureHandler(this.captureElement, this.OnCaptureLost);
			if (this.previousInputElement != null) {
				this.previousInputElement.PreviewKeyDown -= this.OnPreviewKeyDown;
				this.previousInputElement = null;
			}
			if (this.captureElement.IsMouseCaptured)
				this.captureElement.ReleaseMouseCapture();

			if (this.ExitMove != null)
				this.ExitMove(this, e);
			this.Close();

			if (this.isDragging && (this.dockSite != null))
				this.dockSite.RaiseEvent(new RoutedEventArgs(DockSite.WindowDraggedEvent, this));
		}

		private void OnCaptureLost(object sender, MouseEventArgs e) {
			this.EndDrag(new DockingPreviewEventArgs(e, true));
		}

		private void OnCaptureMouseMove(object sender, MouseEventArgs e) {
			if (!this.isDragging) {
				this.isDragging = true;
				if (this.dockSite != null)
					this.dockSite.RaiseEvent(new RoutedEventArgs(DockSite.WindowDraggingEvent, this));
			}
			this.UpdateLocation(e);

			DockingPreviewEventArgs args = new DockingPreviewEventArgs(e, false);
			if (this.Moving != null)
				this.Moving(this, args);
			if (args.Cancel)
				this.EndDrag(args);
		}

		private void OnCaptureMouseUp(object sender, MouseButtonEventArgs e) {
			this.EndDrag(new DockingPreviewEventArgs(e, false));
		}

		private void OnPreviewKeyDown(object sender, KeyEventArgs e) {
			// Escape cancels the drag
			if ((e.Key == Key.Escape) && e.IsDown) {
				e.Handled = true;
				this.EndDrag(new DockingPreviewEventArgs(true));
			}
		}

		private static void OnSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DefaultPreviewWindow window = (DefaultPreviewWindow)d;
			Size size = (Size)e.NewValue;
			window.Width = size.Width;
			window.Height = size.Height;
		}

		private void UpdateLocation(MouseEventArgs e) {
			Point mouse = GetScreenPosition(this.captureElement, e.GetPosition(this.captureElement));
			Point cursorShift = (Point)this.GetValue(CursorShiftProperty);
			this.location = new Point(mouse.X - cursorShift.X, mouse.Y - cursorShift.Y);
			this.Left = this.location.X;
			this.Top = this.location.Y;
		}

		private void UpdateVisibility() {
			if (this.isActive && (this.captureElement != null) && this.captureElement.IsMouseCaptured)
				this.Show();
			else
				this.Hide();
		}

		/// <summary>
		/// Returns the screen position, in device-independent units, of a point relative to an element.
		/// </summary>
		private static Point GetScreenPosition(Visual relativeTo, Point point) {
			Point screen = relativeTo.PointToScreen(point);
			HwndSource source = PresentationSource.FromVisual(relativeTo) as HwndSource;
			return (source != null ? DockingLayoutHelper.DeviceToLogicalPoint(source, screen) : screen);
		}
	}
}
