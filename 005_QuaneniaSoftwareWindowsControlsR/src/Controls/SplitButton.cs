using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Resources;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Themes;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

#pragma warning disable 0108

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Represents an item that, when clicked, raises a <see cref="P:System.Windows.Input.ICommand" />.</summary>
	[TemplatePart(Name = PartButtonName, Type = typeof(UIElement))]
	public class SplitButton : PopupButtonBase
	{
		/// <summary>The name for the button template part.</summary>
		private const string PartButtonName = "PART_Button";

		/// <summary>Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Ribbon.SplitButton.IsButtonHighlighted" /> dependency property.</summary>
		/// <filterpriority>1</filterpriority>
		public static readonly DependencyProperty IsButtonHighlightedProperty;

		/// <summary>Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Ribbon.SplitButton.IsPopupButtonEnabled" /> dependency property.</summary>
		/// <filterpriority>1</filterpriority>
		public static readonly DependencyProperty IsPopupButtonEnabledProperty;

		private static readonly DependencyPropertyKey isButtonHighlightedPropertyKey;

		private static readonly DependencyPropertyKey isPopupButtonEnabledPropertyKey;

		private CheckableCommandParameter checkableCommandParameter;

		private SplitButtonFlags splitButtonFlags = new SplitButtonFlags();

		private UIElement Button
		{
			get
			{
				return (UIElement)this.GetTemplateChild(PartButtonName);
			}
		}

		private Rect ButtonBounds
		{
			get
			{
				Rect result;
				UIElement button = this.Button;
				if (button != null)
				{
					result = button.TransformToAncestor(this).TransformBounds(new Rect(new Point(0.0, 0.0), button.RenderSize));
				}
				else
				{
					result = Rect.Empty;
				}
				return result;
			}
		}

		/// <summary>Gets a value indicating whether the button region of the control is highlighted.</summary>
		/// <returns>true if the button portion of the control is highlighted; otherwise false.</returns>
		/// <filterpriority>1</filterpriority>
		public bool IsButtonHighlighted
		{
			get
			{
				return (bool)base.GetValue(SplitButton.IsButtonHighlightedProperty);
			}
			private set
			{
				base.SetValue(SplitButton.isButtonHighlightedPropertyKey, value);
			}
		}

		/// <summary>Gets a value that indicates whether the popup button component of the split button is enabled.</summary>
		/// <returns>true if this button can be enabled (which is the return value of the base <see cref="P:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.ButtonBase.IsEnabledCore" /> property) and <see cref="P:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.PopupButtonBase.AutoDisableWhenPopupContentIsDisabled" /> is false, or if <see cref="P:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.PopupButtonBase.AutoDisableWhenPopupContentIsDisabled" /> is true and there is at least one enabled element in the logical tree of the popup; otherwise false.</returns>
		/// <filterpriority>1</filterpriority>
		public bool IsPopupButtonEnabled
		{
			get
			{
				return (bool)base.GetValue(SplitButton.IsPopupButtonEnabledProperty);
			}
			private set
			{
				base.SetValue(SplitButton.isPopupButtonEnabledPropertyKey, value);
			}
		}

		/// <summary>Initializes the <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.SplitButton" /> class.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static SplitButton()
		{
			SplitButton.isButtonHighlightedPropertyKey = DependencyProperty.RegisterReadOnly("IsButtonHighlighted", typeof(bool), typeof(SplitButton), new FrameworkPropertyMetadata(false));
			SplitButton.isPopupButtonEnabledPropertyKey = DependencyProperty.RegisterReadOnly("IsPopupButtonEnabled", typeof(bool), typeof(SplitButton), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(SplitButton.OnIsPopupButtonEnabledChanged)));
			SplitButton.IsButtonHighlightedProperty = SplitButton.isButtonHighlightedPropertyKey.DependencyProperty;
			SplitButton.IsPopupButtonEnabledProperty = SplitButton.isPopupButtonEnabledPropertyKey.DependencyProperty;
			ButtonBase.StaysOpenOnClickProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(false, null, new CoerceValueCallback(SplitButton.CoerceStaysOpenOnClick)));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(typeof(SplitButton)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>Initializes a new instance of the <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.SplitButton" /> class.</summary>
		public SplitButton()
		{
		}

		/// <summary>Initializes a new instance of the <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.SplitButton" /> class with the specified command.</summary>
		/// <param name="command">The <see cref="P:System.Windows.Input.ICommand" /> to invoke.</param>
		public SplitButton(ICommand command) : this()
		{
			base.Command = command;
		}

		private static object CoerceStaysOpenOnClick(DependencyObject d, object baseValue)
		{
			object result;
			if (((SplitButton)d).splitButtonFlags.GetFlag(SplitButtonFlags.Flags.MouseLeftButtonUpTrigger))
			{
				result = true;
			}
			else
			{
				result = baseValue;
			}
			return result;
		}

		private static void OnIsPopupButtonEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((SplitButton)d).CoerceValue(ButtonBase.IsEnabledProperty);
		}

		private void ApplyThemedDefaultStyle()
		{
			if (!DesignerProperties.GetIsInDesignMode(this))
			{
				return;
			}
			switch (this.Context)
			{
			case ControlContext.MenuItem:
				if (this.VariantSize == VariantSize.Large)
				{
					Ribbon.SetPropertyValue(this, FrameworkElement.StyleProperty, (Style)base.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonTintGroupName.MenuItem)));
				}
				else
				{
					Ribbon.SetPropertyValue(this, FrameworkElement.StyleProperty, (Style)base.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonTintGroupName.MenuItem)));
				}
				return;
			case ControlContext.StatusBarItem:
				Ribbon.SetPropertyValue(this, FrameworkElement.StyleProperty, (Style)base.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonTintGroupName.StatusBarButtonGroup)));
				return;
			}
			if (this.VariantSize == VariantSize.Large)
			{
				Ribbon.SetPropertyValue(this, FrameworkElement.StyleProperty, (Style)base.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonTintGroupName.ButtonGroup)));
				return;
			}
			if (this.VariantSize == VariantSize.Collapsed)
			{
				Ribbon.SetPropertyValue(this, FrameworkElement.StyleProperty, (Style)base.FindResource(new ComponentResourceKey(typeof(Ribbon), RibbonTintGroupName.ButtonGroup)));
				return;
			}
			BindingOperations.ClearBinding(this, FrameworkElement.StyleProperty);
		}

		/// <summary>Coerces the <see cref="P:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ButtonBase.CommandParameter" />.</summary>
		/// <param name="obj">The object instance.</param>
		/// <param name="value">The value of the property.</param>
		/// <returns>The coerced value of the property.</returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value)
		{
			if (value != null)
			{
				return value;
			}
			if (base.Command != null)
			{
				if (this.checkableCommandParameter == null)
				{
					this.checkableCommandParameter = new CheckableCommandParameter();
				}
				return this.checkableCommandParameter;
			}
			return null;
		}

		/// <summary>Gets a value indicating whether the control can receive focus.</summary>
		/// <returns>True if the control can be enabled; otherwise false.</returns>
		protected override bool IsEnabledCore { get { return base.IsEnabledCore && this.IsPopupButtonEnabled; } }

		/// <summary>Called when <see cref="P:QuaneniaSoftware.Windows.UI.IVariantControl.Context" /> changes.</summary>
		/// <param name="oldContext">The old value.</param>
		/// <param name="newContext">The new value.</param>
		protected override void OnContextChanged(ControlContext oldContext, ControlContext newContext)
		{
			base.OnContextChanged(oldContext, newContext);
			this.ApplyThemedDefaultStyle();
		}

		/// <summary>Called when the value of the <see cref="P:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.PopupButtonBase.IsKeyboardFocusWithinChanged" /> property changes.</summary>
		/// <param name="e">A <see cref="T:System.Windows.DependencyPropertyChangedEventArgs" /> that contains event data.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);
			if (e.NewValue.Equals(false))
			{
				this.splitButtonFlags.SetFlag(SplitButtonFlags.Flags.HasPopupClosedOnMouseDown, false);
			}
		}

		/// <summary>Creates the appropriate <see cref="T:System.Windows.Automation.Peers.AutomationPeer" /> for this instance.</summary>
		/// <returns>The <see cref="T:System.Windows.Automation.Peers.AutomationPeer" /> for this instance.</returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new RibbonControlAutomationPeer(this, AutomationControlType.SplitButton);
		}

		/// <summary>Called when a key tip has been accessed to click this control.</summary>
		/// <param name="keyTipAccessText">The text typed by the user; or <see cref="F:System.String.Empty" /> if the access key was pressed.</param>
		/// <returns>True if focus remains within the Ribbon after the key tip is accessed; or false if focus should be returned to the document.</returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText)
		{
			this.Focus();
			((IPopupButton)this).IsMouseActivated = false;
			base.IsPopupOpen = true;
			return false;
		}

		/// <summary>Called before the <see cref="E:System.Windows.UIElement.MouseLeave" /> event occurs.</summary>
		/// <param name="e">A <see cref="T:System.Windows.Input.MouseEventArgs" /> that contains event data.</param>
		protected override void OnMouseLeave(MouseEventArgs e)
		{
			this.IsButtonHighlighted = false;
			base.OnMouseLeave(e);
		}

		/// <summary>Called before the <see cref="E:System.Windows.UIElement.MouseLeftButtonDown" /> event occurs.</summary>
		/// <param name="e">A <see cref="T:System.Windows.Input.MouseButtonEventArgs" /> that contains event data.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			bool hasPopupClosedOnMouseDown = this.splitButtonFlags.GetFlag(SplitButtonFlags.Flags.HasPopupClosedOnMouseDown);
			this.splitButtonFlags.SetFlag(SplitButtonFlags.Flags.HasPopupClosedOnMouseDown, false);
			Point position = e.GetPosition(this);
			Rect rect = new Rect(new Point(0.0, 0.0), base.RenderSize);
			if (!e.Handled && this.IsMouseOver && rect.Contains(position))
			{
				if (!this.ButtonBounds.Contains(position))
				{
					if (hasPopupClosedOnMouseDown)
					{
						e.Handled = true;
						this.splitButtonFlags.SetFlag(SplitButtonFlags.Flags.HasPopupClosedOnMouseDown, false);
						return;
					}
					e.Handled = true;
					this.Focus();
					if (!this.IsPopupOpen)
					{
						((IPopupButton)this).IsMouseActivated = true;
						this.IsPopupOpen = true;
						return;
					}
					if (this.Context != ControlContext.MenuItem)
					{
						this.IsPopupOpen = false;
					}
					return;
				}
			}
			base.OnMouseLeftButtonDown(e);
		}

		/// <summary>Called before the <see cref="E:System.Windows.UIElement.MouseLeftButtonUp" /> event occurs.</summary>
		/// <param name="e">A <see cref="T:System.Windows.Input.MouseButtonEventArgs" /> that contains event data.</param>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			this.splitButtonFlags.SetFlag(SplitButtonFlags.Flags.MouseLeftButtonUpTrigger, !this.IsButtonHighlighted);
			try
			{
				this.CoerceValue(ButtonBase.StaysOpenOnClickProperty);
				base.OnMouseLeftButtonUp(e);
			}
			finally
			{
				this.splitButtonFlags.SetFlag(SplitButtonFlags.Flags.MouseLeftButtonUpTrigger, false);
				this.CoerceValue(ButtonBase.StaysOpenOnClickProperty);
			}
		}

		/// <summary>Called before the <see cref="E:System.Windows.UIElement.MouseMove" /> event occurs.</summary>
		/// <param name="e">A <see cref="T:System.Windows.Input.MouseEventArgs" /> that contains event data.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			bool isOverButton = this.ButtonBounds.Contains(e.GetPosition(this));
			if (isOverButton != this.IsButtonHighlighted)
			{
				this.IsButtonHighlighted = isOverButton;
			}
			base.OnMouseMove(e);
		}

		/// <summary>Called when the popup is closed if this popup button is open.</summary>
		protected override void OnPopupClosed()
		{
			if (((IPopupButton)this).PopupCloseReason == PopupCloseReason.ClickThrough)
			{
				this.splitButtonFlags.SetFlag(SplitButtonFlags.Flags.HasPopupClosedOnMouseDown, true);
			}
			base.OnPopupClosed();
		}

		/// <summary>Called when one or more properties of this instance have changed.</summary>
		/// <param name="e">A <see cref="T:System.Windows.DependencyPropertyChangedEventArgs" /> that contains event data.</param>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			RibbonControlAutomationPeer ribbonControlAutomationPeer = UIElementAutomationPeer.FromElement(this) as RibbonControlAutomationPeer;
			if (ribbonControlAutomationPeer != null)
			{
				if (PopupButtonBase.IsPopupOpenProperty == e.Property)
				{
					ribbonControlAutomationPeer.RaiseExpandCollapsePropertyChangedEvent((bool)e.OldValue, (bool)e.NewValue);
				}
			}
		}

		/// <summary>Called when <see cref="P:QuaneniaSoftware.Windows.UI.IVariantControl.VariantSize" /> changes.</summary>
		/// <param name="oldVariantSize">The old value.</param>
		/// <param name="newVariantSize">The new value.</param>
		protected override void OnVariantSizeChanged(VariantSize oldVariantSize, VariantSize newVariantSize)
		{
			base.OnVariantSizeChanged(oldVariantSize, newVariantSize);
			this.ApplyThemedDefaultStyle();
		}

		/// <summary>Updates the <see cref="P:System.Windows.Input.ICommand.CanExecute" /> state of the command.</summary>
		protected override void UpdateCanExecute()
		{
			this.IsPopupButtonEnabled = (!base.AutoDisableWhenPopupContentIsDisabled || PopupControlService.HasAnEnabledElement(this));
			base.UpdateCanExecute();
		}

		/// <summary>Holds the state flags of a <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.SplitButton" />.</summary>
		private class SplitButtonFlags
		{
			private Flags flags;

			internal bool GetFlag(Flags flag)
			{
				return (this.flags & flag) == flag;
			}

			internal void SetFlag(Flags flag, bool value)
			{
				if (value)
				{
					this.flags |= flag;
					return;
				}
				this.flags &= ~flag;
			}

			/// <summary>Specifies the state flags.</summary>
			[Flags]
			internal enum Flags
			{
				/// <summary>Indicates the popup to the split button was closed during the processing of a mouse-down.</summary>
				HasPopupClosedOnMouseDown = 1,
				/// <summary>Indicates the control is processing a mouse-left-button-up event.</summary>
				MouseLeftButtonUpTrigger = 2
			}
		}
	}
}
