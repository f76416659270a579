/*
 * Draws one tick shape repeatedly around a circle, and subclasses supply the positions through
 * GetValues. OnRender builds a single geometry, or takes an image, placed just right of the
 * element's centre at Radius according to ScalePlacement. For each value it rotates that shape
 * about the centre by CalculateAngle(value), and about the shape's own centre by the normalized
 * Angle. Every property registered here uses AffectsRender, so any change triggers this redraw.
 */
using System.Windows;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents a visual element for a circular tick mark.
	/// </summary>
	public abstract class CircularTickMarkBase : CircularTickBase {

		public static readonly DependencyProperty BackgroundProperty = ScaleBase.BackgroundProperty.AddOwner(typeof(CircularTickMarkBase), new FrameworkPropertyMetadata(Brushes.WhiteSmoke, FrameworkPropertyMetadataOptions.AffectsRender));
		public static readonly DependencyProperty ImageSourceProperty = CircularPointerNeedle.ImageSourceProperty.AddOwner(typeof(CircularTickMarkBase));
		public static readonly DependencyProperty TickMarkAscentProperty = DependencyProperty.Register("TickMarkAscent", typeof(Unit), typeof(CircularTickMarkBase), new FrameworkPropertyMetadata(Unit.Pixel(1), FrameworkPropertyMetadataOptions.AffectsRender));
		public static readonly DependencyProperty TickMarkExtentProperty = DependencyProperty.Register("TickMarkExtent", typeof(Unit), typeof(CircularTickMarkBase), new FrameworkPropertyMetadata(Unit.Pixel(6), FrameworkPropertyMetadataOptions.AffectsRender));
		public static readonly DependencyProperty TickMarkTypeProperty = DependencyProperty.Register("TickMarkType", typeof(TickMarkType), typeof(CircularTickMarkBase), new FrameworkPropertyMetadata(TickMarkType.Rectangle, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Gets or sets the background.
		/// </summary>
		public Brush Background {
			get { return (Brush)GetValue(CircularTickMarkBase.BackgroundProperty); }
			set { SetValue(CircularTickMarkBase.BackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the image source.
		/// </summary>
		public ImageSource ImageSource {
			get { return (ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// When overridden in a derived class, returns values.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected abstract DoubleCollection GetValues();

		/// <summary>
		/// Renders a tick mark at each of the values returned by <see cref="GetValues"/>.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext) {
			// The centre of the element's rendered area, which is the pivot for moving each tick
			// around the circle.
			Point position = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

			Pen pen = null;
			// A pen is built only when there is a brush and a non-zero width. Otherwise it stays
			// null and DrawGeometry fills the shape without an outline.
			if (this.BorderBrush != null && this.BorderWidth != 0) {
				pen = new Pen();
				pen.Brush = this.BorderBrush;
				pen.DashStyle = this.BorderDashStyle;
				pen.Thickness = this.BorderWidth;
			}

			// Both sizes are converted to pixels with GetPixels against Radius. Ascent becomes the
			// rectangle's height (the thickness across the radius), and extent becomes its width
			// (the length along the radius).
			double pxTickMarkAscent = this.TickMarkAscent.GetPixels(this.Radius);
			double pxTickMarkExtent = this.TickMarkExtent.GetPixels(this.Radius);

			// The rectangle lies on the horizontal line through the centre, vertically centred on
			// it. If ScalePlacement matches none of the cases below, it stays Rect.Empty.
			Rect tickMarkRect = Rect.Empty;
			switch (this.ScalePlacement) {
				case ScalePlacement.Inside: {
					// The rectangle ends at the inner edge of the scale bar, and ScaleOffset
					// pushes it further inward. Example: centre (100,100), Radius 80,
					// ScaleBarExtent 10, extent 8, ascent 3 and offset 0 give x = 100+80-10-8 =
					// 162, spanning 162 to 170, with y = 98.5.
					tickMarkRect = new Rect(position.X + this.Radius - this.ScaleBarExtent - pxTickMarkExtent - this.ScaleOffset, position.Y - pxTickMarkAscent / 2, pxTickMarkExtent, pxTickMarkAscent);
					break;
				}
				case ScalePlacement.Outside: {
					// The rectangle starts at the radius and extends outward, and ScaleOffset
					// pushes it further out. With the same numbers it spans 180 to 188.
					tickMarkRect = new Rect(position.X + this.Radius + this.ScaleOffset, position.Y - pxTickMarkAscent / 2, pxTickMarkExtent, pxTickMarkAscent);
					break;
				}
				case ScalePlacement.Overlay: {
					// The rectangle's midpoint sits on the middle of the bar, at Radius -
					// ScaleBarExtent/2, and ScaleOffset shifts it outward. With the same numbers x
					// = 100+80-5-4 = 171, giving a span of 171 to 179 centred at 175.
					tickMarkRect = new Rect(position.X + this.Radius - this.ScaleBarExtent / 2 - pxTickMarkExtent / 2 + this.ScaleOffset, position.Y - pxTickMarkAscent / 2, pxTickMarkExtent, pxTickMarkAscent);
					break;
				}
			}

			// At most one of these is set. For a TickMarkType with no case below both stay null,
			// and no tick is drawn for any value.
			Geometry tickGeometry = null;
			ImageSource tickImage = null;

			TickMarkType tickMarkType = this.TickMarkType;
			switch (tickMarkType) {
				case TickMarkType.Diamond: {
					tickGeometry = FrameGeometryBase.ToGeometry(new DiamondFrameGeometry(tickMarkRect));
					break;
				}
				case TickMarkType.Ellipse: {
					tickGeometry = new EllipseGeometry(tickMarkRect);
					break;
				}
				case TickMarkType.Rectangle: {
					tickGeometry = new RectangleGeometry(tickMarkRect);
					break;
				}
				case TickMarkType.RoundedRectangle: {
					tickGeometry = new RectangleGeometry(tickMarkRect, 2, 2);
					break;
				}
				case TickMarkType.SwordBlunt: {
					// The sword and triangle shapes point Left when ScalePlacement is Outside and
					// Right otherwise. The Blunt variants use the Vertical axis and the Sharp
					// variants use the Horizontal axis.
					tickGeometry = FrameGeometryBase.ToGeometry(new ArrowFrameGeometry(tickMarkRect, Axis.Vertical, ScalePlacement.Outside == this.ScalePlacement ? Direction.Left : Direction.Right));
					break;
				}
				case TickMarkType.SwordSharp: {
					tickGeometry = FrameGeometryBase.ToGeometry(new ArrowFrameGeometry(tickMarkRect, Axis.Horizontal, ScalePlacement.Outside == this.ScalePlacement ? Direction.Left : Direction.Right));
					break;
				}
				case TickMarkType.TriangleBlunt: {
					tickGeometry = FrameGeometryBase.ToGeometry(new BeveledFrameGeometry(tickMarkRect, Axis.Vertical, ScalePlacement.Outside == this.ScalePlacement ? Direction.Left : Direction.Right));
					break;
				}
				case TickMarkType.TriangleSharp: {
					tickGeometry = FrameGeometryBase.ToGeometry(new BeveledFrameGeometry(tickMarkRect, Axis.Horizontal, ScalePlacement.Outside == this.ScalePlacement ? Direction.Left : Direction.Right));
					break;
				}
				// A custom image is not fitted to tickMarkRect; only that rectangle's centre is
				// used to place it.
				case TickMarkType.CustomImage: {
					tickImage = this.ImageSource;
					break;
				}
			}

			// A per-tick spin that is identical for every value, applied about the tick's own
			// centre rather than the gauge centre.
			double tickAngle = AngleHelper.NormalizeAngle(this.Angle);
			// The centre of the tick rectangle, which is the pivot for the spin and the anchor for
			// a custom image.
			Point pixelPosition = new Point(tickMarkRect.Left + tickMarkRect.Width / 2, tickMarkRect.Top + tickMarkRect.Height / 2);

			// A null collection draws no ticks, but base.OnRender still runs.
			DoubleCollection relativeTickDoubleCollection = this.GetValues();
			if (relativeTickDoubleCollection != null) {
				foreach (double relativeTick in relativeTickDoubleCollection) {
					double relativeAngle = this.CalculateAngle(relativeTick);

					// The outer push carries the tick around the circle to its value's angle. The
					// inner push below is applied first, in the tick's local frame, so the spin
					// happens about the tick's own centre before the tick is moved.
					drawingContext.PushTransform(new RotateTransform(relativeAngle, position.X, position.Y));
					// Each push is paired with a Pop in a finally block, so the DrawingContext
					// transform stack stays balanced even if drawing throws.
					try {
						drawingContext.PushTransform(new RotateTransform(tickAngle, pixelPosition.X, pixelPosition.Y));
						try {
							if (null != tickGeometry) {
								if (this.HasDropShadow) {
									// The shadow receives the tick's total rotation, which is the
									// spin plus the angle for this value.
									DropShadowRenderer.DrawShadow(drawingContext, tickGeometry, 2, 2, tickAngle + relativeAngle);
								}

								drawingContext.DrawGeometry(this.Background, pen, tickGeometry);
							} else if (null != tickImage) {
								// The image is drawn at its own Width and Height, centred on
								// pixelPosition.
								ImageDrawing image = new ImageDrawing(tickImage, new Rect(pixelPosition.X - tickImage.Width / 2, pixelPosition.Y - tickImage.Height / 2, tickImage.Width, tickImage.Height));
								drawingContext.DrawDrawing(image);
							}
						} finally {
							drawingContext.Pop();
						}
					} finally {
						drawingContext.Pop();
					}
				}
			}

			// Allow base classes to handle rendering
			base.OnRender(drawingContext);
		}

		/// <summary>
		/// Gets or sets the ascent (thickness) of each tick mark.
		/// </summary>
		public Unit TickMarkAscent {
			get { return (Unit)GetValue(TickMarkAscentProperty); }
			set { SetValue(TickMarkAscentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the extent (length) of each tick mark.
		/// </summary>
		public Unit TickMarkExtent {
			get { return (Unit)GetValue(TickMarkExtentProperty); }
			set { SetValue(TickMarkExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the tick mark type.
		/// </summary>
		public TickMarkType TickMarkType {
			get { return (TickMarkType)GetValue(TickMarkTypeProperty); }
			set { SetValue(TickMarkTypeProperty, value); }
		}
	}
}
