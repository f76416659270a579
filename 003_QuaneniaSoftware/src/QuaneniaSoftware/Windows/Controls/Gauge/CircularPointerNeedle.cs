/*
 * Draws a gauge pointer by building one shape for the selected needle type and rotating the
 * drawing context so that shape turns with the pointer's value. Every built-in shape is laid out
 * pointing along the positive X axis from the control's center. A single rotation about that
 * center then turns it to the value angle. Thickness and length come from the ascent and extent
 * units, resolved against Radius on each render. The pointer's border, fill and drop shadow
 * settings are shared by every needle type except the custom image.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge {
	using QuaneniaSoftware;
	using QuaneniaSoftware.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
	using System.Windows;
	using System.Windows.Media;
	using System.Diagnostics.CodeAnalysis;
	
	/// <summary>Represents a circular pointer.</summary>
	public class CircularPointerNeedle : CircularPointerBase {
		
		/// <summary>
		/// Gradient type used only for the knob's highlight brush, passed through unchanged to the
		/// brush factory.
		/// </summary>
		private const LinearGradientType KnobHighlightGradientType = (LinearGradientType)5;
		
		/// <summary>Identifies the <see cref="Geometry"/> dependency property.</summary>
		public static readonly DependencyProperty GeometryProperty = DependencyProperty.Register("Geometry", typeof(Geometry), typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		
		/// <summary>Identifies the <see cref="ImageSource"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		
		/// <summary>Identifies the <see cref="NeedleType"/> dependency property.</summary>
		public static readonly DependencyProperty NeedleTypeProperty = DependencyProperty.Register("NeedleType", typeof(PointerNeedleType), typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(PointerNeedleType.Rectangle, FrameworkPropertyMetadataOptions.AffectsRender));
		
		#region Constructors
		
		/// <summary>Initializes the <see cref="CircularPointerNeedle"/> class.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularPointerNeedle() {
			// Overrides the inherited defaults for this pointer type only; the ascent becomes the
			// needle's thickness and the extent its length when OnRender resolves them with
			// GetPixels(Radius).
			PointerBase.PointerAscentProperty.OverrideMetadata(typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(Unit.Percentage(10), FrameworkPropertyMetadataOptions.AffectsRender));
			PointerBase.PointerExtentProperty.OverrideMetadata(typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(Unit.Percentage(100), FrameworkPropertyMetadataOptions.AffectsRender));
		}
		
		#endregion
		
		#region Public Members
		
		/// <summary>
		/// Gets or sets a geometry that is drawn at the end of the pointer.
		/// </summary>
		/// <value>A geometry that is drawn at the end of the pointer.</value>
		public Geometry Geometry {
			// Setting this only changes what is drawn when NeedleType is CustomGeometry;
			// AffectsRender on the property triggers a redraw.
			get { return (Geometry)GetValue(CircularPointerNeedle.GeometryProperty); }
			set { SetValue(CircularPointerNeedle.GeometryProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets an image source that is drawn at the end of the pointer.
		/// </summary>
		/// <value>An image source that is drawn at the end of the pointer.</value>
		public ImageSource ImageSource {
			// Used only by the CustomImage needle type, which draws the image at its own size.
			get { return (ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// Gets or sets the type of needle.
		/// </summary>
		/// <value>One of the <see cref="PointerNeedleType"/> values. The default is <c>PointerNeedleType.Rectangle</c>.</value>
		public PointerNeedleType NeedleType {
			// Selects the branch taken in OnRender; a value with no matching case draws no needle,
			// though base rendering still runs.
			get { return (PointerNeedleType)GetValue(CircularPointerNeedle.NeedleTypeProperty); }
			set { SetValue(CircularPointerNeedle.NeedleTypeProperty, value); }
		}
		
		#endregion
		
		#region Protected Members
		
		#pragma warning disable 1573, 1591

		/// <summary>
		/// Draws the content of a gauge.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element.  This context is provided to the layout system.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		protected override void OnRender(DrawingContext drawingContext) {
			// Each shape case reuses some of these locals, so they are declared once outside the
			// switch.
			Pen pen = null;
			double height = 0, width = 0;
			Geometry geometry = null, pointerGeometry = null;
			CombinedGeometry combinedGeometry = null, rotateGeometry = null;
			Geometry bluntFrontGeometry = null;
			CombinedGeometry bluntFrontCombinedGeometry = null;
			Geometry sharpGeometry = null;
			CombinedGeometry combinedTriangleGeometry = null;
			Brush highlightBrush = null;
	
			// Final screen angle is the value's angle plus the scale's start angle; all shapes
			// below are drawn unrotated and this one rotation turns them.
			double angleToHand = this.ValueAngle + this.StartAngle;
			Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			// The rotation is pushed before any drawing and popped in the finally block, so an
			// exception in a case cannot leave the rotation applied to later drawing on this
			// context.
			drawingContext.PushTransform(new RotateTransform(angleToHand, center.X, center.Y));
			try {
				pen = null;
				// With no brush or a zero width the pen stays null and shapes are filled without
				// an outline.
				if ((this.BorderBrush != null) && (this.BorderWidth != 0d))
					pen = new Pen { Brush = this.BorderBrush, DashStyle = this.BorderDashStyle, Thickness = this.BorderWidth };
				
				Unit pointerAscent = this.PointerAscent;
				// Height is the needle's thickness across its axis.
				height = pointerAscent.GetPixels(Radius);
				Unit pointerExtent = this.PointerExtent;
				// Width is the needle's length along its axis from the center, except for Knob,
				// where it is the knob's radius.
				width = pointerExtent.GetPixels(Radius);
				
				// Customize needle type
				PointerNeedleType needleType = this.NeedleType;
				switch (needleType) {
					case PointerNeedleType.Rectangle:
					{
						// The rectangle starts at the center and runs right, centered vertically
						// on the axis; with center (100,100), height 10 and width 80 it is
						// Rect(100,95,80,10).
						geometry = new RectangleGeometry(new Rect(center.X, center.Y - height / 2, width, height));
						// The shadow is drawn before the fill so the needle paints over it; the
						// same order is kept in every case.
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, geometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, geometry);
						break;
					}
					case PointerNeedleType.RoundedRectangle:
					{
						// Same layout as Rectangle with 3-pixel corner radii.
						geometry = new RectangleGeometry(new Rect(center.X, center.Y - height / 2, width, height), 3, 3);
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, geometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, geometry);
						break;
					}
					case PointerNeedleType.PivotRectangle:
					{
						// Union merges the bar and hub into one outline, so the pen strokes the
						// outer edge only and no seam shows where they overlap.
						combinedGeometry = new CombinedGeometry();
						combinedGeometry.GeometryCombineMode = GeometryCombineMode.Union;
						// Pivot variants start 20% of the length behind the center so a tail shows
						// past the hub; with width 80 the bar runs from 16 px behind the center to
						// 64 px ahead.
						combinedGeometry.Geometry1 = new RectangleGeometry(new Rect(center.X - (width * 0.2), center.Y - height / 2, width, height));
						// Hub circle of radius height centered on the pivot, so it is twice as
						// wide as the bar is thick.
						combinedGeometry.Geometry2 = new EllipseGeometry(new Rect(center.X - (height), center.Y - height, height * 2, height * 2));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, combinedGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, combinedGeometry);
						break;
					}
					case PointerNeedleType.PivotRoundedRectangle:
					{
						combinedGeometry = new CombinedGeometry();
						combinedGeometry.GeometryCombineMode = GeometryCombineMode.Union;
						combinedGeometry.Geometry1 = new RectangleGeometry(new Rect(center.X - (width * 0.2), center.Y - height / 2, width, height), 3, 3);
						combinedGeometry.Geometry2 = new EllipseGeometry(new Rect(center.X - (height), center.Y - height, height * 2, height * 2));

						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, combinedGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, combinedGeometry);
						break;
					}
					case PointerNeedleType.PivotSwordBlunt:
					{
						// Blunt and sharp variants differ only in the axis passed to the frame
						// geometry: Vertical for blunt, Horizontal for sharp.
						bluntFrontGeometry = FrameGeometryBase.GetGeometry(new ArrowFrameGeometry(new Rect(center.X - (width * 0.2), center.Y - height / 2, width, height), Axis.Vertical, Direction.Right));
						
						combinedGeometry = new CombinedGeometry();
						combinedGeometry.GeometryCombineMode = GeometryCombineMode.Union;
						combinedGeometry.Geometry1 = bluntFrontGeometry;
						combinedGeometry.Geometry2 = new EllipseGeometry(new Rect(center.X - height, center.Y - height, height * 2, height * 2));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, combinedGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, combinedGeometry);
						break;
					}
					case PointerNeedleType.PivotSwordSharp:
					{
						combinedTriangleGeometry = new CombinedGeometry();
						combinedTriangleGeometry.GeometryCombineMode = GeometryCombineMode.Union;
						// Same pivot layout as PivotSwordBlunt, using Axis.Horizontal.
						combinedTriangleGeometry.Geometry1 = FrameGeometryBase.GetGeometry(new ArrowFrameGeometry(new Rect(center.X - (width * 0.2), center.Y - height / 2, width, height), Axis.Horizontal, Direction.Right));
						combinedTriangleGeometry.Geometry2 = new EllipseGeometry(new Rect(center.X - height, center.Y - height, height * 2, height * 2));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, combinedTriangleGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, combinedTriangleGeometry);
						break;
					}
					case PointerNeedleType.PivotTeardrop:
					{
						rotateGeometry = new CombinedGeometry();
						rotateGeometry.GeometryCombineMode = GeometryCombineMode.Union;
						// Semicircular frame pointing right, unioned with the same hub circle as
						// the other pivot types.
						rotateGeometry.Geometry1 = FrameGeometryBase.GetGeometry(new SemicircularFrameGeometry(new Rect(center.X - (width * 0.2), center.Y - height / 2, width, height), Direction.Right));
						rotateGeometry.Geometry2 = new EllipseGeometry(new Rect(center.X - height, center.Y - height, height * 2, height * 2));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, rotateGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, rotateGeometry);
						break;
					}
					case PointerNeedleType.PivotTriangleBlunt:
					{
						bluntFrontCombinedGeometry = new CombinedGeometry();
						bluntFrontCombinedGeometry.GeometryCombineMode = GeometryCombineMode.Union;
						// Beveled frame with Axis.Vertical, the blunt counterpart of
						// PivotTriangleSharp.
						bluntFrontCombinedGeometry.Geometry1 = FrameGeometryBase.GetGeometry(new BeveledFrameGeometry(new Rect(center.X - (width * 0.2), center.Y - height / 2, width, height), Axis.Vertical, Direction.Right));
						bluntFrontCombinedGeometry.Geometry2 = new EllipseGeometry(new Rect(center.X - height, center.Y - height, height * 2, height * 2));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, bluntFrontCombinedGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, bluntFrontCombinedGeometry);
						break;
					}
					case PointerNeedleType.PivotTriangleSharp:
					{
						// Beveled frame with Axis.Horizontal, unioned with the hub below.
						sharpGeometry = FrameGeometryBase.GetGeometry(new BeveledFrameGeometry(new Rect(center.X - (width * 0.2), center.Y - height / 2, width, height), Axis.Horizontal, Direction.Right));
						rotateGeometry = new CombinedGeometry();
						rotateGeometry.GeometryCombineMode = GeometryCombineMode.Union;
						rotateGeometry.Geometry1 = sharpGeometry;
						rotateGeometry.Geometry2 = new EllipseGeometry(new Rect(center.X - height, center.Y - height, height * 2, height * 2));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, rotateGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, rotateGeometry);
						break;
					}
					case PointerNeedleType.SwordBlunt:
					{
						// Non-pivot variants use the same rectangle as Rectangle, starting at the
						// center with no tail and no hub.
						bluntFrontGeometry = FrameGeometryBase.GetGeometry(new ArrowFrameGeometry(new Rect(center.X, center.Y - height / 2, width, height), Axis.Vertical, Direction.Right));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, bluntFrontGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, bluntFrontGeometry);
						break;
					}
					case PointerNeedleType.SwordSharp:
					{
						// Same rectangle as SwordBlunt, using Axis.Horizontal.
						sharpGeometry = FrameGeometryBase.GetGeometry(new ArrowFrameGeometry(new Rect(center.X, center.Y - height / 2, width, height), Axis.Horizontal, Direction.Right));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, sharpGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, sharpGeometry);
						break;
					}
					case PointerNeedleType.Teardrop:
					{
						// Semicircular frame pointing right, starting at the center with no hub.
						sharpGeometry = FrameGeometryBase.GetGeometry(new SemicircularFrameGeometry(new Rect(center.X, center.Y - height / 2, width, height), Direction.Right));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, sharpGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, sharpGeometry);
						break;
					}
					case PointerNeedleType.TriangleBlunt:
					{
						// Beveled frame with Axis.Vertical on the non-pivot rectangle.
						bluntFrontGeometry = FrameGeometryBase.GetGeometry(new BeveledFrameGeometry(new Rect(center.X, center.Y - height / 2, width, height), Axis.Vertical, Direction.Right));
						
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, bluntFrontGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, bluntFrontGeometry);
						break;
					}
					case PointerNeedleType.TriangleSharp:
					{
						// Beveled frame with Axis.Horizontal on the non-pivot rectangle.
						sharpGeometry = FrameGeometryBase.GetGeometry(new BeveledFrameGeometry(new Rect(center.X, center.Y - height / 2, width, height), Axis.Horizontal, Direction.Right));
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, sharpGeometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, sharpGeometry);
						break;
					}
					case PointerNeedleType.Knob:
					{
						// The gear fills a square of side 2 × width centered on the pivot, so here
						// the extent acts as a radius.
						geometry = FrameGeometryBase.GetGeometry(new GearShape(new Rect(center.X - width, center.Y - width, width * 2, width * 2), 3, 20));
						if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, geometry, 2, 2, angleToHand);
						drawingContext.DrawGeometry(this.Background, pen, geometry);
						
						// Highlight dot of diameter height whose right edge sits 10 px inside the
						// knob's +X edge, so the rotation carries it around as the value marker;
						// with width 50 and height 10 it spans 30 to 40 px right of the center.
						geometry = new EllipseGeometry(new Rect(center.X + width - height - 10, center.Y - height / 2, height, height));
						highlightBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.ShadeColorWithAlpha(Colors.Black, 2f, 68), ColorShades.ShadeColorWithAlpha(Colors.Black, 3f, 51), KnobHighlightGradientType);
						// The highlight gets no pen and no shadow, so it stays a plain gradient
						// spot on top of the gear.
						drawingContext.DrawGeometry(highlightBrush, null, geometry);
						break;
					}
					case PointerNeedleType.CustomImage:
					{
						// Without an image nothing is drawn. The image is centered on the pivot at
						// its own size, ignoring ascent, extent, border and shadow.
						if (this.ImageSource != null) {
							ImageDrawing imageDrawing = new ImageDrawing(this.ImageSource, new Rect(center.X - this.ImageSource.Width / 2, center.Y - this.ImageSource.Height / 2, this.ImageSource.Width, this.ImageSource.Height));
							drawingContext.DrawDrawing(imageDrawing);
						}
						break;
					}
					case PointerNeedleType.CustomGeometry:
					{
						// A null geometry draws nothing for this type.
						pointerGeometry = this.Geometry;
						if (pointerGeometry != null) {
							Rect pointerGeometryBounds = pointerGeometry.Bounds;
					
							// The offsets move the centre of the geometry's bounds onto the pivot.
							// The scale factors stretch the bounds to exactly width × height.
							double xOffset = center.X - (pointerGeometryBounds.Left + pointerGeometryBounds.Width / 2);
							double yOffset = center.Y - (pointerGeometryBounds.Top + pointerGeometryBounds.Height / 2);
							double sx = width / pointerGeometryBounds.Width;
							double sy = height / pointerGeometryBounds.Height;
					
							// Children apply in order: translate first, then scale about the
							// center. With bounds (0,0,20,4), center (100,100), width 80 and
							// height 10, the translate gives (90,98)-(110,102) and scales 4 × 2.5
							// give (60,95)-(140,105). The custom shape is centered on the pivot,
							// not started there.
							TransformGroup t = new TransformGroup();
							t.Children.Add(new TranslateTransform(xOffset, yOffset));
							t.Children.Add(new ScaleTransform(sx, sy, center.X, center.Y));
							// Pushed inside the rotation, so the geometry is first fitted, then
							// rotated.
							drawingContext.PushTransform(t);
							try {
								// The shadow is drawn inside the fitting transform so it is scaled
								// along with the shape.
								if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, pointerGeometry, 2, 2, angleToHand);
								drawingContext.DrawGeometry(this.Background, pen, pointerGeometry);
							}
							finally {
								// This inner transform must be popped before the outer rotation so
								// the push/pop pairs stay nested.
								drawingContext.Pop();
							}
						}
						break;
					}
				}
			}
			finally {
				// Removes the rotation pushed before the try, on both normal and exceptional exit.
				drawingContext.Pop();
			}
	
			// Called after the pop, so whatever the base class draws is not rotated with the
			// needle.
			base.OnRender(drawingContext);
		}

		#pragma warning restore 1573, 1591

		#endregion
	}
}
