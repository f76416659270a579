using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

#region PreviewOverlay
/// <summary>
/// Represents a window that is shown during docking or window drag operations.
/// </summary>
internal partial class PreviewOverlay : Decorator, IPreviewWindow {

	// IDs
	public static readonly DependencyProperty CursorShiftProperty = DependencyProperty.Register(Module.GetString(0x6E), typeof(Point), typeof(PreviewOverlay), new FrameworkPropertyMetadata(new Point(), PositionPropertyChanged));
	public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(Module.GetString(0x51), typeof(bool), typeof(PreviewOverlay), new FrameworkPropertyMetadata(true, IsActivePropertyChanged));
	public static readonly DependencyProperty AnchorProperty = DependencyProperty.Register(Module.GetString(0x3A), typeof(Point), typeof(PreviewOverlay), new FrameworkPropertyMetadata(new Point(), PositionPropertyChanged));
	public static readonly DependencyProperty DesiredSizeProperty = DependencyProperty.Register(Module.GetString(0x99), typeof(Size), typeof(PreviewOverlay), new FrameworkPropertyMetadata(Size.Empty, SizePropertyChanged));

	// Fields
	private DockSite dockSite;
	private IInputElement previousInputElement;
	private bool canDragging;

	// Events
	private EventHandler<DockingPreviewEventArgs> _EnterMove;
	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.EnterMove {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this._EnterMove += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this._EnterMove -= value;
		}
	}

	private EventHandler<DockingPreviewEventArgs> _ExitMove;
	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.ExitMove {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this._ExitMove += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this._ExitMove -= value;
		}
	}

	private EventHandler<DockingPreviewEventArgs> _Moving;
	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.Moving {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this._Moving += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this._Moving -= value;
		}
	}

	/// <summary>
	/// Initializes a new instance of the class.
	/// </summary>
	/// <param name="owner">The element whose <see cref="DockSite" /> hosts the window.</param>
	public PreviewOverlay(DependencyObject owner) {
		this.dockSite = DockSite.GetDockSite(owner);
	}

	/// <summary>
	/// Gets the calculated desired size.
	/// </summary>
	/// <value>The calculated desired size.</value>
	Size IPreviewWindow.DesiredSize { 
		get { return this.GetDesiredSize(); }
	}

	/// <summary>
	/// Gets the logical location of the window without regard to the hit test handle.
	/// </summary>
	/// <value>The logical location of the window without regard to the hit test handle.</value>
	Point IPreviewWindow.Location {
		get {
			Point location;
			Size size;

			this.GetLocation(out location, out size);
			return location;
		}
	}

	/// <summary>
	/// Starts handling keyboard related events to cancel the drag move.
	/// </summary>
	private void AddKeyboardHandlers() {
		this.previousInputElement = Keyboard.FocusedElement;
		if (this.previousInputElement != null) this.previousInputElement.PreviewKeyDown += new KeyEventHandler(this.Element_PreviewKeyDown);
	}

	/// <summary>
	/// Removes the window from the <see cref="DockSite" />.
	/// </summary>
	private void RemoveFromDockSite() {
		if (this.dockSite != null) this.dockSite.RemoveOverlayElement(this);
	}

	/// <summary>
	/// Stops handling keyboard related events to cancel the drag move.
	/// </summary>
	private void RemoveKeyboardHandlers() {
		if (this.previousInputElement != null) {
			this.previousInputElement.PreviewKeyDown -= new KeyEventHandler(this.Element_PreviewKeyDown);
			this.previousInputElement = null;
		}
	}

	private void GetLocation(out Point location, out Size size) {
		location = this.GetAnchor();
		location.Offset(-this.GetCursorShift().X, -this.GetCursorShift().Y);
		size = this.GetDesiredSize();
	}

	/// <summary>
	/// Occurs when a key is pressed.
	/// </summary>
	/// <param name="sender">The sender of notification object for the event.</param>
	/// <param name="e">The arguments of the event.</param>
	private void Element_PreviewKeyDown(object sender, KeyEventArgs e) {
		var key = e.Key;
		if (key == Key.Escape) {
			if (e.IsDown) {
				e.Handled = true;
				this.RaiseMoving(true);
			}
		}
		else if ((key == Key.LeftCtrl) || (key == Key.RightCtrl)) {
			var _ea = new DockingPreviewEventArgs(new MouseEventArgs(Mouse.PrimaryDevice, 0), false);
			if (this._Moving != null) this._Moving(this, _ea);
			if (_ea.Cancel) this.InitiateDrop(_ea);
		}
	}

	/// <summary>
	/// Occurs when the value of a dependency property changed.
	/// </summary>
	/// <param name="d">The object that contains the property value that is changing.</param>
	/// <param name="e">Holds the old and new value for the dependency property that is changing.</param>
	private static void IsActivePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		var control = (PreviewOverlay)d;
		control.UpdateVisibility();
	}

	/// <summary>
	/// Occurs when the value of a dependency property changed.
	/// </summary>
	/// <param name="d">The object that contains the property value that is changing.</param>
	/// <param name="e">Holds the old and new value for the dependency property that is changing.</param>
	private static void PositionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		var control = (PreviewOverlay)d;
		control.UpdatePosition();
	}

	/// <summary>
	/// Occurs when the mouse capture is lost while dragging.
	/// </summary>
	/// <param name="sender">The sender of notification object for the event.</param>
	/// <param name="e">The arguments of the event.</param>
	private void Element_LostMouseCapture(object sender, MouseEventArgs e) {
		this.InitiateDrop(new DockingPreviewEventArgs(e, true));
	}

	/// <summary>
	/// Occurs when the mouse moves while dragging.
	/// </summary>
	/// <param name="sender">The sender of notification object for the event.</param>
	/// <param name="e">The arguments of the event.</param>
	private void PreviewOverlay_MouseMove(object sender, MouseEventArgs e) {
		if (!this.canDragging) {
			this.canDragging = true;
			this.GetOwnerSite().RaiseEvent(new RoutedEventArgs(DockSite.WindowDraggingEvent, this));
		}

		this.UpdatePosition(e);

		var ea = new DockingPreviewEventArgs(e, false);
		if (this._Moving != null) this._Moving(this, ea);
		if (ea.Cancel) this.InitiateDrop(ea);
	}

	/// <summary>
	/// Occurs when the mouse is released while dragging.
	/// </summary>
	/// <param name="sender">The sender of notification object for the event.</param>
	/// <param name="e">The arguments of the event.</param>
	private void PreviewOverlay_MouseUp(object sender, MouseButtonEventArgs e) {
		this.InitiateDrop(new DockingPreviewEventArgs(e, false));
	}

	/// <summary>
	/// Occurs when the value of a dependency property changed.
	/// </summary>
	/// <param name="d">The object that contains the property value that is changing.</param>
	/// <param name="e">Holds the old and new value for the dependency property that is changing.</param>
	private static void SizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		var control = (PreviewOverlay)d;
		control.UpdatePosition();
	}

	/// <summary>
	/// Ends the drag operation.
	/// </summary>
	/// <param name="e">The <see cref="DockingPreviewEventArgs" /> instance containing the event data.</param>
	private void InitiateDrop(DockingPreviewEventArgs e) {
		// Remove mouse event handlers
		System.Windows.Input.Mouse.RemoveMouseMoveHandler(this.GetOwnerSite(), new MouseEventHandler(this.PreviewOverlay_MouseMove));
		System.Windows.Input.Mouse.RemoveMouseUpHandler(this.GetOwnerSite(), new MouseButtonEventHandler(this.PreviewOverlay_MouseUp));
		System.Windows.Input.Mouse.RemoveLostMouseCaptureHandler(this.GetOwnerSite(), new MouseEventHandler(this.Element_LostMouseCapture));

		// Remove keyboard handlers
		this.RemoveKeyboardHandlers();

		// Release mouse capture
		if (this.GetOwnerSite().IsMouseCaptured) this.GetOwnerSite().ReleaseMouseCapture();

		if (this._ExitMove != null) this._ExitMove(this, e);

		// Hide preview window
		this.RemoveFromDockSite();

		if (this.canDragging) {
			this.GetOwnerSite().RaiseEvent(new RoutedEventArgs(DockSite.WindowDraggedEvent, this));
		}
	}

	/// <summary>
	/// Updates the position.
	/// </summary>
	private void UpdatePosition() {
		Canvas.SetLeft(this, this.GetAnchor().X - this.GetCursorShift().X);
		Canvas.SetTop(this, this.GetAnchor().Y - this.GetCursorShift().Y);
		if (this.dockSite != null) this.dockSite.InvalidateArrange();
	}

	/// <summary>
	/// Updates the position.
	/// </summary>
	/// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
	private void UpdatePosition(MouseEventArgs e) {
		this.SetAnchor(e.GetPosition(this.GetOwnerSite()));
	}

	/// <summary>
	/// Updates the visibility.
	/// </summary>
	private void UpdateVisibility() {
		this.UpdatePosition();
		this.Visibility = (((IPreviewWindow)this).IsActive ? Visibility.Visible : Visibility.Collapsed);
	}

	/// <summary>
	/// Positions the child elements.
	/// </summary>
	/// <param name="availableSize">The final area within the parent.</param>
	/// <returns>
	/// The actual size used.
	/// </returns>
	protected override Size ArrangeOverride(Size availableSize) {
		return base.ArrangeOverride(availableSize);
	}

	/// <summary>
	/// Gets the handle position within the coordinates of the <see cref="PreviewOverlay" />.
	/// </summary>
	/// <returns>The handle position within the coordinates of the <see cref="PreviewOverlay" />.</returns>
	public Point GetCursorShift() {
		return (Point)this.GetValue(CursorShiftProperty);
	}

	/// <summary>
	/// Sets the handle position within the coordinates of the <see cref="PreviewOverlay" />.
	/// </summary>
	/// <param name="value">The handle position.</param>
	public void SetCursorShift(Point value) {
		this.SetValue(CursorShiftProperty, value);
	}

	/// <summary>
	/// Gets the <see cref="DockSite" /> instance.
	/// </summary>
	/// <returns>The <see cref="DockSite" /> instance.</returns>
	public DockSite GetOwnerSite() {
		return this.dockSite;
	}

	/// <summary>
	/// Gets or sets whether the window is active.
	/// </summary>
	/// <value>The <see cref="bool" /> value.</value>
	bool IPreviewWindow.IsActive {
		get { return (bool)this.GetValue(IsActiveProperty); }
		set { this.SetValue(IsActiveProperty, value); }
	}

	/// <summary>
	/// Gets the position of the cursor within the <see cref="DockSite" />.
	/// </summary>
	/// <returns>The position of the cursor within the <see cref="DockSite" />.</returns>
	public Point GetAnchor() {
		return (Point)this.GetValue(AnchorProperty);
	}

	/// <summary>
	/// Sets the position of the cursor within the <see cref="DockSite" />.
	/// </summary>
	/// <param name="value">The position of the cursor.</param>
	public void SetAnchor(Point value) {
		this.SetValue(AnchorProperty, value);
	}

	/// <summary>
	/// Returns a <see cref="Size" /> instance containing the preferred size of the host UI.
	/// </summary>
	protected override Size MeasureOverride(Size constraint) {
		base.MeasureOverride(constraint);
		return this.GetDesiredSize();
	}

	/// <summary>
	/// Prepares the preview window to show based on a specified control.
	/// </summary>
	/// <param name="ownerObject">The <see cref="FrameworkElement" /> that provides sizing and positioning information.</param>
	/// <param name="ownerContent">The <see cref="FrameworkElement" /> that will be used for the content.</param>
	public void SetupByControl(FrameworkElement ownerObject, FrameworkElement ownerContent) {
		this.Child = ownerContent;
		this.SetAnchor(new Point(0, 0));
		this.SetDesiredSize(DockSite.GetControlSizeForState(ownerObject, DockingWindowState.Undocked));

		if ((ownerContent is ToolWindowRaftingDropTarget) && ((ownerObject is ToolWindow) || (ownerObject is ToolWindowContainer))) {
			// We have to add space for the caption bar and border as well
			this.SetDesiredSize(new Size(this.GetDesiredSize().Width + (SystemParameters.ResizeFrameVerticalBorderWidth * 2), this.GetDesiredSize().Height + (SystemParameters.ResizeFrameHorizontalBorderHeight * 2) + SystemParameters.SmallCaptionHeight));
		}

		// Determine the handle cursor position and clamp in the size we are going to use
		Point handlePosition = System.Windows.Input.Mouse.GetPosition(ownerObject);
		this.SetCursorShift(new Point(Math.Min(handlePosition.X, this.GetDesiredSize().Width), Math.Min(handlePosition.Y, this.GetDesiredSize().Height)));

		var previewControl = ownerContent as PreviewControl;
		if (previewControl != null) {
			if (previewControl.UsePreviewValues) {
				this.SetDesiredSize(previewControl.Size);
				this.SetCursorShift(previewControl.CursorShift);
			}
		}

		if (this.dockSite == null)
			return;

		this.dockSite.AddOverlayElement(this);
	}

	/// <summary>
	/// Prepares the preview window to show based on a specified window.
	/// </summary>
	/// <param name="ownerObject">The <see cref="Window" /> that provides sizing and positioning information.</param>
	/// <param name="ownerContent">The <see cref="FrameworkElement" /> that will be used for the content.</param>
	public void SetupByWindow(Window ownerObject, FrameworkElement ownerContent) {
		throw new NotSupportedException();
	}

	/// <summary>
	/// Gets the preferred size of the host UI.
	/// </summary>
	/// <returns>The <see cref="Size" /> instance, or <see cref="Size.Empty" /> if an updated desired size has not been determined.</returns>
	public Size GetDesiredSize() {
		return (Size)this.GetValue(DesiredSizeProperty);
	}

	/// <summary>
	/// Sets the preferred size of the host UI.
	/// </summary>
	/// <param name="value">The preferred size.</param>
	public void SetDesiredSize(Size value) {
		this.SetValue(DesiredSizeProperty, value);
	}

	/// <summary>
	/// Initiates getting ready to display the window.
	/// </summary>
	public bool StartPreview() {
		if (this.GetOwnerSite() == null) {
			return false;
		}

		// Capture the mouse
		if (!this.GetOwnerSite().CaptureMouse()) 
			return false;

		// Add mouse event handlers
		System.Windows.Input.Mouse.AddMouseMoveHandler(this.GetOwnerSite(), new MouseEventHandler(this.PreviewOverlay_MouseMove));
		System.Windows.Input.Mouse.AddMouseUpHandler(this.GetOwnerSite(), new MouseButtonEventHandler(this.PreviewOverlay_MouseUp));
		System.Windows.Input.Mouse.AddLostMouseCaptureHandler(this.GetOwnerSite(), new MouseEventHandler(this.Element_LostMouseCapture));

		// Also add keyboard handlers to listen for the Escape key
		this.AddKeyboardHandlers();

		// Determine initial position
		var _ea = new DockingPreviewEventArgs(false);
		this.UpdatePosition(_ea.MouseEventArgs);

		if (this._EnterMove != null) this._EnterMove(this, _ea);

		if (_ea.Cancel)
			this.InitiateDrop(_ea);
		else
			this.UpdateVisibility();

		this.canDragging = false;
		return !_ea.Cancel;
	}

	/// <summary>
	/// Ends the drag operation with the specified cancel state.
	/// </summary>
	/// <param name="cancel">Whether the drag operation is cancelled.</param>
	public void RaiseMoving(bool cancel) {
		this.InitiateDrop(new DockingPreviewEventArgs(cancel));
	}
}
#endregion
