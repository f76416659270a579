namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// The base of the Ribbon's buttons: a control clicked by the mouse (on press or release), by
	/// Space or Enter, or by its key tip, which closes the popups it is in unless it stays open on
	/// click, and which can be checked.
	/// </summary>
	public abstract class ButtonBase : ControlBase {

		private static readonly DependencyPropertyKey IsPressedPropertyKey = DependencyProperty.RegisterReadOnly("IsPressed", typeof(bool), typeof(ButtonBase), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="ClickMode"/> dependency property.</summary>
		public static readonly DependencyProperty ClickModeProperty = DependencyProperty.Register("ClickMode", typeof(ClickMode), typeof(ButtonBase), new FrameworkPropertyMetadata(ClickMode.Release));

		/// <summary>Identifies the <see cref="IsChecked"/> dependency property.</summary>
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ButtonBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>Identifies the <see cref="IsPressed"/> dependency property.</summary>
		public static readonly DependencyProperty IsPressedProperty = IsPressedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="StaysOpenOnClick"/> dependency property.</summary>
		public static readonly DependencyProperty StaysOpenOnClickProperty = DependencyProperty.Register("StaysOpenOnClick", typeof(bool), typeof(ButtonBase), new FrameworkPropertyMetadata(false));

		/// <summary>Gets or sets when the click occurs.</summary>
		public ClickMode ClickMode { get { return (ClickMode)this.GetValue(ClickModeProperty); } set { this.SetValue(ClickModeProperty, value); } }

		/// <summary>Gets or sets whether the button is checked.</summary>
		public bool? IsChecked { get { return (bool?)this.GetValue(IsCheckedProperty); } set { this.SetValue(IsCheckedProperty, value); } }

		/// <summary>Gets whether the button is pressed.</summary>
		public bool IsPressed { get { return (bool)this.GetValue(IsPressedProperty); } private set { this.SetValue(IsPressedPropertyKey, value); } }

		/// <summary>Gets or sets whether the popups the button is in stay open when it is clicked.</summary>
		public bool StaysOpenOnClick { get { return (bool)this.GetValue(StaysOpenOnClickProperty); } set { this.SetValue(StaysOpenOnClickProperty, value); } }

		/// <summary>Passes the checked state to a checkable command parameter, then raises Click and executes the command.</summary>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			ICheckableCommandParameter checkableCommandParameter = this.CommandParameter as ICheckableCommandParameter;
			if (checkableCommandParameter != null) checkableCommandParameter.IsChecked = this.IsChecked;
			base.OnClick(e);
		}

		/// <summary>Clicks the button on Space or Enter.</summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (e.Handled || ((e.Key != Key.Space) && (e.Key != Key.Enter))) return;
			e.Handled = true;
			this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
		}

		/// <summary>Releases the pressed state when the mouse capture is lost.</summary>
		protected override void OnLostMouseCapture(MouseEventArgs e) {
			base.OnLostMouseCapture(e);
			this.IsPressed = false;
		}

		/// <summary>Presses the button, and clicks it when <see cref="ClickMode"/> is <see cref="ClickMode.Press"/>.</summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			if (e.Handled) return;
			e.Handled = true;
			this.CaptureMouse();
			this.IsPressed = true;
			if (this.ClickMode == ClickMode.Press) this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Mouse));
		}

		/// <summary>Clicks a pressed button when the mouse button is released over it.</summary>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonUp(e);
			if (!this.IsPressed) return;
			e.Handled = true;
			bool isOver = new Rect(this.RenderSize).Contains(e.GetPosition(this));
			this.IsPressed = false;
			if (this.IsMouseCaptured) this.ReleaseMouseCapture();
			if (isOver && (this.ClickMode != ClickMode.Press)) this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Mouse));
		}

		/// <summary>Raises PreviewClick and closes the popups the button is in, unless it stays open on click.</summary>
		protected override void OnPreviewClick(ExecuteRoutedEventArgs e) {
			base.OnPreviewClick(e);
			if (!this.StaysOpenOnClick) PopupControlService.Current.CloseAllPopups(PopupCloseReason.ControlClick);
		}

		/// <summary>Updates the enabled state, and the checked state from a checkable command parameter that a handler filled.</summary>
		protected override void UpdateCanExecute() {
			base.UpdateCanExecute();
			ICheckableCommandParameter checkableCommandParameter = this.CommandParameter as ICheckableCommandParameter;
			if ((checkableCommandParameter != null) && checkableCommandParameter.Handled) {
				this.IsChecked = checkableCommandParameter.IsChecked;
				checkableCommandParameter.Handled = false;
			}
		}
	}
}
