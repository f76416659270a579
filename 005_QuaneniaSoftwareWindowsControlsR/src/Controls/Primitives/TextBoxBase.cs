namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives
{
    using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
    using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
    using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;

    /// <summary>
    /// Represents the base class for text box controls that can be used in a ribbon.
    /// </summary>
    public abstract class TextBoxBase : TextBox, IRibbonControl, IVariantControl, IKeyTipTarget
    {
        #region Static Fields/Constructor

        /// <summary>Identifies the <see cref="Click"/> routed event.</summary>
        public static readonly RoutedEvent ClickEvent = RibbonControlService.ClickEvent.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="PreviewClick"/> routed event.</summary>
        public static readonly RoutedEvent PreviewClickEvent = RibbonControlService.PreviewClickEvent.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ScreenTipClosing"/> routed event.</summary>
        public static readonly RoutedEvent ScreenTipClosingEvent = ScreenTipService.ScreenTipClosingEvent.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ScreenTipOpening"/> routed event.</summary>
        public static readonly RoutedEvent ScreenTipOpeningEvent = ScreenTipService.ScreenTipOpeningEvent.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="Command"/> dependency property.</summary>
        public static readonly DependencyProperty CommandProperty = RibbonControlService.CommandProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="CommandParameter"/> dependency property.</summary>
        public static readonly DependencyProperty CommandParameterProperty = RibbonControlService.CommandParameterProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="CommandTarget"/> dependency property.</summary>
        public static readonly DependencyProperty CommandTargetProperty = RibbonControlService.CommandTargetProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
        public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(TextBoxBase),
            new FrameworkPropertyMetadata(
                ControlContext.None,
                new
                    PropertyChangedCallback(
                    OnContextChanged)));

        /// <summary>Identifies the <see cref="HasImage"/> dependency property.</summary>
        public static readonly DependencyProperty HasImageProperty = RibbonControlService.HasImageProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="HasLabel"/> dependency property.</summary>
        public static readonly DependencyProperty HasLabelProperty = RibbonControlService.HasLabelProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="HintText"/> dependency property.</summary>
        public static readonly DependencyProperty HintTextProperty = RibbonControlService.HintTextProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="Id"/> dependency property.</summary>
        public static readonly DependencyProperty IdProperty = RibbonControlService.IdProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ImageSourceLarge"/> dependency property.</summary>
        public static readonly DependencyProperty ImageSourceLargeProperty = RibbonControlService.ImageSourceLargeProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ImageSourceSmall"/> dependency property.</summary>
        public static readonly DependencyProperty ImageSourceSmallProperty = RibbonControlService.ImageSourceSmallProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="IsHighlighted"/> dependency property.</summary>
        public static readonly DependencyProperty IsHighlightedProperty = RibbonControlService.IsHighlightedProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="KeyTipAccessText"/> dependency property.</summary>
        public static readonly DependencyProperty KeyTipAccessTextProperty = KeyTipService.KeyTipAccessTextProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
        public static readonly DependencyProperty LabelProperty = RibbonControlService.LabelProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ScreenTipDescription"/> dependency property.</summary>
        public static readonly DependencyProperty ScreenTipDescriptionProperty = ScreenTipService.ScreenTipDescriptionProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ScreenTipFooter"/> dependency property.</summary>
        public static readonly DependencyProperty ScreenTipFooterProperty = ScreenTipService.ScreenTipFooterProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ScreenTipHeader"/> dependency property.</summary>
        public static readonly DependencyProperty ScreenTipHeaderProperty = ScreenTipService.ScreenTipHeaderProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ScreenTipHelpUri"/> dependency property.</summary>
        public static readonly DependencyProperty ScreenTipHelpUriProperty = ScreenTipService.ScreenTipHelpUriProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="ScreenTipImageSource"/> dependency property.</summary>
        public static readonly DependencyProperty ScreenTipImageSourceProperty = ScreenTipService.ScreenTipImageSourceProperty.AddOwner(typeof(TextBoxBase));

        /// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
        public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(TextBoxBase),
            new FrameworkPropertyMetadata(
                VariantSize.Medium,
                new
                    PropertyChangedCallback(
                    OnVariantSizeChanged)));

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static TextBoxBase()
        {
            // Focus inside this text box does not let a menu unhighlight it, since typing in the
            // field would otherwise clear its highlight.
            QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Menu.CanUnhighlightWhenFocusedProperty.OverrideMetadata(typeof(TextBoxBase), new FrameworkPropertyMetadata(false));
            // External content is enabled by default for this type and its subclasses, unless a
            // subclass overrides the metadata again.
            RibbonControlService.IsExternalContentSupportedProperty.OverrideMetadata(typeof(TextBoxBase), new FrameworkPropertyMetadata(true));

            // Context menu opening and closing go to shared service handlers, which work with the
            // flags held in routedEventCache.
            EventManager.RegisterClassHandler(typeof(TextBoxBase), FrameworkElement.ContextMenuClosingEvent, new ContextMenuEventHandler(RibbonControlService.OnContextMenuClosing));
            EventManager.RegisterClassHandler(typeof(TextBoxBase), FrameworkElement.ContextMenuOpeningEvent, new ContextMenuEventHandler(RibbonControlService.OnContextMenuOpening));
            // The cast cannot fail, because WPF only invokes class handlers for instances of the
            // registered type or types derived from it. This forwards to the virtual so subclasses
            // can react without subscribing.
            EventManager.RegisterClassHandler(typeof(TextBoxBase), ScreenTipClosingEvent, new RoutedEventHandler(delegate(object sender, RoutedEventArgs e) { ((TextBoxBase)sender).OnScreenTipClosing(e); }));
            // Same forwarding as for closing; the handler does not change Handled, so instance
            // handlers still see the event.
            EventManager.RegisterClassHandler(typeof(TextBoxBase), ScreenTipOpeningEvent, new RoutedEventHandler(delegate(object sender, RoutedEventArgs e) { ((TextBoxBase)sender).OnScreenTipOpening(e); }));
        }

        #endregion

        #region Fields

        // Keeps track of the cached values for the Ribbon-specific routed events
        private RibbonControlService.RoutedEventCache routedEventCache = new RibbonControlService.RoutedEventCache(
            RibbonControlService.RoutedEventFlags.ClickHandled |
            RibbonControlService.RoutedEventFlags.ContextMenuOpening |
            RibbonControlService.RoutedEventFlags.ContextMenuOpeningHandled |
            RibbonControlService.RoutedEventFlags.ContextMenuClosing |
            RibbonControlService.RoutedEventFlags.ContextMenuClosingHandled |
            RibbonControlService.RoutedEventFlags.PreviewClickHandled |
            RibbonControlService.RoutedEventFlags.ScreenTipOpeningHandled |
            RibbonControlService.RoutedEventFlags.ScreenTipClosingHandled);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxBase"/> class.
        /// </summary>
        protected TextBoxBase()
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Coerces the command parameter.  The default implementation simply returns the specified value.
        /// </summary>
        /// <param name="obj">The dependency object that the coerce is occurring for.</param>
        /// <param name="value">The value to be coerced.</param>
        /// <returns>The coerced value.</returns>
        protected virtual object CoerceCommandParameter(DependencyObject obj, object value)
        {
            // Returning the value unchanged means the command parameter is passed through unless a
            // subclass overrides this.
            return value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the command associated with the control.
        /// </summary>
        /// <value>The command associated with the control.</value>
        public ICommand Command
        {
            get
            {
                return (ICommand)this.GetValue(CommandProperty);
            }
            set
            {
                this.SetValue(CommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the command parameter associated with the control.
        /// </summary>
        /// <value>The command parameter associated with the control.</value>
        public object CommandParameter
        {
            get
            {
                return this.GetValue(CommandParameterProperty);
            }
            set
            {
                this.SetValue(CommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the command target.
        /// </summary>
        /// <value>The command target.</value>
        public IInputElement CommandTarget
        {
            get
            {
                return (IInputElement)this.GetValue(CommandTargetProperty);
            }
            set
            {
                this.SetValue(CommandTargetProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ControlContext"/> that the control is associated with.
        /// </summary>
        /// <value>The value of the <see cref="ContextProperty"/> dependency property.</value>
        public ControlContext Context
        {
            get
            {
                return (ControlContext)this.GetValue(ContextProperty);
            }
            set
            {
                this.SetValue(ContextProperty, value);
            }
        }

        /// <summary>
        /// Gets whether the control hosted in the current instance has an image.
        /// </summary>
        /// <value>The value of the <see cref="IRibbonControl.HasImage"/> attached property if the child.</value>
        public bool HasImage
        {
            get
            {
                return (bool)this.GetValue(HasImageProperty);
            }
            private set
            {
                // The setter is private, so only the IRibbonControl implementation below writes
                // this value; the public surface is read-only.
                this.SetValue(HasImageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the hint text, often shown as a watermark or cue banner, to display in the control when the <see cref="TextBox.Text"/> property is <see langword="null"/> or empty.
        /// </summary>
        /// <value>The value of the <see cref="HintTextProperty"/> dependency property.</value>
        [Localizability(LocalizationCategory.Label, Readability = Readability.Readable)]
        public string HintText
        {
            get
            {
                return (string)this.GetValue(HintTextProperty);
            }
            set
            {
                this.SetValue(HintTextProperty, value);
            }
        }

        /// <summary>
        /// Gets whether the control hosted in the current instance has a label.
        /// </summary>
        /// <value>The value of the <see cref="IRibbonControl.HasLabel"/> attached property if the child.</value>
        public bool HasLabel
        {
            get
            {
                return (bool)this.GetValue(HasLabelProperty);
            }
            private set
            {
                // The setter is private, so HasLabel is written only through
                // IRibbonControl.HasLabel.
                this.SetValue(HasLabelProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the id that uniquely identifies the control.
        /// </summary>
        /// <value>The value of the <see cref="IdProperty"/> dependency property.</value>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string Id
        {
            get
            {
                return (string)this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the large image that is used to represent the control.
        /// </summary>
        /// <value>The value of the <see cref="ImageSourceLargeProperty"/> dependency property.</value>
        public ImageSource ImageSourceLarge
        {
            get
            {
                return (ImageSource)this.GetValue(ImageSourceLargeProperty);
            }
            set
            {
                this.SetValue(ImageSourceLargeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the small image that is used to represent the control.
        /// </summary>
        /// <value>The value of the <see cref="ImageSourceSmallProperty"/> dependency property.</value>
        public ImageSource ImageSourceSmall
        {
            get
            {
                return (ImageSource)this.GetValue(ImageSourceSmallProperty);
            }
            set
            {
                this.SetValue(ImageSourceSmallProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the control is highlighted.
        /// </summary>
        /// <value>The value of the <see cref="IsHighlightedProperty"/> dependency property.</value>
        public bool IsHighlighted
        {
            get
            {
                return (bool)this.GetValue(IsHighlightedProperty);
            }
            set
            {
                this.SetValue(IsHighlightedProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the key tip access text.
        /// </summary>
        /// <value>The value of the <see cref="KeyTipAccessTextProperty"/> dependency property.</value>
        [Localizability(LocalizationCategory.Text, Readability = Readability.Readable)]
        public string KeyTipAccessText
        {
            get
            {
                return (string)this.GetValue(KeyTipAccessTextProperty);
            }
            set
            {
                this.SetValue(KeyTipAccessTextProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the control's label.
        /// </summary>
        /// <value>The value of the <see cref="LabelProperty"/> dependency property.</value>
        [Localizability(LocalizationCategory.Label, Readability = Readability.Readable)]
        public string Label
        {
            get
            {
                return (string)this.GetValue(LabelProperty);
            }
            set
            {
                this.SetValue(LabelProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the screen tip description.
        /// </summary>
        /// <value>The value of the <see cref="ScreenTipDescriptionProperty"/> dependency property.</value>
        public object ScreenTipDescription
        {
            get
            {
                return this.GetValue(ScreenTipDescriptionProperty);
            }
            set
            {
                this.SetValue(ScreenTipDescriptionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the screen tip footer.
        /// </summary>
        /// <value>The value of the <see cref="ScreenTipFooterProperty"/> dependency property.</value>
        public object ScreenTipFooter
        {
            get
            {
                return this.GetValue(ScreenTipFooterProperty);
            }
            set
            {
                this.SetValue(ScreenTipFooterProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the screen tip header.
        /// </summary>
        /// <value>The value of the <see cref="ScreenTipHeaderProperty"/> dependency property.</value>
        public object ScreenTipHeader
        {
            get
            {
                return (object)this.GetValue(ScreenTipHeaderProperty);
            }
            set
            {
                this.SetValue(ScreenTipHeaderProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the screen tip help URI.
        /// </summary>
        /// <value>The value of the <see cref="ScreenTipHelpUriProperty"/> dependency property.</value>
        public Uri ScreenTipHelpUri
        {
            get
            {
                return (Uri)this.GetValue(ScreenTipHelpUriProperty);
            }
            set
            {
                this.SetValue(ScreenTipHelpUriProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the screen tip image source.
        /// </summary>
        /// <value>The value of the <see cref="ScreenTipImageSourceProperty"/> dependency property.</value>
        public ImageSource ScreenTipImageSource
        {
            get
            {
                return (ImageSource)this.GetValue(ScreenTipImageSourceProperty);
            }
            set
            {
                this.SetValue(ScreenTipImageSourceProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the variant size.
        /// </summary>
        /// <value>The value of the <see cref="VariantSizeProperty"/> dependency property.</value>
        public VariantSize VariantSize
        {
            get
            {
                return (VariantSize)this.GetValue(VariantSizeProperty);
            }
            set
            {
                this.SetValue(VariantSizeProperty, value);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs after a click event occurs on the control.
        /// </summary>
        [Description("Occurs after a click event occurs on the control.")]
        public event EventHandler<ExecuteRoutedEventArgs> Click
        {
            // The handler is stored with the routed event system rather than a delegate field, so
            // bubbling Click events from inside the control also reach it.
            add { this.AddHandler(ClickEvent, value); }
            remove { this.RemoveHandler(ClickEvent, value); }
        }

        /// <summary>
        /// Occurs when a click event is about to occur on the control, thereby causing any containing menus to close.
        /// </summary>
        [Description("Occurs when a click event is about to occur on the control, thereby causing any containing menus to close.")]
        public event EventHandler<ExecuteRoutedEventArgs> PreviewClick
        {
            // PreviewClick handlers always run before Click handlers, because RaiseClickEvent
            // queues Click after raising this one.
            add { this.AddHandler(PreviewClickEvent, value); }
            remove { this.RemoveHandler(PreviewClickEvent, value); }
        }

        /// <summary>
        /// Occurs before any screen tip on the control is closed.
        /// </summary>
        [Description("Occurs before any screen tip on the control is closed.")]
        public event RoutedEventHandler ScreenTipClosing
        {
            add { this.AddHandler(ScreenTipClosingEvent, value); }
            remove { this.RemoveHandler(ScreenTipClosingEvent, value); }
        }

        /// <summary>
        /// Occurs before any screen tip on the control is opened.
        /// </summary>
        [Description("Occurs before any screen tip on the control is opened.")]
        public event RoutedEventHandler ScreenTipOpening
        {
            add { this.AddHandler(ScreenTipOpeningEvent, value); }
            remove { this.RemoveHandler(ScreenTipOpeningEvent, value); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Called when the value of the <see cref="ContextProperty"/> dependency property changes.
        /// </summary>
        /// <param name="obj">The control whose property changed.</param>
        /// <param name="e">The event data.</param>
        private static void OnContextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The cast holds because this callback is attached only through metadata registered
            // for TextBoxBase.
            TextBoxBase control = (TextBoxBase)obj;
            // Old and new values are unboxed here, and this forwards to the instance virtual that
            // subclasses override.
            control.OnContextChanged((ControlContext)e.OldValue, (ControlContext)e.NewValue);
        }

        /// <summary>
        /// Called when the value of the <see cref="VariantSizeProperty"/> dependency property changes.
        /// </summary>
        /// <param name="obj">The control whose property changed.</param>
        /// <param name="e">The event data.</param>
        private static void OnVariantSizeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Same reasoning as the context callback: the metadata is registered for TextBoxBase,
            // so obj is always one.
            TextBoxBase control = (TextBoxBase)obj;
            // The callback defaults VariantSize to Medium; a change away from that default also
            // reaches this virtual.
            control.OnVariantSizeChanged((VariantSize)e.OldValue, (VariantSize)e.NewValue);
        }

        /// <summary>
        /// Called when the <see cref="ClickEvent"/> routed event occurs.
        /// </summary>
        /// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
        protected virtual void OnClick(ExecuteRoutedEventArgs e)
        {
            // Click routes with this control as its source even when the args came from elsewhere,
            // because RaiseClickEvent hands over the same instance it used for the preview.
            e.RoutedEvent = TextBoxBase.ClickEvent;
            e.Source = this;
            // The routed event is raised before RibbonCommand.InternalExecute, so Click handlers always
            // run before the command logic for this control.
            this.RaiseEvent(e);
            RibbonCommand.InternalExecute(this);
        }

        /// <summary>
        /// Called when the value of the <see cref="Command"/> property changes.
        /// </summary>
        /// <param name="oldCommand">The old command.</param>
        /// <param name="newCommand">The new command.</param>
        protected virtual void OnCommandChanged(ICommand oldCommand, ICommand newCommand)
        {
        }

        /// <summary>
        /// Called when the context has changed.
        /// </summary>
        /// <param name="oldContext">The old context.</param>
        /// <param name="newContext">The new context.</param>
        protected virtual void OnContextChanged(ControlContext oldContext, ControlContext newContext)
        {
        }

        /// <summary>
        /// Returns class-specific <see cref="AutomationPeer"/> subclass to associate with the <see cref="TextBox"/>.
        /// </summary>
        /// <returns>An instance of <see cref="RibbonControlAutomationPeer"/>.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The peer reports an Edit control type so UI Automation clients treat this as an
            // editable field rather than a button.
            return new RibbonControlAutomationPeer(this, AutomationControlType.Edit);
        }

        /// <summary>
        /// Called when a <see cref="TextBoxBase"/> is accessed by a key tip.
        /// </summary>
        /// <param name="keyTipAccessText">The text that was used to determine the control was access by the key tip.</param>
        /// <returns>
        /// true if the access should close any key tip host; otherwise, false.
        /// </returns>
        protected virtual bool OnKeyTipAccessed(string keyTipAccessText)
        {
            // Key tip access only moves keyboard focus into the text box; it does not raise Click
            // or run the command.
            this.Focus();
            // Returning false closes the key tips without clearing the keyboard focus, so the
            // focus stays in the text box.
            return false;
        }

        /// <summary>
        /// Called when the <see cref="PreviewClickEvent"/> routed event occurs.
        /// </summary>
        /// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
        protected virtual void OnPreviewClick(ExecuteRoutedEventArgs e)
        {
            // Source is forced to this control, and the event must be raised here because
            // RaiseClickEvent queues Click right after this returns.
            e.RoutedEvent = TextBoxBase.PreviewClickEvent;
            e.Source = this;
            this.RaiseEvent(e);
        }

        /// <summary>
        /// Called when a dependency property has changed.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Only IsVisible changes trigger the service refresh, and the current Command is
            // passed as both the old and the new value, so the command itself is not treated as
            // changed.
            if (ReferenceEquals(e.Property, IsVisibleProperty))
                RibbonControlService.OnStylePropertyChanged(this, Command, Command);

            // The base call runs after the ribbon refresh, for every property including IsVisible.
            base.OnPropertyChanged(e);
        }

        /// <summary>
        /// Called when the screen tip is closing.
        /// </summary>
        /// <param name="e">The event data.</param>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "OnScreen")]
        protected virtual void OnScreenTipClosing(RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called when the screen tip is opening.
        /// </summary>
        /// <param name="e">The event data.</param>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "OnScreen")]
        protected virtual void OnScreenTipOpening(RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called when the <see cref="VariantSizeProperty"/> dependency property has changed.
        /// </summary>
        /// <param name="oldVariantSize">The old <see cref="VariantSize"/>.</param>
        /// <param name="newVariantSize">The new <see cref="VariantSize"/>.</param>
        protected virtual void OnVariantSizeChanged(VariantSize oldVariantSize, VariantSize newVariantSize)
        {
        }

        /// <summary>
        /// Raises the <see cref="Click"/> routed event.
        /// </summary>
        /// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public void RaiseClickEvent(ExecuteRoutedEventArgs e)
        {
            // This must stay ahead of the BeginInvoke below: it is the only part of the click that
            // runs before the caller returns.
            this.OnPreviewClick(e);
            // The preview is raised synchronously, but Click is queued at Render priority, so
            // every PreviewClick handler (including any that close containing menus) finishes
            // before Click is raised. The same args instance is reused: OnClick overwrites its
            // RoutedEvent and Source, so a handler should not rely on those values once the
            // preview has run. The trailing true is only the delegate's argument, and the delegate
            // ignores it.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Render, new DispatcherOperationCallback(delegate(object arg) { this.OnClick(e); return null; }), true);
        }

        /// <summary>
        /// Updates the value of the <see cref="ICommand.CanExecute"/> method.
        /// </summary>
        protected virtual void UpdateCanExecute()
        {
        }
        #endregion

        #region Explicit Interface Implementation

        /// <summary>
        /// This explicit implementation is the only route for outside code to set HasImage, since
        /// the public property has a private setter.
        /// </summary>
        bool IRibbonControl.HasImage
        {
            get
            {
                return this.HasImage;
            }
            set
            {
                this.HasImage = value;
            }
        }

        /// <summary>
        /// This explicit implementation is the only route for outside code to set HasLabel.
        /// </summary>
        bool IRibbonControl.HasLabel
        {
            get
            {
                return this.HasLabel;
            }
            set
            {
                this.HasLabel = value;
            }
        }

        /// <summary>
        /// This exposes the inherited UIElement.IsVisible to the service under the interface's
        /// name.
        /// </summary>
        bool IRibbonControl.IsVisible
        {
            get
            {
                return this.IsVisible;
            }
        }

        /// <summary>
        /// This routes the interface call to the protected virtual, so an override there also takes
        /// effect for service-driven coercion.
        /// </summary>
        object IRibbonControl.CoerceCommandParameter(DependencyObject dependencyObject, object baseValue)
        {
            return this.CoerceCommandParameter(dependencyObject, baseValue);
        }

        /// <summary>
        /// This forwards to the protected virtual; its return value decides whether any key tip
        /// host closes.
        /// </summary>
        bool IRibbonControl.OnKeyTipAccessed(string keyTipAccessText)
        {
            return this.OnKeyTipAccessed(keyTipAccessText);
        }

        /// <summary>
        /// Key tips reach the text box through the same protected virtual.
        /// </summary>
        bool IKeyTipTarget.PerformKeyTipAccess(string keyTipAccessText)
        {
            return this.OnKeyTipAccessed(keyTipAccessText);
        }

        /// <summary>
        /// The sender and args are ignored; every CanExecuteChanged notification simply triggers a
        /// re-evaluation.
        /// </summary>
        void IRibbonControl.OnCanExecuteChanged(object sender, EventArgs e)
        {
            this.UpdateCanExecute();
        }

        /// <summary>
        /// The service reports command changes here, and this forwards to the protected virtual.
        /// </summary>
        void IRibbonControl.OnCommandChanged(ICommand oldCommand, ICommand newCommand)
        {
            this.OnCommandChanged(oldCommand, newCommand);
        }

        /// <summary>
        /// The sender and property name are ignored, and the service is always asked to refresh the
        /// whole control.
        /// </summary>
        void IRibbonControl.OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RibbonControlService.OnPropertyChanged(this);
        }

        /// <summary>
        /// The same cache instance is returned for the control's lifetime; it holds only the flags
        /// named in its initializer.
        /// </summary>
        RibbonControlService.RoutedEventCache IRibbonControl.RoutedEventCache
        {
            get
            {
                return this.routedEventCache;
            }
        }

        /// <summary>
        /// This forwards to the protected virtual, which does nothing unless a subclass overrides
        /// it.
        /// </summary>
        void IRibbonControl.UpdateCanExecute()
        {
            this.UpdateCanExecute();
        }

        #endregion
    }
}
