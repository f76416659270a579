using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents a tick mark displayed from a linear gauge.
	/// </summary>
	public abstract class LinearTickMarkBase : LinearTickBase {

		/// <summary>
		/// Identifies the <see cref="Background"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundProperty;

		/// <summary>
		/// Identifies the <see cref="ImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty;

		/// <summary>
		/// Identifies the <see cref="TickMarkAscent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkAscentProperty;

		/// <summary>
		/// Identifies the <see cref="TickMarkExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkExtentProperty;

		/// <summary>
		/// Identifies the <see cref="TickMarkType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkTypeProperty;

		/// <summary>
		/// Gets the set of tick mark values to render.
		/// </summary>
		/// <returns>
		/// A set of tick mark values to render.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected abstract DoubleCollection GetValues();

		/// <summary>
		/// Gets or sets the background <see cref="Brush"/> used to fill the shape.
		/// </summary>
		/// <value>The background brush.</value>
		/// <returns>The background brush. The default <see cref="Brush"/> value is the value of the <see cref="P:System.Windows.Media.Brushes.WhiteSmoke"/> property.</returns>
		/// <seealso cref="Brush"/>
		public Brush Background {
			get { return (Brush)this.GetValue(BackgroundProperty); }
			set { this.SetValue(BackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the source of the image for the tick mark.
		/// </summary>
		/// <value>
		/// The source of the image for the tick mark.
		/// </value>
		public ImageSource ImageSource {
			get { return (ImageSource)this.GetValue(ImageSourceProperty); }
			set { this.SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// Called to render the control.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> used to render the control.</param>
		protected override void OnRender(DrawingContext drawingContext) {

			// Calculate the center point
			Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

			// Create borders
			Pen pen = null;
			// Without a brush or with a zero width the pen stays null, and shapes are filled with
			// no outline.
			if ((this.BorderBrush != null) && (this.BorderWidth != 0)) {
				pen = new Pen();
				pen.Brush = this.BorderBrush;
				pen.DashStyle = this.BorderDashStyle;
				pen.Thickness = this.BorderWidth;
			}

			double tickWidth = 0;
			double tickHeight = 0;
			double x = 0;
			double y = 0;
			Rect tickRect = Rect.Empty;
			Direction direction = Direction.Right;

			if (this.Orientation == Orientation.Horizontal) {
				tickWidth = this.TickMarkExtent.GetPixels(this.ActualWidth);
				tickHeight = this.TickMarkAscent.GetPixels(this.ActualHeight);
				// Centres the first mark on the left end of the bar, and each value is then
				// translated right by its offset. With ActualWidth 200, ScaleBarExtent 160 and
				// tickWidth 2, x = 100 - 80 - 1 = 19.
				x = center.X - this.ScaleBarExtent / 2 - tickWidth / 2;

				switch (this.ScalePlacement) {
					case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Inside:
						// Directional shapes point toward the bar: Inside sits below it pointing
						// Up, and Outside sits above it pointing Down.
						tickRect = new Rect(x, center.Y + this.ScaleBarAscent / 2 + this.ScaleOffset, tickWidth, tickHeight);
						direction = Direction.Up;
						break;
					case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Outside:
						tickRect = new Rect(x, center.Y - this.ScaleBarAscent / 2 - tickHeight - this.ScaleOffset, tickWidth, tickHeight);
						direction = Direction.Down;
						break;
					case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Overlay:
						tickRect = new Rect(x, center.Y - tickHeight / 2 - this.ScaleOffset, tickWidth, tickHeight);
						direction = Direction.Up;
						break;
				}
			}
			else {
				// In vertical orientation the ascent is measured against the width and the extent
				// against the height. The Rect below therefore takes tickHeight as its width and
				// tickWidth as its height.
				tickHeight = this.TickMarkAscent.GetPixels(this.ActualWidth);
				tickWidth = this.TickMarkExtent.GetPixels(this.ActualHeight);
				// Vertical ticks start at the bottom end of the bar, and each value's offset is
				// applied as -offset, so values rise upward. With ActualHeight 200, ScaleBarExtent
				// 160 and tickWidth 2, y = 100 + 80 - 1 = 179.
				y = center.Y + this.ScaleBarExtent / 2 - tickWidth / 2;

				switch (this.ScalePlacement) {
					case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Inside:
						// Inside sits left of the bar pointing Right, and Outside sits right of it
						// pointing Left, so shapes again point toward the bar.
						tickRect = new Rect(center.X - this.ScaleBarAscent / 2 - tickHeight - this.ScaleOffset, y, tickHeight, tickWidth);
						direction = Direction.Right;
						break;
					case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Outside:
						tickRect = new Rect(center.X + this.ScaleBarAscent / 2 + this.ScaleOffset, y, tickHeight, tickWidth);
						direction = Direction.Left;
						break;
					case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Overlay:
						tickRect = new Rect(center.X - tickHeight / 2 + this.ScaleOffset, y, tickHeight, tickWidth);
						direction = Direction.Right;
						break;
				}
			}

			// Create the tick shape
			Geometry geometry = null;
			ImageSource image = null;

			// The shape is built once in tickRect coordinates and reused for every value through
			// transforms. A ScalePlacement not matched above leaves tickRect empty, and a
			// TickMarkType not listed here leaves both geometry and image null, so nothing is
			// drawn.
			switch (this.TickMarkType) {
				case TickMarkType.Diamond:
					geometry = FrameGeometryBase.ToGeometry(new DiamondFrameGeometry(tickRect));
					break;
				case TickMarkType.Ellipse:
					geometry = new EllipseGeometry(tickRect);
					break;
				case TickMarkType.Rectangle:
					geometry = new RectangleGeometry(tickRect);
					break;
				case TickMarkType.RoundedRectangle:
					geometry = new RectangleGeometry(tickRect, 2, 2);
					break;
				case TickMarkType.SwordBlunt:
					// The Blunt and Sharp variants differ only in the Axis passed to the frame
					// geometry.
					geometry = FrameGeometryBase.ToGeometry(new ArrowFrameGeometry(tickRect, Axis.Vertical, direction));
					break;
				case TickMarkType.SwordSharp:
					geometry = FrameGeometryBase.ToGeometry(new ArrowFrameGeometry(tickRect, Axis.Horizontal, direction));
					break;
				case TickMarkType.TriangleBlunt:
					geometry = FrameGeometryBase.ToGeometry(new BeveledFrameGeometry(tickRect, Axis.Vertical, direction));
					break;
				case TickMarkType.TriangleSharp:
					geometry = FrameGeometryBase.ToGeometry(new BeveledFrameGeometry(tickRect, Axis.Horizontal, direction));
					break;
				case TickMarkType.CustomImage:
					image = this.ImageSource;
					break;
			}

			// Get values
			double angle = AngleHelper.NormalizeAngle(this.Angle);
			Point tickCenter = new Point(tickRect.Left + tickRect.Width / 2, tickRect.Top + tickRect.Height / 2);
			DoubleCollection values = this.GetValues();

			// A null collection draws no marks, but the base content is still rendered.
			if (values != null) {
				foreach (double value in values) {
					double offset = this.CalculateExtent(value);

					if (this.Orientation == Orientation.Horizontal)
						drawingContext.PushTransform(new TranslateTransform(offset, 0));
					else
						drawingContext.PushTransform(new TranslateTransform(0, -offset));

					// Each Push is paired with a Pop in a finally block, so a throw while drawing
					// one mark cannot leave extra transforms on the context for later marks or for
					// base.OnRender.
					try {
						// Pushed after the translation, so the rotation about the tick centre is
						// applied to the mark before it is moved along the scale.
						drawingContext.PushTransform(new RotateTransform(angle, tickCenter.X, tickCenter.Y));

						try {
							if (geometry != null) {
								if (this.HasDropShadow)
									DropShadowRenderer.DrawShadow(drawingContext, geometry, 2, 2, angle);
								drawingContext.DrawGeometry(this.Background, pen, geometry);
							}
							else if (image != null) {
								// The image is drawn at its own Width and Height, centred on the
								// tick centre, and tickRect's size is ignored.
								ImageDrawing drawing = new ImageDrawing(image, new Rect(tickCenter.X - image.Width / 2, tickCenter.Y - image.Height / 2, image.Width, image.Height));
								drawingContext.DrawDrawing(drawing);
							}
						}
						finally {
							drawingContext.Pop();
						}
					}
					finally {
						drawingContext.Pop();
					}
				}
			}

			// Runs after the marks, so base content is drawn on top of them.
			base.OnRender(drawingContext);
		}

		/// <summary>
		/// Gets or sets the tick mark ascent.
		/// </summary>
		/// <value>The amount that tick marks will protrude from the scale (either on the left or right).</value>
		public Unit TickMarkAscent {
			get { return (Unit)this.GetValue(TickMarkAscentProperty); }
			set { this.SetValue(TickMarkAscentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the tick mark extent.
		/// </summary>
		/// <value>The thickness of the tick marks.</value>
		public Unit TickMarkExtent {
			get { return (Unit)this.GetValue(TickMarkExtentProperty); }
			set { this.SetValue(TickMarkExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="TickMarkType"/>.
		/// </summary>
		/// <value>The <see cref="TickMarkType"/>.</value>
		public TickMarkType TickMarkType {
			get { return (TickMarkType)this.GetValue(TickMarkTypeProperty); }
			set { this.SetValue(TickMarkTypeProperty, value); }
		}
		
		/// <summary>
		/// Initializes static members of the <see cref="LinearTickMarkBase"/> class.
		/// </summary>
		static LinearTickMarkBase() {
			// AddOwner shares the existing properties instead of registering new ones.
			// AffectsRender makes any change re-run OnRender.
			BackgroundProperty = ScaleBase.BackgroundProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(Brushes.WhiteSmoke, FrameworkPropertyMetadataOptions.AffectsRender));
			ImageSourceProperty = CircularTickMarkBase.ImageSourceProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
			TickMarkAscentProperty = CircularTickMarkBase.TickMarkAscentProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(Unit.Pixel(6), FrameworkPropertyMetadataOptions.AffectsRender));
			TickMarkExtentProperty = CircularTickMarkBase.TickMarkExtentProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(Unit.Pixel(1), FrameworkPropertyMetadataOptions.AffectsRender));
			TickMarkTypeProperty = CircularTickMarkBase.TickMarkTypeProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(TickMarkType.Rectangle, FrameworkPropertyMetadataOptions.AffectsRender));
		}

	}

}
