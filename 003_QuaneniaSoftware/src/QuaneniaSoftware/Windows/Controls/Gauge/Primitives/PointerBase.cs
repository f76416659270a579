namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Media;
    using QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers;
    using QuaneniaSoftware.Windows.Data;

    /// <summary>
    /// Represents the base class a pointer.
    /// </summary>
    public abstract class PointerBase : GaugeElement {

        /// <summary>
        /// Identifies the <see cref="PointerBase.ValueChanged"/> routed event.
        /// </summary>
        public static readonly RoutedEvent ValueChangedEvent;

        /// <summary>
        /// Identifies the <see cref="PointerBase.Background"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BackgroundProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.BorderBrush"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BorderBrushProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.BorderDashStyle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BorderDashStyleProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.BorderWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BorderWidthProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.DampeningMaximumDuration"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DampeningMaximumDurationProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.DampeningMinimumDuration"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DampeningMinimumDurationProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.HasDropShadow"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HasDropShadowProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.PointerAscent"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PointerAscentProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.PointerExtent"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PointerExtentProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.ScaleOffset"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ScaleOffsetProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.ScalePlacement"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ScalePlacementProperty;

        /// <summary>
        /// Identifies the <see cref="PointerBase.Value"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty;

        /// <summary>
        /// Occurs when the <see cref="PointerBase.Value"/> property is changed.
        /// </summary>
        [Description("Occurs when the Value property is changed.")]
        public event EventHandler<DoublePropertyChangedRoutedEventArgs> ValueChanged {
            add { AddHandler(PointerBase.ValueChangedEvent, value); }
            remove { RemoveHandler(PointerBase.ValueChangedEvent, value); }
        }

        /// <summary>
        /// Initializes the <see cref="PointerBase"/> class.
        /// </summary>
        [
        SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")
        ]
        static PointerBase() {
            PointerBase.ValueChangedEvent = EventManager.RegisterRoutedEvent(global::Module.Decode("", 13), RoutingStrategy.Bubble, typeof(EventHandler<DoublePropertyChangedRoutedEventArgs>), typeof(PointerBase));
            PointerBase.BackgroundProperty = ScaleBase.BackgroundProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(Brushes.DarkGray, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
            PointerBase.BorderBrushProperty = ScaleBase.BorderBrushProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
            PointerBase.BorderDashStyleProperty = ScaleBase.BorderDashStyleProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(DashStyles.Solid, FrameworkPropertyMetadataOptions.AffectsRender));
            PointerBase.BorderWidthProperty = ScaleBase.BorderWidthProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
            PointerBase.DampeningMaximumDurationProperty = DependencyProperty.Register(global::Module.Decode("", 13), typeof(Duration), typeof(PointerBase), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(750))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));
            PointerBase.DampeningMinimumDurationProperty = DependencyProperty.Register(global::Module.Decode("", 13), typeof(Duration), typeof(PointerBase), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(250))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));
            PointerBase.HasDropShadowProperty = ToolTipService.HasDropShadowProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
            PointerBase.PointerAscentProperty = DependencyProperty.Register(global::Module.Decode("", 13), typeof(Unit), typeof(PointerBase), new FrameworkPropertyMetadata(Unit.Empty, FrameworkPropertyMetadataOptions.AffectsRender));
            PointerBase.PointerExtentProperty = DependencyProperty.Register(global::Module.Decode("", 13), typeof(Unit), typeof(PointerBase), new FrameworkPropertyMetadata(Unit.Empty, FrameworkPropertyMetadataOptions.AffectsRender));
            PointerBase.ScaleOffsetProperty = DependencyProperty.Register(global::Module.Decode("", 13), typeof(Double), typeof(PointerBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
            PointerBase.ScalePlacementProperty = DependencyProperty.Register(global::Module.Decode("", 13), typeof(ScalePlacement), typeof(PointerBase), new FrameworkPropertyMetadata(ScalePlacement.Overlay, FrameworkPropertyMetadataOptions.AffectsRender));
            PointerBase.ValueProperty = DependencyProperty.Register(global::Module.Decode("", 13), typeof(Double), typeof(PointerBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(PointerBase.OnValueChanged), new CoerceValueCallback(PointerBase.OnCoerceValue)));
            TickSetBase.MaximumProperty.OverrideMetadata(typeof(PointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(PointerBase.OnMaximumChanged)));
            TickSetBase.MinimumProperty.OverrideMetadata(typeof(PointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(PointerBase.OnMinimumChanged)));
        }

        private static object OnCoerceValue(DependencyObject d, object baseValue) {
            PointerBase pointer;
            double value;
            pointer = (PointerBase)d;
            value = (double)baseValue;
            if (value < pointer.Minimum) {
                return pointer.Minimum;
            }
            if (value > pointer.Maximum) {
                return pointer.Maximum;
            }
            return baseValue;
        }
        private static void OnMaximumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            PointerBase pointer;
            pointer = (PointerBase)d;
            pointer.CoerceValue(ValueProperty);
            PointerBaseAutomationPeer peer = UIElementAutomationPeer.FromElement(pointer) as PointerBaseAutomationPeer;
            if (peer == null) {
                return;
            }
            peer.RaiseMaximumChanged((double)e.OldValue, (double)e.NewValue);
        }

        private static void OnMinimumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            PointerBase pointer;
            pointer = (PointerBase)d;
            pointer.CoerceValue(ValueProperty);
            PointerBaseAutomationPeer peer = UIElementAutomationPeer.FromElement(pointer) as PointerBaseAutomationPeer;
            if (peer != null) {
                peer.RaiseMinimumChanged((double)e.OldValue, (double)e.NewValue);
            }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            PointerBase pointer;
            pointer = (PointerBase)d;
            pointer.OnValueChanged((double)e.OldValue, (double)e.NewValue);
            PointerBaseAutomationPeer peer = UIElementAutomationPeer.FromElement(pointer) as PointerBaseAutomationPeer;
            if (peer != null) {
                peer.RaiseValueChanged((double)e.OldValue, (double)e.NewValue);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to fill the interior of the element.
        /// </summary>
        /// <value>The brush used to fill the interior of the element. The default
        /// value is <see cref="Brushes.DarkGray"/>.</value>
        public Brush Background {
            get { return (Brush)GetValue(PointerBase.BackgroundProperty); }
            set { SetValue(PointerBase.BackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the brush to used to outline the interior of the element.
        /// </summary>
        /// <value>The brush to used to outline the interior of the element. The default
        /// value is <see cref="Brushes.Black"/>.</value>
        public Brush BorderBrush {
            get { return (Brush)GetValue(PointerBase.BorderBrushProperty); }
            set { SetValue(PointerBase.BorderBrushProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="DashStyle"/> of the element's border.
        /// </summary>
        /// <value>The <see cref="DashStyle"/> of the element's border. The default
        /// value is <b>solid</b>.</value>
        public DashStyle BorderDashStyle {
            get { return (DashStyle)GetValue(PointerBase.BorderDashStyleProperty); }
            set { SetValue(PointerBase.BorderDashStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="double"/> width of the element's border.
        /// </summary>
        /// <value>The <see cref="double"/> width of the element's border. The default
        /// value is <b>0.0</b></value>
        public double BorderWidth {
            get { return (double)GetValue(PointerBase.BorderWidthProperty); }
            set { SetValue(PointerBase.BorderWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximum amount of time to update the pointer when in dampened mode.
        /// </summary>
        /// <value>The maximum amount of time to update the pointer when in dampened mode.  The
        /// default value is 750 milliseconds.</value>
        public Duration DampeningMaximumDuration {
            get { return (Duration)GetValue(PointerBase.DampeningMaximumDurationProperty); }
            set { SetValue(PointerBase.DampeningMaximumDurationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimum amount of time to update the pointer when in dampened mode.
        /// </summary>
        /// <value>The minimum amount of time to update the pointer when in dampened mode. The
        /// default value is 250 milliseconds.</value>
        public Duration DampeningMinimumDuration {
            get { return (Duration)GetValue(PointerBase.DampeningMinimumDurationProperty); }
            set { SetValue(PointerBase.DampeningMinimumDurationProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has drop shadow.
        /// </summary>
        /// <value><c>true</c> if this instance has drop shadow; otherwise, <c>false</c>.</value>
        public bool HasDropShadow {
            get { return (bool)GetValue(PointerBase.HasDropShadowProperty); }
            set { SetValue(PointerBase.HasDropShadowProperty, value); }
        }

        /// <summary>
        /// Gets a value indicating whether this tick set's orientation contains a reversed internal dimension.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this tick set's orientation contains a reversed dimension; otherwise, <c>false</c>.
        /// </value>
        protected bool IsReversed {
            get { return (bool)GetValue(TickSetBase.IsReversedProperty); }
        }

        /// <summary>
        /// Gets the maximum value.
        /// </summary>
        /// <value>The maximum value.</value>
        /// <remarks>
        /// The value of this property is derived from the <see cref="TickSetBase.Maximum"/> property
        /// of the parent tick set, or the tick set collection, gauge collection or gauge
        /// that ultimately contains this instance.
        /// </remarks>
        protected internal double Maximum {
            get { return (double)GetValue(TickSetBase.MaximumProperty); }
        }

        /// <summary>
        /// Gets the minimum value.
        /// </summary>
        /// <value>The minimum value.</value>
        /// <remarks>
        /// The value of this property is derived from the <see cref="TickSetBase.Minimum"/> property
        /// of the parent tick set, or the tick set collection, gauge collection or gauge
        /// that ultimately contains this instance.
        /// </remarks>
        protected internal double Minimum {
            get { return (double)GetValue(TickSetBase.MinimumProperty); }
        }

        /// <summary>
        /// When implemented in a derived class, returns class-specific System.Windows.FrameworkElementAutomationPeer subclass to
        /// be used for the System.Windows.FrameworkElement.This method to be called by System.Windows.UIElement.OnCreateAutomationPeer(),
        /// which returns an automation peer.
        /// </summary>
        /// <returns>
        /// A new automation peer for this
        /// instance of <see cref="PointerBase"/>, or null if the sub-class chooses
        /// not to be represented in UI automation.
        /// </returns>
        protected override AutomationPeer OnCreateAutomationPeer() {
            return new PointerBaseAutomationPeer(this);
        }

        /// <summary>
        /// When implemented in a derived class, handles the <see cref="PointerBase.Value"/> property being changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnValueChanged(double oldValue, double newValue) {
            DoublePropertyChangedRoutedEventArgs args = new DoublePropertyChangedRoutedEventArgs(PointerBase.ValueChangedEvent, oldValue, newValue);
            args.Source = this;
            this.RaiseEvent(args);
        }

        /// <summary>
        /// Gets or sets the ascent of the pointer.
        /// </summary>
        /// <value>The ascent of the pointer.</value>
        public Unit PointerAscent {
            get { return (Unit)GetValue(PointerBase.PointerAscentProperty); }
            set { SetValue(PointerBase.PointerAscentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the extent of the pointer.
        /// </summary>
        /// <value>The extent of the pointer.</value>
        public Unit PointerExtent {
            get { return (Unit)GetValue(PointerBase.PointerExtentProperty); }
            set { SetValue(PointerBase.PointerExtentProperty, value); }
        }
        /// <summary>
        /// Gets or sets the scale offset.
        /// </summary>
        /// <value>The scale offset.</value>
        public Double ScaleOffset {
            get { return (double)GetValue(PointerBase.ScaleOffsetProperty); }
            set { SetValue(PointerBase.ScaleOffsetProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="ScalePlacement"/> for the pointer.
        /// </summary>
        /// <value>The <see cref="ScalePlacement"/> for the pointer.</value>
        public ScalePlacement ScalePlacement {
            get { return (ScalePlacement)GetValue(PointerBase.ScalePlacementProperty); }
            set { SetValue(PointerBase.ScalePlacementProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the pointer.
        /// </summary>
        /// <value>The value of the pointer. The default value is <b>0.0</b>.</value>
        [
        SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")
        ]
        public double Value {
            get { return (double)GetValue(PointerBase.ValueProperty); }
            set { SetValue(PointerBase.ValueProperty, value); }
        }
    }
}
