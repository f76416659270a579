using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Media;
using QuaneniaSoftware.ComponentModel;
using QuaneniaSoftware.Products.Gauge;
using QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a bar pointer.
	/// </summary>
	public class CircularPointerBar : CircularPointerBase {
		/// <summary>Identifies the BarOrigin dependency property.</summary>
		public static readonly DependencyProperty BarOriginProperty = DependencyProperty.Register("BarOrigin", typeof(PointerBarOrigin), typeof(CircularPointerBar), new FrameworkPropertyMetadata(PointerBarOrigin.Minimum, FrameworkPropertyMetadataOptions.AffectsRender));
		
		/// <summary>
		/// Initializes the <see cref="CircularPointerBar"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularPointerBar() {
			PointerExtentProperty.OverrideMetadata(typeof(CircularPointerBar), new FrameworkPropertyMetadata(Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets the origin of a circular bar gauge pointer.
		/// This is a dependency property.
		/// </summary>
		/// <value>
		/// A <see cref="PointerBarOrigin"/> value representing the origin.
		/// </value>
		public PointerBarOrigin BarOrigin {
			get { return (PointerBarOrigin)this.GetValue(BarOriginProperty); }
			set { this.SetValue(BarOriginProperty, value); }
		}

		/// <summary>
		/// Called when the element should render its visual content.
		/// </summary>
		/// <param name="drawingContext">The context in which to render the visual content.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			
			// Get the value angle
			double valueAngle = ValueAngle;

			Point center = new Point(ActualWidth / 2, ActualHeight / 2);
			Pen borderPen;

			// Get the border pen
			if (BorderBrush != null && 0 != BorderWidth) {
				borderPen = new Pen();

				borderPen.Brush = BorderBrush;
				borderPen.DashStyle = BorderDashStyle;
				borderPen.Thickness = BorderWidth;
			}
			else {
				borderPen = null;
			}

			// Get pointer rim extents
			Unit pointerExtent = PointerExtent;
			double pointerExtentPixels = pointerExtent.GetPixels(Radius);

			// Calculate bar radius
			double beginBarRadius;

			ScalePlacement scalePlacement = ScalePlacement;

			switch (scalePlacement) {
				case ScalePlacement.Inside:
					beginBarRadius = Radius - ScaleBarExtent - ScaleOffset;
					break;
				case ScalePlacement.Overlay:
					beginBarRadius = Radius - (ScaleBarExtent / 2) + (pointerExtentPixels / 2) + ScaleOffset;
					break;
				default: // Outside
					beginBarRadius = Radius + pointerExtentPixels + ScaleOffset;
					break;
			}

			// Get the start angle
			double startAngle = AngleHelper.GetPositiveOrNegativeAngle(StartAngle);

			if ((PointerBarOrigin.Maximum == BarOrigin && !IsReversed) || (PointerBarOrigin.Minimum == BarOrigin && IsReversed)) {
				valueAngle = SweepAngle - valueAngle;
				startAngle = AngleHelper.GetPositiveOrNegativeAngle(startAngle + SweepAngle - valueAngle);
			}
			// Nothing to draw when the bar, measured from its origin, is empty
			if (0 == valueAngle)
				return;

			// Build the pointer geometry
			Geometry geometry = FrameGeometryBase.GetGeometry(new ArcGeometry(center, beginBarRadius, pointerExtentPixels, startAngle, valueAngle));

			// Draw a subtle drop shadow
			if (HasDropShadow)
				DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2);

			// Draw the geometry
			drawingContext.DrawGeometry(Background, borderPen, geometry);

			base.OnRender(drawingContext);
		}

	}
}
