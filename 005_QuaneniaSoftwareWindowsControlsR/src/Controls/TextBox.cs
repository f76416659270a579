using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using System.Windows.Input;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a text box for editing groups of contiguous text.
	/// </summary>
	public class TextBox : TextBoxBase {

		private object valueCommandParameter = null;
		private string originalText = null;

		/// <summary>
		/// Initializes static members of the <see cref="Controls.TextBox"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TextBox() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Controls.TextBox), new FrameworkPropertyMetadata(typeof(Controls.TextBox)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(Controls.TextBox), new FrameworkPropertyMetadata(true));
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="Controls.TextBox"/> class.
		/// </summary>
		public TextBox() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextBox"/> class, with the <see cref="ICommand"/>
		/// object specified.
		/// </summary>
		/// <param name="command">An <see cref="ICommand"/> object that indicates the command to assign to the tool.</param>
		public TextBox(ICommand command)
			: this() {
			Command = command;
		}
		/// <summary>
		/// Coerces the <see cref="ICommand"/> parameter into a value command parameter.
		/// </summary>
		/// <param name="obj">The dependency object requesting the coersion.</param>
		/// <param name="value">The proposed value to coerce.</param>
		/// <returns>
		/// The new value to use.
		/// </returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value) {
			if (value == null) {
				if (Command != null) {
					if (valueCommandParameter == null)
						valueCommandParameter = new StringValueCommandParameter();
					return valueCommandParameter;
				}
			}
			return value;
		}
		/// <summary>
		/// Called when the control is clicked.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			IValueCommandParameter commandParameter = CommandParameter as IValueCommandParameter;
			if (commandParameter != null) {
				commandParameter.Value = this.Text;
				commandParameter.UpdatedValue = commandParameter.Value;
			}

			base.OnClick(e);

			if (this.IsKeyboardFocusWithin)
				Ribbon.SetFocusedElement(this);
		}
		/// <inheritdoc/>
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnGotKeyboardFocus(e);

			this.originalText = this.Text;
		}
		/// <summary>
		/// Called before the <see cref="E:System.Windows.UIElement.KeyDown"/> event occurs.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);

			if (!e.Handled) {
				switch (e.Key) {
					case Key.Return:
						this.originalText = this.Text;
						RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
						break;
					case Key.Escape:
						if (this.originalText != this.Text) {
							this.Text = this.originalText;
							this.SelectAll();
							e.Handled = true;
						}
						break;
				}
			}
		}
		/// <inheritdoc/>
		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnLostKeyboardFocus(e);

			if (this.originalText != this.Text) {
				this.originalText = this.Text;
				RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.LostKeyboardFocus));
			}
		}
		/// <summary>
		/// Updates the can execute state of the control.
		/// </summary>
		protected override void UpdateCanExecute() {
			if (this.Command != null)
				this.IsEnabled = RibbonCommand.InternalCanExecute(this);

			IValueCommandParameter commandParameter = CommandParameter as IValueCommandParameter;
			if ((commandParameter != null) && (commandParameter.Handled)) {
				this.Text = Convert.ToString(commandParameter.UpdatedValue, CultureInfo.CurrentCulture);
				commandParameter.Handled = false;
			}
		}
	}
}
