namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Threading;
	using System.Collections.Generic;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// The base of the items controls of a Ribbon: an items control that is also a Ribbon control
	/// (command source, label, images, key tip, context and variant size), and that validates the
	/// items added to it.
	/// </summary>
	public abstract class ItemsControlBase : ItemsControl, IRibbonControl, IVariantControl, IKeyTipTarget, ILogicalParent {

		/// <summary>Identifies the Click routed event.</summary>
		public static readonly RoutedEvent ClickEvent = RibbonControlService.ClickEvent.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the PreviewClick routed event.</summary>
		public static readonly RoutedEvent PreviewClickEvent = RibbonControlService.PreviewClickEvent.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the ScreenTipOpening routed event.</summary>
		public static readonly RoutedEvent ScreenTipOpeningEvent = ScreenTipService.ScreenTipOpeningEvent.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="Command"/> dependency property.</summary>
		public static readonly DependencyProperty CommandProperty = RibbonControlService.CommandProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="CommandParameter"/> dependency property.</summary>
		public static readonly DependencyProperty CommandParameterProperty = RibbonControlService.CommandParameterProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="CommandTarget"/> dependency property.</summary>
		public static readonly DependencyProperty CommandTargetProperty = RibbonControlService.CommandTargetProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="HasImage"/> dependency property.</summary>
		public static readonly DependencyProperty HasImageProperty = RibbonControlService.HasImageProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="HasLabel"/> dependency property.</summary>
		public static readonly DependencyProperty HasLabelProperty = RibbonControlService.HasLabelProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="Id"/> dependency property.</summary>
		public static readonly DependencyProperty IdProperty = RibbonControlService.IdProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="ImageSourceLarge"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceLargeProperty = RibbonControlService.ImageSourceLargeProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="ImageSourceSmall"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceSmallProperty = RibbonControlService.ImageSourceSmallProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="KeyTipAccessText"/> dependency property.</summary>
		public static readonly DependencyProperty KeyTipAccessTextProperty = KeyTipService.KeyTipAccessTextProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
		public static readonly DependencyProperty LabelProperty = RibbonControlService.LabelProperty.AddOwner(typeof(ItemsControlBase));
		/// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(ItemsControlBase));

		private readonly RibbonControlService.RoutedEventCache routedEventCache = new RibbonControlService.RoutedEventCache(RibbonControlService.RoutedEventFlags.ContextMenuOpening);
		private List<object> logicalChildren;

		static ItemsControlBase() {
			EventManager.RegisterClassHandler(typeof(ItemsControlBase), ScreenTipOpeningEvent, new RoutedEventHandler((sender, e) => ((ItemsControlBase)sender).OnScreenTipOpening(e)));
		}

		/// <summary>Occurs after the control is clicked.</summary>
		public event EventHandler<ExecuteRoutedEventArgs> Click { add { this.AddHandler(ClickEvent, value); } remove { this.RemoveHandler(ClickEvent, value); } }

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
		/// <summary>Gets or sets the key tip access text.</summary>
		public string KeyTipAccessText { get { return (string)this.GetValue(KeyTipAccessTextProperty); } set { this.SetValue(KeyTipAccessTextProperty, value); } }
		/// <summary>Gets or sets the label.</summary>
		[Localizability(LocalizationCategory.Label)]
		public string Label { get { return (string)this.GetValue(LabelProperty); } set { this.SetValue(LabelProperty, value); } }
		/// <summary>Gets or sets the variant size.</summary>
		public VariantSize VariantSize { get { return (VariantSize)this.GetValue(VariantSizeProperty); } set { this.SetValue(VariantSizeProperty, value); } }

		/// <summary>Gets the logical children: the items, and the controls of the control's collections.</summary>
		protected override IEnumerator LogicalChildren {
			get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.logicalChildren); }
		}

		/// <summary>Coerces the command parameter; returns the value unchanged.</summary>
		protected virtual object CoerceCommandParameter(DependencyObject obj, object value) {
			return value;
		}

		/// <summary>Raises the Click event and executes the command.</summary>
		protected virtual void OnClick(ExecuteRoutedEventArgs e) {
			e.RoutedEvent = ClickEvent;
			e.Source = this;
			this.RaiseEvent(e);
			RibbonCommand.InternalExecute(this);
		}

		/// <summary>Validates the items added, then updates the control.</summary>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			if (e.NewItems != null) this.OnValidateItems(e.NewItems);
			base.OnItemsChanged(e);
		}

		/// <summary>Called when a key tip of the control is accessed; returns whether key tip mode ends.</summary>
		protected virtual bool OnKeyTipAccessed(string keyTipAccessText) {
			return false;
		}

		/// <summary>Raises the PreviewClick event and closes the popups the control is in.</summary>
		protected virtual void OnPreviewClick(ExecuteRoutedEventArgs e) {
			e.RoutedEvent = PreviewClickEvent;
			e.Source = this;
			this.RaiseEvent(e);
			PopupControlService.Current.CloseAllPopups(PopupCloseReason.ControlClick);
		}

		/// <summary>Places the items in the popup of the template while the control is collapsed.</summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.UpdateItemsHost();
		}

		/// <summary>Refreshes the control from its command when it becomes visible, and places its items for its variant size.</summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			if (ReferenceEquals(e.Property, IsVisibleProperty)) RibbonControlService.OnStylePropertyChanged(this, this.Command, this.Command);
			base.OnPropertyChanged(e);
			if (ReferenceEquals(e.Property, VariantSizeProperty)) this.UpdateItemsHost();
		}

		private void UpdateItemsHost() {
			Ribbon.MoveHostedElement(this.GetTemplateChild("PART_ItemsHost") as Decorator, this.GetTemplateChild("PART_PopupItemsHost") as Decorator, this.VariantSize == VariantSize.Collapsed);
		}

		/// <summary>Called before a screen tip of the control opens; a handled event keeps it closed.</summary>
		protected virtual void OnScreenTipOpening(RoutedEventArgs e) { }

		/// <summary>Validates items before they are added; throws when one is not allowed.</summary>
		protected virtual void OnValidateItems(IList items) { }

		/// <summary>
		/// Clicks the control: raises PreviewClick at once and, once the dispatcher has rendered,
		/// Click and the command.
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
		void IRibbonControl.OnCommandChanged(ICommand oldCommand, ICommand newCommand) { }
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
