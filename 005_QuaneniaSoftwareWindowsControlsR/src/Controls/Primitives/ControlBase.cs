namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Threading;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// The base of the content controls of a Ribbon: a command source with a label, images, a
	/// screen tip, a key tip, a context and a variant size, clicked through
	/// <see cref="RaiseClickEvent"/>.
	/// </summary>
	public abstract class ControlBase : ContentControl, IRibbonControl, IVariantControl, IKeyTipTarget, ILogicalParent {

		/// <summary>Identifies the <see cref="Click"/> routed event.</summary>
		public static readonly RoutedEvent ClickEvent = RibbonControlService.ClickEvent.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="PreviewClick"/> routed event.</summary>
		public static readonly RoutedEvent PreviewClickEvent = RibbonControlService.PreviewClickEvent.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the ScreenTipClosing routed event.</summary>
		public static readonly RoutedEvent ScreenTipClosingEvent = ScreenTipService.ScreenTipClosingEvent.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the ScreenTipOpening routed event.</summary>
		public static readonly RoutedEvent ScreenTipOpeningEvent = ScreenTipService.ScreenTipOpeningEvent.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="Command"/> dependency property.</summary>
		public static readonly DependencyProperty CommandProperty = RibbonControlService.CommandProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="CommandParameter"/> dependency property.</summary>
		public static readonly DependencyProperty CommandParameterProperty = RibbonControlService.CommandParameterProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="CommandTarget"/> dependency property.</summary>
		public static readonly DependencyProperty CommandTargetProperty = RibbonControlService.CommandTargetProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(ControlBase), new FrameworkPropertyMetadata(ControlContext.None, OnContextChanged));
		/// <summary>Identifies the <see cref="HasImage"/> dependency property.</summary>
		public static readonly DependencyProperty HasImageProperty = RibbonControlService.HasImageProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="HasLabel"/> dependency property.</summary>
		public static readonly DependencyProperty HasLabelProperty = RibbonControlService.HasLabelProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="Id"/> dependency property.</summary>
		public static readonly DependencyProperty IdProperty = RibbonControlService.IdProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="ImageSourceLarge"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceLargeProperty = RibbonControlService.ImageSourceLargeProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="ImageSourceSmall"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceSmallProperty = RibbonControlService.ImageSourceSmallProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="IsHighlighted"/> dependency property.</summary>
		public static readonly DependencyProperty IsHighlightedProperty = RibbonControlService.IsHighlightedProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="KeyTipAccessText"/> dependency property.</summary>
		public static readonly DependencyProperty KeyTipAccessTextProperty = KeyTipService.KeyTipAccessTextProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
		public static readonly DependencyProperty LabelProperty = RibbonControlService.LabelProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the ScreenTipDescription dependency property.</summary>
		public static readonly DependencyProperty ScreenTipDescriptionProperty = ScreenTipService.ScreenTipDescriptionProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the ScreenTipHeader dependency property.</summary>
		public static readonly DependencyProperty ScreenTipHeaderProperty = ScreenTipService.ScreenTipHeaderProperty.AddOwner(typeof(ControlBase));
		/// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(ControlBase), new FrameworkPropertyMetadata(VariantSize.Large, FrameworkPropertyMetadataOptions.AffectsMeasure, OnVariantSizeChanged));

		private readonly RibbonControlService.RoutedEventCache routedEventCache = new RibbonControlService.RoutedEventCache(RibbonControlService.RoutedEventFlags.ContextMenuOpening);
		private List<object> logicalChildren;

		static ControlBase() {
			EventManager.RegisterClassHandler(typeof(ControlBase), FrameworkElement.ContextMenuClosingEvent, new ContextMenuEventHandler(RibbonControlService.OnContextMenuClosing));
			EventManager.RegisterClassHandler(typeof(ControlBase), FrameworkElement.ContextMenuOpeningEvent, new ContextMenuEventHandler(RibbonControlService.OnContextMenuOpening));
			EventManager.RegisterClassHandler(typeof(ControlBase), ScreenTipClosingEvent, new RoutedEventHandler((sender, e) => ((ControlBase)sender).OnScreenTipClosing(e)));
			EventManager.RegisterClassHandler(typeof(ControlBase), ScreenTipOpeningEvent, new RoutedEventHandler((sender, e) => ((ControlBase)sender).OnScreenTipOpening(e)));
		}

		/// <summary>Occurs after the control is clicked.</summary>
		public event EventHandler<ExecuteRoutedEventArgs> Click { add { this.AddHandler(ClickEvent, value); } remove { this.RemoveHandler(ClickEvent, value); } }

		/// <summary>Occurs when the control is about to be clicked, closing the popups it is in.</summary>
		public event EventHandler<ExecuteRoutedEventArgs> PreviewClick { add { this.AddHandler(PreviewClickEvent, value); } remove { this.RemoveHandler(PreviewClickEvent, value); } }

		/// <summary>Gets or sets the command.</summary>
		public ICommand Command { get { return (ICommand)this.GetValue(CommandProperty); } set { this.SetValue(CommandProperty, value); } }
		/// <summary>Gets or sets the command parameter.</summary>
		public object CommandParameter { get { return this.GetValue(CommandParameterProperty); } set { this.SetValue(CommandParameterProperty, value); } }
		/// <summary>Gets or sets the command target.</summary>
		public IInputElement CommandTarget { get { return (IInputElement)this.GetValue(CommandTargetProperty); } set { this.SetValue(CommandTargetProperty, value); } }
		/// <summary>Gets or sets the context of the control.</summary>
		public ControlContext Context { get { return (ControlContext)this.GetValue(ContextProperty); } set { this.SetValue(ContextProperty, value); } }
		/// <summary>Gets whether the control has an image.</summary>
		public bool HasImage { get { return (bool)this.GetValue(HasImageProperty); } private set { this.SetValue(HasImageProperty, value); } }
		/// <summary>Gets whether the control has a label.</summary>
		public bool HasLabel { get { return (bool)this.GetValue(HasLabelProperty); } private set { this.SetValue(HasLabelProperty, value); } }
		/// <summary>Gets or sets the id that identifies the control.</summary>
		[Localizability(LocalizationCategory.NeverLocalize)]
		public string Id { get { return (string)this.GetValue(IdProperty); } set { this.SetValue(IdProperty, value); } }
		/// <summary>Gets or sets the large image.</summary>
		public ImageSource ImageSourceLarge { get { return (ImageSource)this.GetValue(ImageSourceLargeProperty); } set { this.SetValue(ImageSourceLargeProperty, value); } }
		/// <summary>Gets or sets the small image.</summary>
		public ImageSource ImageSourceSmall { get { return (ImageSource)this.GetValue(ImageSourceSmallProperty); } set { this.SetValue(ImageSourceSmallProperty, value); } }
		/// <summary>Gets or sets whether the control is highlighted.</summary>
		public bool IsHighlighted { get { return (bool)this.GetValue(IsHighlightedProperty); } set { this.SetValue(IsHighlightedProperty, value); } }
		/// <summary>Gets or sets the key tip access text.</summary>
		public string KeyTipAccessText { get { return (string)this.GetValue(KeyTipAccessTextProperty); } set { this.SetValue(KeyTipAccessTextProperty, value); } }
		/// <summary>Gets or sets the label.</summary>
		[Localizability(LocalizationCategory.Label)]
		public string Label { get { return (string)this.GetValue(LabelProperty); } set { this.SetValue(LabelProperty, value); } }
		/// <summary>Gets or sets the screen tip description.</summary>
		public object ScreenTipDescription { get { return this.GetValue(ScreenTipDescriptionProperty); } set { this.SetValue(ScreenTipDescriptionProperty, value); } }
		/// <summary>Gets or sets the screen tip header.</summary>
		public object ScreenTipHeader { get { return this.GetValue(ScreenTipHeaderProperty); } set { this.SetValue(ScreenTipHeaderProperty, value); } }
		/// <summary>Gets or sets the variant size.</summary>
		public VariantSize VariantSize { get { return (VariantSize)this.GetValue(VariantSizeProperty); } set { this.SetValue(VariantSizeProperty, value); } }

		/// <summary>Gets the logical children, with the controls of the control's collections.</summary>
		protected override IEnumerator LogicalChildren {
			get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.logicalChildren); }
		}

		/// <summary>Coerces the command parameter; returns the value unchanged.</summary>
		protected virtual object CoerceCommandParameter(DependencyObject obj, object value) {
			return value;
		}

		/// <summary>Raises the <see cref="Click"/> event and executes the command.</summary>
		protected virtual void OnClick(ExecuteRoutedEventArgs e) {
			e.RoutedEvent = ClickEvent;
			e.Source = this;
			this.RaiseEvent(e);
			RibbonCommand.InternalExecute(this);
		}

		/// <summary>Called when the command changes.</summary>
		protected virtual void OnCommandChanged(ICommand oldCommand, ICommand newCommand) { }

		/// <summary>Called when the context changes.</summary>
		protected virtual void OnContextChanged(ControlContext oldContext, ControlContext newContext) { }

		private static void OnContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((ControlBase)d).OnContextChanged((ControlContext)e.OldValue, (ControlContext)e.NewValue);
		}

		/// <summary>Called when a key tip of the control is accessed; returns whether key tip mode ends.</summary>
		protected virtual bool OnKeyTipAccessed(string keyTipAccessText) {
			this.Focus();
			return false;
		}

		/// <summary>Raises the <see cref="PreviewClick"/> event.</summary>
		protected virtual void OnPreviewClick(ExecuteRoutedEventArgs e) {
			e.RoutedEvent = PreviewClickEvent;
			e.Source = this;
			this.RaiseEvent(e);
		}

		/// <summary>Refreshes the control from its command when it becomes visible.</summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			if (ReferenceEquals(e.Property, IsVisibleProperty)) RibbonControlService.OnStylePropertyChanged(this, this.Command, this.Command);
			base.OnPropertyChanged(e);
		}

		/// <summary>Called before a screen tip of the control closes.</summary>
		protected virtual void OnScreenTipClosing(RoutedEventArgs e) { }

		/// <summary>Called before a screen tip of the control opens; a handled event keeps it closed.</summary>
		protected virtual void OnScreenTipOpening(RoutedEventArgs e) { }

		/// <summary>Called when the variant size changes.</summary>
		protected virtual void OnVariantSizeChanged(VariantSize oldVariantSize, VariantSize newVariantSize) { }

		private static void OnVariantSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((ControlBase)d).OnVariantSizeChanged((VariantSize)e.OldValue, (VariantSize)e.NewValue);
		}

		/// <summary>
		/// Clicks the control: raises <see cref="PreviewClick"/> at once and, once the dispatcher has
		/// rendered, <see cref="Click"/> and the command.
		/// </summary>
		public void RaiseClickEvent(ExecuteRoutedEventArgs e) {
			this.OnPreviewClick(e);
			this.Dispatcher.BeginInvoke(DispatcherPriority.Render, new DispatcherOperationCallback(delegate(object arg) { this.OnClick(e); return null; }), null);
		}

		/// <summary>Updates the control from the can-execute state of its command.</summary>
		protected virtual void UpdateCanExecute() {
			if (this.Command != null) this.IsEnabled = RibbonCommand.InternalCanExecute(this);
		}

		bool IRibbonControl.HasImage { get { return this.HasImage; } set { this.HasImage = value; } }
		bool IRibbonControl.HasLabel { get { return this.HasLabel; } set { this.HasLabel = value; } }
		bool IRibbonControl.IsVisible { get { return this.IsVisible; } }
		RibbonControlService.RoutedEventCache IRibbonControl.RoutedEventCache { get { return this.routedEventCache; } }
		object IRibbonControl.CoerceCommandParameter(DependencyObject dependencyObject, object baseValue) { return this.CoerceCommandParameter(dependencyObject, baseValue); }
		void IRibbonControl.OnCanExecuteChanged(object sender, EventArgs e) { this.UpdateCanExecute(); }
		void IRibbonControl.OnCommandChanged(ICommand oldCommand, ICommand newCommand) { this.OnCommandChanged(oldCommand, newCommand); }
		bool IRibbonControl.OnKeyTipAccessed(string keyTipAccessText) { return this.OnKeyTipAccessed(keyTipAccessText); }
		void IRibbonControl.OnPropertyChanged(object sender, PropertyChangedEventArgs e) { RibbonControlService.OnPropertyChanged(this); }
		void IRibbonControl.UpdateCanExecute() { this.UpdateCanExecute(); }
		bool IKeyTipTarget.PerformKeyTipAccess(string keyTipAccessText) { return this.OnKeyTipAccessed(keyTipAccessText); }

		void ILogicalParent.AddLogicalChild(object child) {
			(this.logicalChildren ?? (this.logicalChildren = new List<object>())).Add(child);
			this.AddLogicalChild(child);
		}

		void ILogicalParent.RemoveLogicalChild(object child) {
			if (this.logicalChildren != null) this.logicalChildren.Remove(child);
			this.RemoveLogicalChild(child);
		}
	}
}
