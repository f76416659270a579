using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {		// Namespace

	/// <summary>
	/// Implements a radio button that can be checked, unchecked, or in an indeterminate state.  Like a button, this radio button responds to mouse actions and the access keys of a Ribbon.
	/// </summary>
	public class RadioButton : ButtonBase {

		private CheckableCommandParameter checkableCommandParameter;    // The checkable command parameter used when executed using the Ribbon control

		/// <summary>
		/// Identifies the IsThreeState dependency property.
		/// </summary>
		public static readonly DependencyProperty IsThreeStateProperty = DependencyProperty.Register(
			"IsThreeState",
			typeof(bool),
			typeof(RadioButton),
			new FrameworkPropertyMetadata(false)
		);

		/// <summary>
		/// Initializes the <see cref="RadioButton"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static RadioButton() {
			// Override default style metadata
			RadioButton.DefaultStyleKeyProperty.OverrideMetadata(typeof(RadioButton), new FrameworkPropertyMetadata(typeof(RadioButton)));
			
			// Override default clone-ability
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(RadioButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RadioButton"/> class.
		/// </summary>
		public RadioButton() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RadioButton"/> class.
		/// </summary>
		/// <param name="command">The <see cref="ICommand"/> to support.</param>
		/// <precondition><paramref name="command"/> is not a null reference.</precondition>
		public RadioButton(ICommand command) : this() {
			this.Command = command;
		}

		/* PRIVATE
		 * ==========================================================
		 */

		/// <summary>
		/// Applies the context's logical style to this control.
		/// </summary>
		private void ApplyContextLogicalStyle() {
			// The logical style is only applied at design time
			if (!DesignerProperties.GetIsInDesignMode(this))
				return;

			if (this.Context == ControlContext.MenuItem) {
				Ribbon.SetPropertyValue(this, RadioButton.StyleProperty, (Style)this.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonResourceKeys.RadioButtonStyleKeyMenuItem)));
			}
			else {
				BindingOperations.ClearBinding(this, RadioButton.StyleProperty);
			}
		}

		/* PROTECTED
		 * ==========================================================
		 */
		
		/// <summary>
		/// Occurs when the CommandParameter property value has changed.
		/// </summary>
		/// <param name="obj">The target object to which the property's value is written.</param>
		/// <param name="value">The coerced value of the property.</param>
		/// <returns>The updated property value.</returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value) {
			if ((value == null) && (this.Command != null)) {
				if (this.checkableCommandParameter == null)
					this.checkableCommandParameter = new CheckableCommandParameter();
				return this.checkableCommandParameter;
			}
			return value;
		}

		/// <summary>
		/// Called when the control's context has changed.
		/// </summary>
		/// <param name="oldContext">The old context value.</param>
		/// <param name="newContext">The new context value.</param>
		protected override void OnContextChanged(ControlContext oldContext, ControlContext newContext) {
			// Call base implementation
			base.OnContextChanged(oldContext, newContext);

			// Apply the context's logical style
			this.ApplyContextLogicalStyle();
		}

		/// <summary>
		/// Occurs when the control gets a KeyTip accessed.
		/// </summary>
		/// <param name="keyTipAccessText">The access text of the KeyTip.</param>
		/// <returns>
		/// <c>true</c> if the KeyTip accessed event was handled by the derived class; otherwise, <c>false</c>.
		/// </returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			// Raise a click event with the KeyTip reason
			this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.KeyTip));
			return true;
		}

		/// <summary>
		/// Checks the radio button and unchecks the other radio buttons of its parent.
		/// </summary>
		protected internal virtual void OnToggle() {
			this.IsChecked = true;
			DependencyObject parent = LogicalTreeHelper.GetParent(this);
			if (parent == null) return;
			foreach (object sibling in LogicalTreeHelper.GetChildren(parent)) {
				RadioButton radioButton = sibling as RadioButton;
				if ((radioButton != null) && (radioButton != this)) radioButton.IsChecked = false;
			}
		}

		/// <summary>
		/// Called when the control's variant size has changed.
		/// </summary>
		/// <param name="oldVariantSize">The old variant size.</param>
		/// <param name="newVariantSize">The new variant size.</param>
		protected override void OnVariantSizeChanged(VariantSize oldVariantSize, VariantSize newVariantSize) {
			// Call base implementation
			base.OnVariantSizeChanged(oldVariantSize, newVariantSize);
			
			// Apply the context's logical style
			this.ApplyContextLogicalStyle();
		}

		/// <summary>
		/// Called before the <see cref="ButtonBase.Click"/> event occurs.
		/// </summary>
		/// <param name="e">Information about the event.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			OnToggle();
			base.OnClick(e);
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether the radio button is a three-state radio button.
		/// </summary>
		/// <value>
		/// <c>true</c> if the radio button is a three-state radio button; otherwise, <c>false</c>.
		/// The default is <c>false</c>.
		/// </value>
		/// <preliminary/>
		public bool IsThreeState {
			get { return (bool)this.GetValue(RadioButton.IsThreeStateProperty); }
			set { this.SetValue(RadioButton.IsThreeStateProperty, value); }
		}

	}

}
