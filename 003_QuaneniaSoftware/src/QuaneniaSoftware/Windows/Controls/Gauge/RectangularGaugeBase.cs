/*
 * Draws a rectangular gauge's frame in two layers and then the base gauge content on top. Both
 * render methods size the frame from the control's smaller side and pick a shape from FrameType.
 * If the brush they use is a SolidColorBrush and its effect flag is on, they add a linear gradient
 * built from that brush's colour at FrameAngle. The rim fills the outer bounds and the background
 * is drawn over it, inset further, so the rim shows as a band around the background.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge {
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
	using QuaneniaSoftware.Windows.Media;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// Represents the base class for a gauge with a rectangular boundary.
	/// </summary>
	public abstract class RectangularGaugeBase : GaugeBase {

		/// <summary>Identifies the <see cref="FrameType"/> dependency property.</summary>
		public static readonly DependencyProperty FrameTypeProperty = DependencyProperty.Register(
			"FrameType",
			typeof(RectangularFrameType),
			typeof(RectangularGaugeBase),
			new FrameworkPropertyMetadata(RectangularFrameType.RoundedRectangleDarkerGradient, FrameworkPropertyMetadataOptions.AffectsRender)
		);

		/// <summary>
		/// Gets the angle used to render frame effects.
		/// </summary>
		protected virtual double FrameAngle {
			// Used as the angle in degrees of every LinearGradientBrush built below; 0 runs the
			// gradient left to right. Subclasses override this to turn the frame shading.
			get { return 0; }
		}
		
		/// <summary>
		/// Gets or sets the frame type.
		/// </summary>
		/// <value>A <see cref="RectangularFrameType"/> enumeration value that indicates the frame type.  The default is <see cref="RectangularFrameType.RoundedRectangleDarkerGradient"/>.</value>
		public RectangularFrameType FrameType {
			get { return (RectangularFrameType)GetValue(FrameTypeProperty); }
			// The property is registered with AffectsRender, so setting it makes WPF call OnRender
			// again and redraw the frame.
			set { SetValue(FrameTypeProperty, value); }
		}

		/// <summary>
		/// Renders the frame background.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to utilize for this frame.</param>
		protected virtual void RenderFrameBackground(DrawingContext drawingContext) {
			// None skips the background, and RenderFrameRim has the same guard, so no frame is
			// drawn at all.
			if (FrameType == RectangularFrameType.None) return;

			var layoutArea = new Rect(0, 0, ActualWidth, ActualHeight);
			// Frame thickness is 20% of the smaller side, never below 2. For example, a 300x100
			// control gives 20, and a 5x5 control gives 1, which is raised to 2.
			var thickness = System.Math.Max(System.Math.Min(ActualWidth, ActualHeight) * 0.2, 2);

			var isAccented = false;
			var accentColor = Colors.Transparent;
			// Only a solid background can be turned into a gradient, because its single colour
			// seeds the shades. Any other brush is drawn as it is, and isAccented stays false
			// whatever IsBackgroundEffectEnabled says.
			var solidColorBrush = Background as SolidColorBrush;
			if (solidColorBrush != null) {
				isAccented = IsBackgroundEffectEnabled;
				accentColor = solidColorBrush.Color;
			}

			var angle = FrameAngle;

			switch (FrameType) {
				case RectangularFrameType.RoundedRectangleLightGradient: {
						var cornerRadius = thickness * 0.4;
						var offset = -thickness * 0.3;
						// A negative Inflate shrinks every side. With thickness 20 the offset is
						// -6, so the 0,0,300,100 bounds become 6,6,288,88 with corner radius 8,
						// leaving the outer band for the rim.
						layoutArea.Inflate(offset, offset);
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						if (!isAccented) {
							// Without the effect, the background is filled flat and this break
							// leaves the switch from inside the block.
							drawingContext.DrawGeometry(Background, null, geometry);
							break;
						}
						// The constructor puts the lighter shade at 0 and the accent at 1. The
						// added accent stop at 0.5 makes the colour fade only over the first half
						// and stay plain accent after it.
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), accentColor, angle);
						brush.GradientStops.Add(new GradientStop(accentColor, 0.5));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				// The background here matches RoundedRectangleLightGradient exactly; the two frame
				// types differ only in RenderFrameRim.
				case RectangularFrameType.RoundedRectangleDarkerGradient: {
						var cornerRadius = thickness * 0.4;
						var offset = -thickness * 0.3;
						layoutArea.Inflate(offset, offset);
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						if (!isAccented) {
							drawingContext.DrawGeometry(Background, null, geometry);
							break;
						}
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), accentColor, angle);
						brush.GradientStops.Add(new GradientStop(accentColor, 0.5));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RoundedRectangleThinRim: {
						var cornerRadius = thickness * 0.4;
						// The thin-rim variants inset by 0.2 of thickness instead of 0.3, so the
						// background covers more and the visible rim band is narrower.
						var offset = -thickness * 0.2;
						layoutArea.Inflate(offset, offset);
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						if (!isAccented) {
							drawingContext.DrawGeometry(Background, null, geometry);
							break;
						}
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), ColorShades.Darker(accentColor, 4), angle);
						// Runs from lighter to darker, with an extra darker stop at 0.7, so the
						// shading fades over 0 to 0.7 and stays darker after it.
						brush.GradientStops.Add(new GradientStop(ColorShades.Darker(accentColor, 4), 0.7));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RoundedSideThickRim: {
						var offset = -thickness * 0.4;
						layoutArea.Inflate(offset, offset);
						// Half the smaller side of the inset area rounds the short ends fully.
						// With thickness 20, the 300x100 bounds shrink by 8 on each side to
						// 284x84, giving a radius of 42.
						var cornerRadius = System.Math.Min(layoutArea.Height, layoutArea.Width) / 2;
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						if (!isAccented) {
							drawingContext.DrawGeometry(Background, null, geometry);
							break;
						}
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), ColorShades.Darker(accentColor, 4), angle);
						brush.GradientStops.Add(new GradientStop(ColorShades.Darker(accentColor, 4), 0.7));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RectangleGradient: {
						var cornerRadius = thickness * 0.4;
						var offset = -thickness * 0.2;
						layoutArea.Inflate(offset, offset);
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						if (!isAccented) {
							drawingContext.DrawGeometry(Background, null, geometry);
							break;
						}
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), ColorShades.Darker(accentColor, 4), angle);
						// Same as the thin rim except the darker stop is at 0.85, which stretches
						// the fade over more of the shape.
						brush.GradientStops.Add(new GradientStop(ColorShades.Darker(accentColor, 4), 0.85));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RoundedSideThinRim: {
						var offset = -thickness * 0.2;
						layoutArea.Inflate(offset, offset);
						// The radius is taken after inflating, so it fits the inset area. For
						// 300x100 with offset -4, that area is 292x92 and the radius is 46.
						var cornerRadius = System.Math.Min(layoutArea.Height, layoutArea.Width) / 2;
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						if (!isAccented) {
							drawingContext.DrawGeometry(Background, null, geometry);
							break;
						}
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), ColorShades.Darker(accentColor, 4), angle);
						brush.GradientStops.Add(new GradientStop(ColorShades.Darker(accentColor, 4), 0.7));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.ClippedRectangle: {
						var cornerRadius = thickness * 0.4;
						var offset = -thickness * 0.2;
						layoutArea.Inflate(offset, offset);
						// The shape is built through RoundedRectangleShape and
						// FrameGeometryBase.ToGeometry instead of RectangleGeometry, using the
						// same inset and radius as RectangleGradient.
						var geometry = FrameGeometryBase.ToGeometry(new RoundedRectangleShape(layoutArea, cornerRadius, cornerRadius, true));
						if (!isAccented) {
							drawingContext.DrawGeometry(Background, null, geometry);
							break;
						}
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), ColorShades.Darker(accentColor, 4), angle);
						brush.GradientStops.Add(new GradientStop(ColorShades.Darker(accentColor, 4), 0.85));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				// Frame types without a case draw no background.
				default:
					break;
			}
		}

		/// <summary>
		/// Renders the frame rim.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to utilize for this frame.</param>
		protected virtual void RenderFrameRim(DrawingContext drawingContext) {
			if (FrameType == RectangularFrameType.None) return;

			var layoutArea = new Rect(0, 0, ActualWidth, ActualHeight);
			var thickness = System.Math.Max(System.Math.Min(ActualWidth, ActualHeight) * 0.2, 2);

			var isAccented = false;
			var accentColor = Colors.Transparent;
			// The rim takes its accent colour from RimBrush and its gate from IsRimEffectEnabled,
			// separately from the background.
			var solidColorBrush = RimBrush as SolidColorBrush;
			if (solidColorBrush != null) {
				isAccented = IsRimEffectEnabled;
				accentColor = solidColorBrush.Color;
			}

			var angle = FrameAngle;

			switch (FrameType) {
				case RectangularFrameType.RoundedRectangleLightGradient: {
						var cornerRadius = thickness * 0.4;
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						// The plain rim fill always covers the full control bounds, accented or
						// not. The background drawn later covers its middle.
						drawingContext.DrawGeometry(RimBrush, null, geometry);
						if (!isAccented) break;

						// The gradient overlay is inset by only 0.1 of thickness (2 px when
						// thickness is 20) and keeps the same corner radius. This leaves a thin
						// edge of plain RimBrush around it.
						var offset = -thickness * 0.1;
						layoutArea.Inflate(offset, offset);
						geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), accentColor, angle);
						// The accent stop at 0.3 limits the light fade to the outer third of the
						// gradient.
						brush.GradientStops.Add(new GradientStop(accentColor, 0.3));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RoundedRectangleDarkerGradient: {
						var cornerRadius = thickness * 0.4;
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						drawingContext.DrawGeometry(RimBrush, null, geometry);
						if (!isAccented) break;

						var offset = -thickness * 0.1;
						layoutArea.Inflate(offset, offset);
						geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						// This variant ignores FrameAngle. It builds a vertical gradient through
						// LinearGradientBrushExtension.CreateBrush from two lighter shades of the
						// rim colour.
						var brush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(accentColor, 0), ColorShades.Lighter(accentColor, 2), LinearGradientType.Vertical);
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RoundedRectangleThinRim: {
						var cornerRadius = thickness * 0.4;
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						drawingContext.DrawGeometry(RimBrush, null, geometry);
						if (!isAccented) break;

						var offset = -thickness * 0.1;
						layoutArea.Inflate(offset, offset);
						geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), accentColor, angle);
						brush.GradientStops.Add(new GradientStop(accentColor, 0.7));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RoundedSideThickRim: {
						// The rim's pill radius comes from the full bounds, for example 50 for
						// 300x100. It is worked out again after the inset so the overlay keeps
						// fully rounded ends.
						var cornerRadius = System.Math.Min(layoutArea.Height, layoutArea.Width) / 2;
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						drawingContext.DrawGeometry(RimBrush, null, geometry);
						if (!isAccented) break;

						// This inset equals the background inset for RoundedSideThickRim, so in
						// that case the overlay lies wholly under the background drawn later.
						var offset = -thickness * 0.4;
						layoutArea.Inflate(offset, offset);
						cornerRadius = System.Math.Min(layoutArea.Height, layoutArea.Width) / 2;
						geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), accentColor, angle);
						brush.GradientStops.Add(new GradientStop(accentColor, 0.5));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RectangleGradient: {
						// The rim and its overlay have square corners here, while the background
						// drawn over them is rounded with 0.4 of thickness.
						var geometry = new RectangleGeometry(layoutArea);
						drawingContext.DrawGeometry(RimBrush, null, geometry);
						if (!isAccented) break;

						var offset = -thickness * 0.1;
						layoutArea.Inflate(offset, offset);
						geometry = new RectangleGeometry(layoutArea);
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), accentColor, angle);
						brush.GradientStops.Add(new GradientStop(accentColor, 0.7));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.RoundedSideThinRim: {
						var cornerRadius = System.Math.Min(layoutArea.Height, layoutArea.Width) / 2;
						var geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						drawingContext.DrawGeometry(RimBrush, null, geometry);
						if (!isAccented) break;

						var offset = -thickness * 0.2;
						layoutArea.Inflate(offset, offset);
						cornerRadius = System.Math.Min(layoutArea.Height, layoutArea.Width) / 2;
						geometry = new RectangleGeometry(layoutArea, cornerRadius, cornerRadius);
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), accentColor, angle);
						brush.GradientStops.Add(new GradientStop(accentColor, 0.7));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				case RectangularFrameType.ClippedRectangle: {
						var cornerRadius = thickness * 0.4;
						// The outer rim uses the same RoundedRectangleShape conversion as the
						// background, but on the uninset bounds.
						var geometry = FrameGeometryBase.ToGeometry(new RoundedRectangleShape(layoutArea, cornerRadius, cornerRadius, true));
						drawingContext.DrawGeometry(RimBrush, null, geometry);
						if (!isAccented) break;

						var offset = -thickness * 0.1;
						layoutArea.Inflate(offset, offset);
						geometry = FrameGeometryBase.ToGeometry(new RoundedRectangleShape(layoutArea, cornerRadius, cornerRadius, true));
						var brush = new LinearGradientBrush(ColorShades.Lighter(accentColor, 7), accentColor, angle);
						brush.GradientStops.Add(new GradientStop(accentColor, 0.7));
						drawingContext.DrawGeometry(brush, null, geometry);
					}
					break;
				// Frame types without a case leave the rim undrawn.
				default:
					break;
			}
		}

		/// <summary>
		/// Renders the content of the <see cref="RectangularGaugeBase"/>.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to utilize for this frame.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			// The drawing order matters: the rim first, then the background over it, then the base
			// gauge content over both. Drawing the rim later would cover the background, because
			// the rim fills the whole bounds.
			RenderFrameRim(drawingContext);
			RenderFrameBackground(drawingContext);
			base.OnRender(drawingContext);
		}

	}
}
