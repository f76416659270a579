/*
 * Draws a gauge's pointer cap as a circle, gear or image centred in the control and turned by
 * ValueAngle plus StartAngle. CapType picks the shape and finish, and ImageSource supplies the
 * picture for the CustomImage case. IsBackgroundEffectEnabled is shared with GaugeBase and adds
 * layered shading over a solid Background colour. CapType, IsBackgroundEffectEnabled and the
 * overridden PointerExtent default of 20 pixels are registered with AffectsRender, so changing
 * them causes a new OnRender pass. OnRender builds an optional pen and resolves the cap size.
 * Inside one pushed rotation it then draws an optional drop shadow, an outer layer and, with the
 * effect, a shrunken inner layer.
 */
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Automation.Peers;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
/// <summary>
/// Defines a cap pointer.
/// </summary>
public class CircularPointerCap : CircularPointerBase {

  // Dependency Properties

  /// <summary>
  /// Identifies the CapType dependency property.
  /// </summary>
  public static readonly DependencyProperty CapTypeProperty = DependencyProperty.Register("CapType", typeof(PointerCapType), typeof(CircularPointerCap), new FrameworkPropertyMetadata(PointerCapType.CircleConcave, FrameworkPropertyMetadataOptions.AffectsRender));

  /// <summary>
  /// Identifies the ImageSource dependency property.
  /// </summary>
  public static readonly DependencyProperty ImageSourceProperty = CircularPointerNeedle.ImageSourceProperty.AddOwner(typeof(CircularPointerCap));

  /// <summary>
  /// Identifies the IsBackgroundEffectEnabled dependency property.
  /// </summary>
  public static readonly DependencyProperty IsBackgroundEffectEnabledProperty = GaugeBase.IsBackgroundEffectEnabledProperty.AddOwner(typeof(CircularPointerCap), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));

  /// <summary>
  /// Initializes the <see cref="CircularPointerCap"/> class.
  /// </summary>
  [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
  static CircularPointerCap() {
    // Changes the default PointerExtent to 20 pixels for this type only; OnRender uses that value
    // as the cap diameter.
    PointerExtentProperty.OverrideMetadata(typeof(CircularPointerCap), new FrameworkPropertyMetadata(Unit.Pixel(20), FrameworkPropertyMetadataOptions.AffectsRender));
  }

  /// <summary>
  /// Gets or sets the cap type.
  /// </summary>
  public PointerCapType CapType {
    get {
      return (PointerCapType)GetValue(CapTypeProperty);
    }
    set {
      SetValue(CapTypeProperty, value);
    }
  }

  /// <summary>
  /// Gets or sets the image source.
  /// </summary>
  public ImageSource ImageSource {
    get {
      return (ImageSource)GetValue(ImageSourceProperty);
    }
    set {
      SetValue(ImageSourceProperty, value);
    }
  }

  /// <summary>
  /// Gets or sets a value indicating whether the background effect is enabled.
  /// </summary>
  public bool IsBackgroundEffectEnabled {
    get {
      return (bool)GetValue(IsBackgroundEffectEnabledProperty);
    }
    set {
      SetValue(IsBackgroundEffectEnabledProperty, value);
    }
  }

  /// <summary>
  /// Creates an appropriate <see cref="AutomationPeer"/> for this control as part of the WPF infrastructure.
  /// </summary>
  /// <returns>
  /// A <see cref="AutomationPeer"/> for this control. Can be null.
  /// </returns>
  protected override AutomationPeer OnCreateAutomationPeer() {
    // Returning null means UI Automation is given no peer for the cap.
    return null;
  }

  /// <summary>
  /// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
  /// </summary>
  /// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
  [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
  [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
  protected override void OnRender(DrawingContext drawingContext) {
    // The cap is laid out unrotated around the centre and then turned by this combined angle, so
    // the gear teeth and gradient highlights turn with the pointer.
    Double angle = this.ValueAngle + this.StartAngle;
    // The middle of the element's rendered size is the pivot for both the rotation and the cap
    // rectangle; for example, a 100 by 60 element pivots at (50, 30).
    Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

    drawingContext.PushTransform(new RotateTransform(angle, center.X, center.Y));
    // The try/finally makes sure the pushed rotation is popped even if drawing throws, so
    // base.OnRender is not left inside it.
    try {
      // A pen is created only when BorderBrush is set and BorderWidth is non-zero; otherwise null
      // is passed and shapes are filled without an outline.
      Pen pen = null;

      if (base.BorderBrush != null) {
        if (base.BorderWidth != 0) {
          pen = new Pen(base.BorderBrush, base.BorderWidth);
          pen.DashStyle = base.BorderDashStyle;
        }
      }

      // The shading needs one base colour, so it is switched on only for a SolidColorBrush
      // Background; other or null backgrounds fall through to drawing Background unchanged.
      Boolean isBackgroundEffectEnabled = false;
      Color color = Colors.Transparent;

      SolidColorBrush solidColorBrush = base.Background as SolidColorBrush;
      if (solidColorBrush != null) {
        isBackgroundEffectEnabled = this.IsBackgroundEffectEnabled;
        color = solidColorBrush.Color;
      }

      // PointerExtent is converted to pixels with Radius passed in and is used as the diameter.
      // With the 20-pixel default on a 100 by 100 element the rect is (40, 40, 20, 20). A negative
      // result would make the Size constructor throw.
      Double diameter = this.PointerExtent.GetPixels(this.Radius);
      Double radius = diameter / 2;
      Rect rect = new Rect(
        new Point(center.X - radius, center.Y - radius),
        new Size(diameter, diameter)
      );

      // Each shape case draws the shadow, then the outer layer with the pen, then an inner layer
      // with no pen. Later layers cover earlier ones, and the border stays on the outer edge only.
      // A CapType not listed here draws nothing.
      switch (this.CapType) {
        case PointerCapType.CircleConcave: {
          Geometry geometry = new EllipseGeometry(rect);

          if (this.HasDropShadow) {
            // The shadow is drawn before any fill, so the cap paints over it.
            DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2, angle);
          }

          if (isBackgroundEffectEnabled) {
            Brush gradientBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.LightenByExtent(color, 2.0F), color, LinearGradientType.BottomLeftToTopRight);
            drawingContext.DrawGeometry(gradientBrush, pen, geometry);

            // Inflate with negative amounts shrinks every side, so 15 percent per side leaves 70
            // percent and the same centre: (40, 40, 20, 20) becomes (43, 43, 14, 14).
            rect.Inflate(rect.Width * -0.15, rect.Height * -0.15);
            geometry = new EllipseGeometry(rect);

            // The inner gradient runs on the reverse diagonal of the outer one, so the two layers
            // shade in opposite directions.
            gradientBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.LightenByExtent(color, 2.0F), color, LinearGradientType.BottomRightToTopLeft);
            drawingContext.DrawGeometry(gradientBrush, null, geometry);
          }
          else {
            // Without the effect, Background is used as it is together with the pen; a null
            // Background then draws only the outline.
            drawingContext.DrawGeometry(this.Background, pen, geometry);
          }

          break;
        }
        case PointerCapType.CircleConvex: {
          Geometry geometry = new EllipseGeometry(rect);

          if (this.HasDropShadow) {
            DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2, angle);
          }

          if (isBackgroundEffectEnabled) {
            // The convex outer layer is a flat fill of the base colour, so only the inner disc
            // carries shading.
            Brush solidBrush = new SolidColorBrush(color);
            drawingContext.DrawGeometry(solidBrush, pen, geometry);

            // A 5 percent inset per side turns 20 pixels into 18, which leaves a 1-pixel ring of
            // the flat outer fill around the gradient.
            rect.Inflate(rect.Width * -0.05, rect.Height * -0.05);
            geometry = new EllipseGeometry(rect);

            RadialGradientBrush radialGradientBrush = new RadialGradientBrush();
            // Centre and origin at (0.75, 0.25) are relative to the geometry's bounding box, so
            // the lightest stop sits toward the upper right before rotation. With RadiusX and
            // RadiusY of 1, the gradient spreads a full box width before it reaches the base
            // colour.
            radialGradientBrush.GradientOrigin = radialGradientBrush.Center = new Point(0.75, 0.25);
            radialGradientBrush.RadiusX = radialGradientBrush.RadiusY = 1;
            radialGradientBrush.GradientStops.Add(new GradientStop(ColorShades.Lightened(color, 2.5F), 0));
            radialGradientBrush.GradientStops.Add(new GradientStop(ColorShades.LightenByExtent(color, 7), 0.3));
            radialGradientBrush.GradientStops.Add(new GradientStop(color, 1));

            drawingContext.DrawGeometry(radialGradientBrush, null, geometry);
          }
          else {
            drawingContext.DrawGeometry(this.Background, pen, geometry);
          }

          break;
        }
        case PointerCapType.CircleFlat: {
          Geometry geometry = new EllipseGeometry(rect);

          if (this.HasDropShadow) {
            DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2, angle);
          }

          if (isBackgroundEffectEnabled) {
            Brush gradientBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.LightenByExtent(color, 5.0F), color, LinearGradientType.BottomLeftToTopRight);
            drawingContext.DrawGeometry(gradientBrush, pen, geometry);

            rect.Inflate(rect.Width * -0.05, rect.Height * -0.05);
            geometry = new EllipseGeometry(rect);

            gradientBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.LightenByExtent(color, 1.0F), color, LinearGradientType.TopLeftToBottomRight);
            drawingContext.DrawGeometry(gradientBrush, null, geometry);
          }
          else {
            drawingContext.DrawGeometry(this.Background, pen, geometry);
          }

          break;
        }
        case PointerCapType.CircleShiny: {
          Geometry geometry = new EllipseGeometry(rect);

          if (this.HasDropShadow) {
            DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2, angle);
          }

          if (isBackgroundEffectEnabled) {
            // The shiny outer layer starts from white rather than from a shade of the base colour.
            Brush gradientBrush = LinearGradientBrushExtension.CreateBrush(Colors.White, ColorShades.LightenByExtent(color, 5.0F), LinearGradientType.TopRightToBottomLeft, 1);
            drawingContext.DrawGeometry(gradientBrush, pen, geometry);

            // A 10 percent inset per side turns a 20-pixel rect into 16 pixels.
            rect.Inflate(rect.Width * -0.10, rect.Height * -0.10);
            geometry = new EllipseGeometry(rect);

            RadialGradientBrush radialGradientBrush = new RadialGradientBrush();
            radialGradientBrush.GradientOrigin = radialGradientBrush.Center = new Point(0.75, 0.25);
            radialGradientBrush.RadiusX = radialGradientBrush.RadiusY = 1;
            radialGradientBrush.GradientStops.Add(new GradientStop(ColorShades.Lightened(color, 2.5F), 0));
            radialGradientBrush.GradientStops.Add(new GradientStop(ColorShades.LightenByExtent(color, 7), 0.3));
            radialGradientBrush.GradientStops.Add(new GradientStop(color, 1));

            drawingContext.DrawGeometry(radialGradientBrush, null, geometry);
          }
          else {
            drawingContext.DrawGeometry(this.Background, pen, geometry);
          }

          break;
        }
        case PointerCapType.GearConcave: {
          // Gear caps layer their fills like the matching circle cases but use a GearShape built
          // from the rect. Its 0.05 factor is taken from the current rect width, which gives 1 for
          // a 20-pixel cap.
          Geometry geometry = FrameGeometryBase.GetGeometry(new GearShape(rect, rect.Width * 0.05, 20));

          if (this.HasDropShadow) {
            DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2, angle);
          }

          if (isBackgroundEffectEnabled) {
            Brush gradientBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.LightenByExtent(color, 2.0F), color, LinearGradientType.BottomLeftToTopRight);
            drawingContext.DrawGeometry(gradientBrush, pen, geometry);

            rect.Inflate(rect.Width * -0.15, rect.Height * -0.15);
            // The inner gear is rebuilt from the shrunken rect, so its width-based argument
            // shrinks too: 0.05 of 14 gives 0.7 instead of 1.
            geometry = FrameGeometryBase.GetGeometry(new GearShape(rect, rect.Width * 0.05, 20));

            gradientBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.LightenByExtent(color, 2.0F), color, LinearGradientType.BottomRightToTopLeft);
            drawingContext.DrawGeometry(gradientBrush, null, geometry);
          }
          else {
            drawingContext.DrawGeometry(this.Background, pen, geometry);
          }

          break;
        }
        case PointerCapType.GearConvex: {
          Geometry geometry = FrameGeometryBase.GetGeometry(new GearShape(rect, rect.Width * 0.05, 20));

          if (this.HasDropShadow) {
            DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2, angle);
          }

          if (isBackgroundEffectEnabled) {
            Brush solidBrush = new SolidColorBrush(color);
            drawingContext.DrawGeometry(solidBrush, pen, geometry);

            rect.Inflate(rect.Width * -0.05, rect.Height * -0.05);
            // After the 5 percent inset the 18-pixel rect gives 0.9 for the gear argument, and the
            // radial highlight matches the circle convex case.
            geometry = FrameGeometryBase.GetGeometry(new GearShape(rect, rect.Width * 0.05, 20));

            RadialGradientBrush radialGradientBrush = new RadialGradientBrush();
            radialGradientBrush.GradientOrigin = radialGradientBrush.Center = new Point(0.75, 0.25);
            radialGradientBrush.RadiusX = radialGradientBrush.RadiusY = 1;
            radialGradientBrush.GradientStops.Add(new GradientStop(ColorShades.Lightened(color, 2.5F), 0));
            radialGradientBrush.GradientStops.Add(new GradientStop(ColorShades.LightenByExtent(color, 7), 0.3));
            radialGradientBrush.GradientStops.Add(new GradientStop(color, 1));

            drawingContext.DrawGeometry(radialGradientBrush, null, geometry);
          }
          else {
            drawingContext.DrawGeometry(this.Background, pen, geometry);
          }

          break;
        }
        case PointerCapType.GearFlat: {
          Geometry geometry = FrameGeometryBase.GetGeometry(new GearShape(rect, rect.Width * 0.05, 20));

          if (this.HasDropShadow) {
            DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2, angle);
          }

          if (isBackgroundEffectEnabled) {
            Brush gradientBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.LightenByExtent(color, 5.0F), color, LinearGradientType.BottomLeftToTopRight);
            drawingContext.DrawGeometry(gradientBrush, pen, geometry);

            rect.Inflate(rect.Width * -0.05, rect.Height * -0.05);
            geometry = FrameGeometryBase.GetGeometry(new GearShape(rect, rect.Width * 0.05, 20));

            gradientBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.LightenByExtent(color, 1.0F), color, LinearGradientType.TopLeftToBottomRight);
            drawingContext.DrawGeometry(gradientBrush, null, geometry);
          }
          else {
            drawingContext.DrawGeometry(this.Background, pen, geometry);
          }

          break;
        }
        case PointerCapType.GearShiny: {
          Geometry geometry = FrameGeometryBase.GetGeometry(new GearShape(rect, rect.Width * 0.05, 20));

          if (this.HasDropShadow) {
            DropShadowRenderer.DrawDropShadow(drawingContext, geometry, 2, 2, angle);
          }

          if (isBackgroundEffectEnabled) {
            Brush gradientBrush = LinearGradientBrushExtension.CreateBrush(Colors.White, ColorShades.LightenByExtent(color, 5.0F), LinearGradientType.TopRightToBottomLeft, 1);
            drawingContext.DrawGeometry(gradientBrush, pen, geometry);

            rect.Inflate(rect.Width * -0.10, rect.Height * -0.10);
            // After the 10 percent inset the inner gear is built from a 16-pixel rect, which gives
            // 0.8 for the width-based argument.
            geometry = FrameGeometryBase.GetGeometry(new GearShape(rect, rect.Width * 0.05, 20));

            RadialGradientBrush radialGradientBrush = new RadialGradientBrush();
            radialGradientBrush.GradientOrigin = radialGradientBrush.Center = new Point(0.75, 0.25);
            radialGradientBrush.RadiusX = radialGradientBrush.RadiusY = 1;
            radialGradientBrush.GradientStops.Add(new GradientStop(ColorShades.Lightened(color, 2.5F), 0));
            radialGradientBrush.GradientStops.Add(new GradientStop(ColorShades.LightenByExtent(color, 7), 0.3));
            radialGradientBrush.GradientStops.Add(new GradientStop(color, 1));

            drawingContext.DrawGeometry(radialGradientBrush, null, geometry);
          }
          else {
            drawingContext.DrawGeometry(this.Background, pen, geometry);
          }

          break;
        }
        case PointerCapType.CustomImage: {
          if (this.ImageSource != null) {
            // The image is drawn at its own Width and Height, centred on the pivot. It does not
            // use PointerExtent, the pen, the shadow or the background effect, and a null
            // ImageSource draws nothing.
            ImageDrawing imageDrawing = new ImageDrawing(this.ImageSource, new Rect(center.X - this.ImageSource.Width / 2, center.Y - this.ImageSource.Height / 2, this.ImageSource.Width, this.ImageSource.Height));
            drawingContext.DrawDrawing(imageDrawing);
          }

          break;
        }
      }
    }
    finally {
      // Pops the rotation pushed before the try block and restores the context for base.OnRender.
      drawingContext.Pop();
    }

    // The base rendering runs after the pop, so anything it draws is not rotated with the cap.
    base.OnRender(drawingContext);
  }
  
}
}
