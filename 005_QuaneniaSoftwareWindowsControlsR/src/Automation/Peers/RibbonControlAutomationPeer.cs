namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers {
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
	using System;
	using System.Windows;
	using System.Windows.Automation;
	using System.Windows.Automation.Peers;
	using System.Windows.Automation.Provider;
	using System.Windows.Input;
	using CodeAnalysis = System.Diagnostics.CodeAnalysis;
	using Runtime = System.Runtime.CompilerServices;

	///// <summary>
	///// Represents an <see cref="AutomationPeer"/> for a ribbon <see see="UIElement">element</see>.
	///// </summary>
	public class RibbonControlAutomationPeer : FrameworkElementAutomationPeer, IExpandCollapseProvider, IInvokeProvider, IToggleProvider {

		private AutomationControlType controlType;

		/////// <summary>Initializes a new instance of the <see cref="RibbonControlAutomationPeer"/> class.</summary>
		/////// <param name="owner">The <see cref="FrameworkElement"/> that is the owner of the new instance.</param>
		public RibbonControlAutomationPeer(FrameworkElement owner) : this(owner, AutomationControlType.Custom) { }

		/// <summary>Initializes a new instance of the <see cref="RibbonControlAutomationPeer"/> class.</summary>
		/// <param name="owner">The <see cref="FrameworkElement"/> that is the owner of the new instance.</param>
		/// <param name="automationControlType">The control type reported for the owner.</param>
		internal RibbonControlAutomationPeer(FrameworkElement owner, AutomationControlType automationControlType) : base(owner) => this.controlType = automationControlType;

		public void Collapse() {
			if (!this.IsEnabled())
				throw new ElementNotEnabledException();
			var popupButton = this.Owner as PopupButton;
			if (popupButton != null) {
				popupButton.IsPopupOpen = false;
			}
			else {
				var splitButton = this.Owner as SplitButton;
				if (splitButton != null) {
					if (splitButton.IsPopupButtonEnabled)
						splitButton.IsPopupOpen = false;
					else
						throw new ElementNotEnabledException();
				}
				else {
					throw new InvalidOperationException();
				}
			}
		}

		public void Expand() {
			if (!this.IsEnabled())
				throw new ElementNotEnabledException();
			var popupButton = this.Owner as PopupButton;
			if (popupButton != null) {
				popupButton.IsPopupOpen = true;
			}
			else {
				var splitButton = this.Owner as SplitButton;
				if (splitButton != null) {
					if (splitButton.IsPopupButtonEnabled)
						splitButton.IsPopupOpen = true;
					else
						throw new ElementNotEnabledException();
				}
				else {
					throw new InvalidOperationException();
				}
			}
		}

		public ExpandCollapseState ExpandCollapseState {
			get {
				var popupButton = this.Owner as PopupButton;
				if (popupButton != null) {
					return popupButton.IsPopupOpen ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed;
				}
				else {
					var splitButton = this.Owner as SplitButton;
					if (splitButton != null)
						return splitButton.IsPopupOpen ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed;
					else
						return ExpandCollapseState.Collapsed;
				}
			}
		}

		public void Invoke() {
			if (!this.IsEnabled())
				throw new ElementNotEnabledException();
			var controlBase = this.Owner as ControlBase;
			if (controlBase != null)
				controlBase.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
		}


		public void Toggle() {
			if (!this.IsEnabled())
				throw new ElementNotEnabledException();
			var buttonBase = this.Owner as ButtonBase;
			if (buttonBase != null)
				buttonBase.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
		}

		public ToggleState ToggleState {
			get {
				var buttonBase = this.Owner as ButtonBase;
				if (buttonBase != null) {
					var isChecked = buttonBase.IsChecked;
					var checkBox = this.Owner as CheckBox;
					if (checkBox != null)
						return ConvertToToggleState(isChecked);
					else {
						var radioButton = this.Owner as RadioButton;
						if (radioButton != null)
							return ConvertToToggleState(isChecked);
						else {
							var commandParameter = buttonBase.CommandParameter;
							if (commandParameter is ICheckableCommandParameter)
								return ConvertToToggleState(isChecked);
						}
					}
				}
				return ToggleState.Indeterminate;
			}
		}

		/// <summary>Converts the specified <see cref='Nullable{Boolean}'/> to an equivalent <see cref='ToggleState'/>.</summary>
		/// <param name="value">The <see cref="Nullable{Boolean}"/> to convert.</param>
		/// <returns>A <see cref="ToggleState"/> equivalent to the specified <see cref="Nullable{Boolean}"/> value.</returns>
		private static ToggleState ConvertToToggleState(bool? value) {
			if ((value.HasValue) && (value.GetValueOrDefault()))
				return ToggleState.On;
			else if ((value.HasValue) && (!value.GetValueOrDefault()))
				return ToggleState.Off;
			return ToggleState.Indeterminate;
		}

		[Runtime.MethodImpl(Runtime.MethodImplOptions.NoInlining)]
		internal void RaiseExpandCollapsePropertyChangedEvent(bool oldValue, bool newValue) {
			if (oldValue != newValue)
				this.RaisePropertyChangedEvent(ExpandCollapsePatternIdentifiers.ExpandCollapseStateProperty, oldValue ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed, newValue ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);
		}

		[Runtime.MethodImpl(Runtime.MethodImplOptions.NoInlining)]
		internal void RaiseTogglePropertyChangedEvent(bool? oldValue, bool? newValue) {
			if (oldValue != newValue)
				this.RaisePropertyChangedEvent(TogglePatternIdentifiers.ToggleStateProperty, ConvertToToggleState(oldValue), ConvertToToggleState(newValue));
		}

		/// <summary>
		/// Gets the control type for the element that is associated with the UI Automation peer.
		/// This method is called by <see cref="GetAutomationControlType" />.
		/// </summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore() => this.controlType;

		/// <summary>
		/// Gets the string that uniquely identifies the <see cref="FrameworkElement"/> that is associated with this <see cref="AutomationPeer"/>.
		/// This method is called by <see cref="GetAutomationId"/>.
		/// </summary>
		/// <returns>The identifier of the element.</returns>
		protected override string GetAutomationIdCore() {
			var automationId = base.GetAutomationIdCore();
			if (string.IsNullOrEmpty(automationId)) {
				var commandSource = this.Owner as ICommandSource;
				if (commandSource != null) {
					var command = commandSource.Command as RoutedCommand;
					if (command != null) {
						var text = command.Name;
						if (!string.IsNullOrEmpty(text))
							automationId = text;
					}
				}
			}
			return automationId ?? string.Empty;
		}

		/// <summary>
		/// Gets the class name of the element associated with this <see cref="AutomationPeer"/>.
		/// This method is called by <see cref="ClassName"/>.
		/// </summary>
		/// <returns>The automation class name.</returns>
		protected override string GetClassNameCore() => this.Owner.GetType().Name;

		/// <summary>
		/// Gets the control pattern for the peer that is associated with the specified <see cref="PatternInterface"/>.
		/// </summary>
		/// <param name="patternInterface">One of the enumeration values that specifies the pattern interface.</param>
		/// <returns>This peer if the owner supports the specified <see cref="PatternInterface"/>; otherwise, the result of the base implementation.</returns>
		/// <remarks>The object that is returned by the GetPattern method is not used explicitly. The <see cref="AutomationPeer"/> object returns the pattern interfaces that it supports when it is queried by the UI Automation client. This method exists to support the UI Automation architecture in the <see cref="System.Windows.Automation.Peers" /> namespace.</remarks>
		public override object GetPattern(PatternInterface patternInterface) {
			if (patternInterface == PatternInterface.Invoke) {
				return this;
			}
			else if (patternInterface == PatternInterface.ExpandCollapse) {
				if (this.Owner is PopupButton)
					return this;
				else if (this.Owner is SplitButton)
					return this;
			}
			else if (patternInterface == PatternInterface.Toggle) {
				if (this.Owner is CheckBox)
					return this;
				else if (this.Owner is RadioButton)
					return this;
				else {
					var buttonBase = this.Owner as ButtonBase;
					if ((buttonBase != null) && (buttonBase.CommandParameter is ICheckableCommandParameter))
						return this;
				}
			}
			return base.GetPattern(patternInterface);
		}

		/// <summary>
		/// Gets the text label of the <see cref="FrameworkElement"/> that is associated with this <see cref="AutomationPeer"/>.
		/// This method is called by <see cref="GetName"/>.
		/// </summary>
		/// <returns>The text label.</returns>
		protected override string GetNameCore() {
			var text = base.GetNameCore();
			var labelProvider = this.Owner as ILabelProvider;
			if ((string.IsNullOrEmpty(text)) && (labelProvider != null) && (labelProvider.Label != null))
				return labelProvider.Label;
			var commandSource = this.Owner as ICommandSource;
			if (commandSource != null) {
				var command = commandSource.Command as RoutedUICommand;
				if ((command != null) && (!string.IsNullOrEmpty(command.Text)))
					text = command.Text;
			}
			return text;
		}
	}
}
