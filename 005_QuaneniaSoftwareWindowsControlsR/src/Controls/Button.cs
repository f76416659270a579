using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {		// Namespace

	/// <summary>
	/// Implements a simple button that responds to mouse or keyboard actions.
	/// </summary>
	public class Button : ButtonBase {

		private CheckableCommandParameter checkableCommandParameter;    // The checkable command parameter used when executed using the Ribbon control

		/// <summary>
		/// Initializes the <see cref="Button"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Button() {
			// Override default style metadata
			Button.DefaultStyleKeyProperty.OverrideMetadata(typeof(Button), new FrameworkPropertyMetadata(typeof(Button)));
			
			// Override default clone-ability
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(Button), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Button"/> class.
		/// </summary>
		public Button() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Button"/> class.
		/// </summary>
		/// <param name="command">The <see cref="ICommand"/> to support.</param>
		/// <precondition><paramref name="command"/> is not a null reference.</precondition>
		public Button(ICommand command) : this() {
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
				Ribbon.SetPropertyValue(this, Button.StyleProperty, (Style)this.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonResourceKeys.ButtonStyleKeyMenuItem)));
			}
			else if (this.Context == ControlContext.StatusBarItem) {
				Ribbon.SetPropertyValue(this, Button.StyleProperty, (Style)this.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonResourceKeys.ButtonStyleKeyStatusBarItem)));
			}
			else if ((this.VariantSize == VariantSize.Large) || (this.VariantSize == VariantSize.Small)) {
				Ribbon.SetPropertyValue(this, Button.StyleProperty, (Style)this.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonResourceKeys.ButtonStyleKeyRibbonItem)));
			}
			else {
				BindingOperations.ClearBinding(this, Button.StyleProperty);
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
		/// Occurs when the button gets a KeyTip accessed.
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

	}

}
