using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Gauge;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using QuaneniaSoftware.Windows.Data;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>
	/// Represents a scale with a circular orientation.
	/// </summary>
	[ContentProperty("TickSets")]
	public class CircularScale : ScaleBase {
		
		private CircularTickSetCollection tickSets;	// The collection of tick sets

		/// <summary>Identifies the <see cref="Radius"/> dependency property.</summary>
		public static readonly DependencyProperty RadiusProperty;
		
		/// <summary>Identifies the <see cref="StartAngle"/> dependency property.</summary>
		public static readonly DependencyProperty StartAngleProperty;
		
		/// <summary>Identifies the <see cref="SweepAngle"/> dependency property.</summary>
		public static readonly DependencyProperty SweepAngleProperty;

		/// <summary>
		/// Initializes static members of the <see cref="CircularScale"/> class.
		/// </summary>
		static CircularScale() {
			RadiusProperty = DependencyProperty.RegisterAttached("Radius", typeof(double), typeof(CircularScale), new FrameworkPropertyMetadata(30d, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), new ValidateValueCallback(a => ValidationHelper.ValidateDoubleIsGreaterThanOrEqual(a, 1d)));
			StartAngleProperty = DependencyProperty.RegisterAttached("StartAngle", typeof(double), typeof(CircularScale), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), new ValidateValueCallback(a => ValidationHelper.ValidateDoubleIsBetweenInclusive(a, 0d, 360d)));
			SweepAngleProperty = DependencyProperty.RegisterAttached("SweepAngle", typeof(double), typeof(CircularScale), new FrameworkPropertyMetadata(360d, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), new ValidateValueCallback(a => ValidationHelper.ValidateDoubleIsBetweenInclusive(a, 0d, 360d)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularScale"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public CircularScale() {
			this.BarExtent = Unit.Pixel(5d);
			this.tickSets = new CircularTickSetCollection(this);
		}

		/// <summary>
		/// Arranges the content of the scale.
		/// </summary>
		/// <param name="finalSize">The area available for arranging the scale.</param>
		/// <returns>The scale arranged.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			Rect fullRect = new Rect(new Point(0d, 0d), finalSize);
			foreach (CircularTickSet tickSet in this.TickSets)
				tickSet.Arrange(fullRect);
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets the value of the <see cref="RadiusProperty"/> dependency property on an object.
		/// </summary>
		/// <param name="obj">The object on which to retrieve the value of the <see cref="RadiusProperty"/> dependency property.</param>
		/// <returns>The value of the <see cref="RadiusProperty"/> dependency property on an object.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetRadius(DependencyObject obj) {
			return (double)obj.GetValue(CircularScale.RadiusProperty);
		}

		/// <summary>
		/// Gets the value of the <see cref="StartAngleProperty"/> dependency property on an object.
		/// </summary>
		/// <param name="obj">The object on which to retrieve the value of the <see cref="StartAngleProperty"/> dependency property.</param>
		/// <returns>The value of the <see cref="StartAngleProperty"/> dependency property on an object.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetStartAngle(DependencyObject obj) {
			return (double)obj.GetValue(CircularScale.StartAngleProperty);
		}

		/// <summary>
		/// Gets the value of the <see cref="SweepAngleProperty"/> dependency property on an object.
		/// </summary>
		/// <param name="obj">The object on which to retrieve the value of the <see cref="SweepAngleProperty"/> dependency property.</param>
		/// <returns>The value of the <see cref="SweepAngleProperty"/> dependency property on an object.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetSweepAngle(DependencyObject obj) {
			return (double)obj.GetValue(CircularScale.SweepAngleProperty);
		}

		/// <summary>
		/// Gets a collection of logical child objects of the <see cref="CircularScale"/>.
		/// </summary>
		/// <value>An enumerator of the collection of logical child objects of the <see cref="CircularScale"/>.</value>
		protected override IEnumerator LogicalChildren {
			get {
				return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.TickSets);
			}
		}

		/// <summary>
		/// Measures the child elements of a <see cref="CircularScale"/>.
		/// </summary>
		/// <param name="availableSize">The size available to the scale</param>
		/// <returns>The size that the scale requires.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			Size size = new Size(double.PositiveInfinity, double.PositiveInfinity);
			foreach (CircularTickSet tickSet in this.TickSets)
				tickSet.Measure(size);
			return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
		}

		/// <summary>
		/// Renders the content of the <see cref="CircularScale"/>.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> for drawing.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			Geometry geo = null;
			Pen pen = null;
			if (this.IsBarVisible) {
				Point center = new Point(this.ActualWidth / 2d, this.ActualHeight / 2d);
				double GapArcInRadiansHalf = this.BarExtent.GetPixels(this.Radius);
				geo = FrameGeometryBase.ToGeometry(new ArcGeometry(center, this.Radius, GapArcInRadiansHalf, this.StartAngle, this.SweepAngle));
				pen = null;
				if ((0d != this.BorderWidth) && (this.BorderBrush != null)) {
					pen = new Pen();
					pen.Brush = this.BorderBrush;
					pen.Thickness = this.BorderWidth;
					pen.DashStyle = this.BorderDashStyle;
				}
				drawingContext.DrawGeometry(this.Background, pen, geo);
			}
			base.OnRender(drawingContext);
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="RadiusProperty"/> dependency property on the <see cref="CircularScale"/>.
		/// </summary>
		/// <value>The radius of the <see cref="CircularScale"/>; the default value is 30.</value>
		public double Radius {
			get { return (double)this.GetValue(CircularScale.RadiusProperty); }
			set { this.SetValue(CircularScale.RadiusProperty, value); }
		}

		/// <summary>
		/// Sets the value of the <see cref="RadiusProperty"/> dependency property on an object.
		/// </summary>
		/// <param name="obj">The object on which to set the value of the <see cref="RadiusProperty"/> dependency property.</param>
		/// <param name="value">The value of the <see cref="RadiusProperty"/> dependency property on an object.</param>
		public static void SetRadius(DependencyObject obj, double value) {
			obj.SetValue(CircularScale.RadiusProperty, value);
		}

		/// <summary>
		/// Sets the value of the <see cref="StartAngleProperty"/> dependency property on an object.
		/// </summary>
		/// <param name="obj">The object on which to set the value of the <see cref="StartAngleProperty"/> dependency property.</param>
		/// <param name="value">The value of the <see cref="StartAngleProperty"/> dependency property on an object.</param>
		public static void SetStartAngle(DependencyObject obj, double value) {
			obj.SetValue(CircularScale.StartAngleProperty, value);
		}

		/// <summary>
		/// Sets the value of the <see cref="SweepAngleProperty"/> dependency property on an object.
		/// </summary>
		/// <param name="obj">The object on which to set the value of the <see cref="SweepAngleProperty"/> dependency property.</param>
		/// <param name="value">The value of the <see cref="SweepAngleProperty"/> dependency property on an object.</param>
		public static void SetSweepAngle(DependencyObject obj, double value) {
			obj.SetValue(CircularScale.SweepAngleProperty, value);
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="StartAngleProperty"/> dependency property on the <see cref="CircularScale"/>.
		/// </summary>
		/// <value>The start angle of the <see cref="CircularScale"/>; the default value is 0.</value>
		public double StartAngle {
			get { return (double)this.GetValue(CircularScale.StartAngleProperty); }
			set { this.SetValue(CircularScale.StartAngleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="SweepAngleProperty"/> dependency property on the <see cref="CircularScale"/>.
		/// </summary>
		/// <value>The sweep angle of the <see cref="CircularScale"/>; the default value is 360.</value>
		public double SweepAngle {
			get { return (double)this.GetValue(CircularScale.SweepAngleProperty); }
			set { this.SetValue(CircularScale.SweepAngleProperty, value); }
		}

		/// <summary>
		/// Gets the collection of circular tick sets.
		/// </summary>
		/// <value>An <see cref="CircularTickSetCollection"/> instance that represents the collection of circular tick sets.</value>
		public CircularTickSetCollection TickSets {
			get { return this.tickSets; }
		}

	}
}
