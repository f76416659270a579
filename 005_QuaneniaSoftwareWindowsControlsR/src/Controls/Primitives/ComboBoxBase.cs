namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Threading;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// The base of the combo boxes of a Ribbon: a combo box that is also a Ribbon control (command
	/// source, label, images, key tip, context and variant size), clicked when its value is committed.
	/// </summary>
	public abstract class ComboBoxBase : System.Windows.Controls.ComboBox, IRibbonControl, IVariantControl, IKeyTipTarget {

		/// <summary>Identifies the Click routed event.</summary>
		public static readonly RoutedEvent ClickEvent = RibbonControlService.ClickEvent.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the PreviewClick routed event.</summary>
		public static readonly RoutedEvent PreviewClickEvent = RibbonControlService.PreviewClickEvent.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="Command"/> dependency property.</summary>
		public static readonly DependencyProperty CommandProperty = RibbonControlService.CommandProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="CommandParameter"/> dependency property.</summary>
		public static readonly DependencyProperty CommandParameterProperty = RibbonControlService.CommandParameterProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="CommandTarget"/> dependency property.</summary>
		public static readonly DependencyProperty CommandTargetProperty = RibbonControlService.CommandTargetProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="HasImage"/> dependency property.</summary>
		public static readonly DependencyProperty HasImageProperty = RibbonControlService.HasImageProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="HasLabel"/> dependency property.</summary>
		public static readonly DependencyProperty HasLabelProperty = RibbonControlService.HasLabelProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="Id"/> dependency property.</summary>
		public static readonly DependencyProperty IdProperty = RibbonControlService.IdProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="ImageSourceSmall"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceSmallProperty = RibbonControlService.ImageSourceSmallProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="KeyTipAccessText"/> dependency property.</summary>
		public static readonly DependencyProperty KeyTipAccessTextProperty = KeyTipService.KeyTipAccessTextProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
		public static readonly DependencyProperty LabelProperty = RibbonControlService.LabelProperty.AddOwner(typeof(ComboBoxBase));
		/// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(ComboBoxBase));

		private readonly RibbonControlService.RoutedEventCache routedEventCache = new RibbonControlService.RoutedEventCache(RibbonControlService.RoutedEventFlags.ContextMenuOpening);

		static ComboBoxBase() {
			RibbonControlService.IsExternalContentSupportedProperty.OverrideMetadata(typeof(ComboBoxBase), new FrameworkPropertyMetadata(true));
		}

		/// <summary>Occurs after the value is committed.</summary>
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
		/// <summary>Gets or sets the small image.</summary>
		public ImageSource ImageSourceSmall { get { return (ImageSource)this.GetValue(ImageSourceSmallProperty); } set { this.SetValue(ImageSourceSmallProperty, value); } }
		/// <summary>Gets or sets the key tip access text.</summary>
		public string KeyTipAccessText { get { return (string)this.GetValue(KeyTipAccessTextProperty); } set { this.SetValue(KeyTipAccessTextProperty, value); } }
		/// <summary>Gets or sets the label.</summary>
		[Localizability(LocalizationCategory.Label)]
		public string Label { get { return (string)this.GetValue(LabelProperty); } set { this.SetValue(LabelProperty, value); } }
		/// <summary>Gets or sets the variant size.</summary>
		public VariantSize VariantSize { get { return (VariantSize)this.GetValue(VariantSizeProperty); } set { this.SetValue(VariantSizeProperty, value); } }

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

		/// <summary>Opens the drop-down and moves the focus into the combo box when its key tip is accessed.</summary>
		protected virtual bool OnKeyTipAccessed(string keyTipAccessText) {
			this.Focus();
			this.IsDropDownOpen = true;
			return false;
		}

		/// <summary>Raises the PreviewClick event.</summary>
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
	}
}
