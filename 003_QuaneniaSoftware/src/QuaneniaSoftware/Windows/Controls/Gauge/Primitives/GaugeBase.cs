using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.Products.Gauge;
using QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents a control that groups related, logical units and represents visual moment-to-moment data.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "The element's collection is disposed as a result of the element's lifetime.")]
	[ContentProperty("Items")]
	public abstract class GaugeBase : GaugeElement {

		/// <summary>Identifies the Background dependency property.</summary>
		public static readonly DependencyProperty BackgroundProperty = Control.BackgroundProperty.AddOwner(typeof(GaugeBase), new FrameworkPropertyMetadata(Brushes.Gray, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
		/// <summary>Identifies the IsBackgroundEffectEnabled dependency property.</summary>
		public static readonly DependencyProperty IsBackgroundEffectEnabledProperty = DependencyProperty.Register("IsBackgroundEffectEnabled", typeof(bool), typeof(GaugeBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the IsRimEffectEnabled dependency property.</summary>
		public static readonly DependencyProperty IsRimEffectEnabledProperty = DependencyProperty.Register("IsRimEffectEnabled", typeof(bool), typeof(GaugeBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the Origin dependency property.</summary>
		public static readonly DependencyProperty OriginProperty = DependencyProperty.RegisterAttached("Origin", typeof(CoordinateOrigin), typeof(GaugeBase), new FrameworkPropertyMetadata(CoordinateOrigin.Center, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnOriginChanged)));
		/// <summary>Identifies the RimBrush dependency property.</summary>
		public static readonly DependencyProperty RimBrushProperty = DependencyProperty.Register("RimBrush", typeof(Brush), typeof(GaugeBase), new FrameworkPropertyMetadata(Brushes.DarkGray, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
		/// <summary>Identifies the X dependency property.</summary>
		public static readonly DependencyProperty XProperty = DependencyProperty.RegisterAttached("X", typeof(double), typeof(GaugeBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnXChanged)));
		/// <summary>Identifies the Y dependency property.</summary>
		public static readonly DependencyProperty YProperty = DependencyProperty.RegisterAttached("Y", typeof(double), typeof(GaugeBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnYChanged)));

		private LogicalChildrenCollection<UIElement> innerItems;
		private QuaneniaLicenseToken licenseToken;
		
		/// <summary>
		/// Initializes the <see cref="GaugeBase"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static GaugeBase() {
			UIElement.ClipToBoundsProperty.OverrideMetadata(typeof(GaugeBase), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GaugeBase"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected GaugeBase() {
			innerItems = new LogicalChildrenCollection<UIElement>(this, true);
			
			this.AddHandler(LoadedEvent, new RoutedEventHandler(GaugeBase_Loaded));
			this.AddHandler(UnloadedEvent, new RoutedEventHandler(GaugeBase_Unloaded));
		}

		private void GaugeBase_Loaded(object sender, RoutedEventArgs e) {
			licenseToken = new GaugeLicenseToken(this);
		}

		private static void OnOriginChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			UIElement element = (UIElement)d;
			if (element != null) {
				GaugeBase gauge = VisualTreeHelperExtended.GetAncestor(element, typeof(GaugeBase)) as GaugeBase;
				if (gauge != null) gauge.InvalidateMeasure();
			}
		}

		private void GaugeBase_Unloaded(object sender, RoutedEventArgs e) {
			if (licenseToken != null) {
				licenseToken.Dispose();
				licenseToken = null;
			}
		}

		private static void OnXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			UIElement element = (UIElement)d;
			if (element != null) {
				GaugeBase gauge = VisualTreeHelperExtended.GetAncestor(element, typeof(GaugeBase)) as GaugeBase;
				if (gauge != null) gauge.InvalidateMeasure();
			}
		}

		private static void OnYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			UIElement element = (UIElement)d;
			if (element != null) {
				GaugeBase gauge = VisualTreeHelperExtended.GetAncestor(element, typeof(GaugeBase)) as GaugeBase;
				if (gauge != null) gauge.InvalidateMeasure();
			}
		}

		/// <summary>
		/// Called to re-layout the content of a <see cref="GaugeBase"/>.
		/// </summary>
		/// <param name="finalSize">The size that this object should use to arrange its child elements.</param>
		/// <returns>The actual size that was used after the element was arranged in layout.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			//Arrange the children
			foreach (UIElement item in this.Items)
				if (item != null)
					item.Arrange(new Rect(GetLocation(item, finalSize), item.DesiredSize));
						
			//Call the base element's behavior
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets or sets a brush that describes the background of a control.
		/// This is a dependency property.
		/// </summary>
		/// <value>
		/// A <see cref="Brush"/> that specifies the background. The default is <c>Gray</c>.
		/// </value>
		public Brush Background {
			get { return (Brush)this.GetValue(BackgroundProperty); }
			set { this.SetValue(BackgroundProperty, value); }
		}

		/// <summary>
		/// Gets the location of the element within the gauge by applying the specified size layout constraints to the specified element.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="size">The size to arrange against.</param>
		/// <returns>The location of the element.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected virtual Point GetLocation(UIElement element, Size size) {
			double centerX = size.Width / 2;
			double centerY = size.Height / 2;
			double x = 0;
			double y = 0;

			// Get the origin of the gauge gadget
			CoordinateOrigin coordinateOrigin = GetOrigin(element);

			switch (coordinateOrigin) {
				case CoordinateOrigin.TopLeft:
					x = 0;
					y = 0;
					break;
				case CoordinateOrigin.TopRight:
					x = size.Width;
					y = 0;
					break;
				case CoordinateOrigin.BottomLeft:
					x = 0;
					y = size.Height;
					break;
				case CoordinateOrigin.BottomRight:
					x = size.Width;
					y = size.Height;
					break;
				case CoordinateOrigin.CenterTop:
					x = centerX;
					y = 0;
					break;
				case CoordinateOrigin.CenterBottom:
					x = centerX;
					y = size.Height;
					break;
				case CoordinateOrigin.MiddleLeft:
					x = 0;
					y = centerY;
					break;
				case CoordinateOrigin.MiddleRight:
					x = size.Width;
					y = centerY;
					break;
				default:
					x = centerX;
					y = centerY;
					break;
			}

			x = x + GetX(element);
			y = y + GetY(element);

			HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center;
			VerticalAlignment verticalAlignment = VerticalAlignment.Center;

			FrameworkElement frameworkElement = element as FrameworkElement;
			if (frameworkElement != null) {
				horizontalAlignment = frameworkElement.HorizontalAlignment;
				verticalAlignment = frameworkElement.VerticalAlignment;
			}

			// Get positions based on element alignment
			if (horizontalAlignment == HorizontalAlignment.Right) {
				x = x - element.DesiredSize.Width;
			}
			else if (horizontalAlignment != HorizontalAlignment.Left) {
				x = x - (element.DesiredSize.Width / 2);
			}

			if (verticalAlignment == VerticalAlignment.Bottom) {
				y = y - element.DesiredSize.Height;
			}
			else if (verticalAlignment != VerticalAlignment.Top) {
				y = y - (element.DesiredSize.Height / 2);
			}

			return new Point(x, y);
		}

		/// <summary>
		/// Gets the value of the <see cref="OriginProperty"/> attached property.
		/// </summary>
		/// <param name="obj">The attached object.</param>
		/// <returns>The value of the <see cref="OriginProperty"/> attached property.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static CoordinateOrigin GetOrigin(DependencyObject obj) {
			return (CoordinateOrigin)obj.GetValue(OriginProperty);
		}

		/// <summary>
		/// Gets the value of the <see cref="XProperty"/> attached property.
		/// </summary>
		/// <param name="obj">The attached object.</param>
		/// <returns>The value of the <see cref="XProperty"/> attached property.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetX(DependencyObject obj) {
			return (double)obj.GetValue(XProperty);
		}

		/// <summary>
		/// Gets the value of the <see cref="YProperty"/> attached property.
		/// </summary>
		/// <param name="obj">The attached object.</param>
		/// <returns>The value of the <see cref="YProperty"/> attached property.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetY(DependencyObject obj) {
			return (double)obj.GetValue(YProperty);
		}

		/// <summary>
		/// Gets or sets a value indicating whether the background effect is enabled.
		/// This is a dependency property.
		/// </summary>
		/// <value>
		/// <c>true</c> if the background effect is enabled; otherwise, <c>false</c>.
		/// </value>
		public bool IsBackgroundEffectEnabled {
			get { return (bool)this.GetValue(IsBackgroundEffectEnabledProperty); }
			set { this.SetValue(IsBackgroundEffectEnabledProperty, value); }
		}
	  
		/// <summary>
		/// Gets or sets a value indicating whether the rim effect is enabled.
		/// This is a dependency property.
		/// </summary>
		/// <value>
		/// <c>true</c> if the rim effect is enabled; otherwise, <c>false</c>.
		/// </value>
		public bool IsRimEffectEnabled {
			get { return (bool)this.GetValue(IsRimEffectEnabledProperty); }
			set { this.SetValue(IsRimEffectEnabledProperty, value); }
		}
		
		/// <summary>
		/// Gets the child collection of the <see cref="GaugeBase"/>.
		/// </summary>
		/// <value>
		/// The child collection of the <see cref="GaugeBase"/>.
		/// </value>
		public LogicalChildrenCollection<UIElement> Items {
			get { return innerItems; }
		}

		/// <summary>
		/// Gets an enumerator for the element's logical child elements.
		/// </summary>
		/// <value>The logical child (UI) elements.</value>
		protected override IEnumerator LogicalChildren {
			get {
				return LogicalTreeHelperExtended.Merge(new object[] { base.LogicalChildren, Items });
			}
		}

		/// <summary>
		/// Provides the behavior for the Measure pass of Avalon layout. Classes can override this method to define their own Measure pass behavior.
		/// </summary>
		/// <param name="availableSize">The available size that this object can give to child objects. Infinity can be specified as a value to indicate that the object will size to whatever content is available.</param>
		/// <returns>
		/// The size that this object determines it needs during layout, based on its calculations of the allocated sizes for child objects; or based on other considerations, such as a fixed container size.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize) {
			//Measure the children
			Size constraint = new Size(Double.PositiveInfinity, Double.PositiveInfinity);
			foreach (UIElement item in this.Items) {
				if (item != null) item.Measure(constraint);
			}

			//Call the base element's behavior
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Returns class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> subclass to return as part of the WPF automation infrastructure.
		/// </summary>
		/// <returns>
		/// The class-specific subclass that should return as part of the WPF automation infrastructure.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new GaugeBaseAutomationPeer(this);
		}
		
		/// <summary>
		/// Gets or sets the gauge's coordinate origin.
		/// This is a dependency property.
		/// </summary>
		/// <value>
		/// The gauge's coordinate origin.
		/// </value>
		public CoordinateOrigin Origin {
			get { return (CoordinateOrigin)this.GetValue(OriginProperty); }
			set { this.SetValue(OriginProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush that describes the exterior border of the control.
		/// This is a dependency property.
		/// </summary>
		/// <value>
		/// A <see cref="Brush"/> that specifies the rim's color. The default is <c>DarkGray</c>.
		/// </value>
		public Brush RimBrush {
			get { return (Brush)this.GetValue(RimBrushProperty); }
			set { this.SetValue(RimBrushProperty, value); }
		}
	  
		/// <summary>
		/// Sets the value of the <see cref="OriginProperty"/> attached property.
		/// </summary>
		/// <param name="obj">The attached object.</param>
		/// <param name="value">The property value.</param>
		public static void SetOrigin(DependencyObject obj, CoordinateOrigin value) {
			obj.SetValue(OriginProperty, value);
		}

		/// <summary>
		/// Sets the value of the <see cref="XProperty"/> attached property.
		/// </summary>
		/// <param name="obj">The attached object.</param>
		/// <param name="value">The property value.</param>
		public static void SetX(DependencyObject obj, double value) {
			obj.SetValue(XProperty, value);
		}

		/// <summary>
		/// Sets the value of the <see cref="YProperty"/> attached property.
		/// </summary>
		/// <param name="obj">The attached object.</param>
		/// <param name="value">The property value.</param>
		public static void SetY(DependencyObject obj, double value) {
			obj.SetValue(YProperty, value);
		}

		/// <summary>
		/// Shows the About window.
		/// </summary>
		public void ShowAboutWindow() {
			if (licenseToken != null) {
				licenseToken.ShowAboutWindow();
			}
		}

		/// <summary>
		/// Gets or sets the gauge's horizontal location for positioning by legend and indicator items.
		/// This is a dependency property.
		/// </summary>
		/// <value>
		/// The x-coordinate of the gauge.
		/// </value>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "X")]
		public double X {
			get { return (double)this.GetValue(XProperty); }
			set { this.SetValue(XProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the gauge's vertical location for positioning by legend and indicator items.
		/// This is a dependency property.
		/// </summary>
		/// <value>
		/// The y-coordinate of the gauge.
		/// </value>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Y")]
		public double Y {
			get { return (double)this.GetValue(YProperty); }
			set { this.SetValue(YProperty, value); }
		}

	}

}
