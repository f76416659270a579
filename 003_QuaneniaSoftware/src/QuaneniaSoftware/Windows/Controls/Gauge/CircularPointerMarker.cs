/*
 * Draws a marker on a circular gauge. The shape is first laid out on the positive X axis from the
 * centre, near Radius, and shifted to sit inside, outside or over the scale bar. The whole drawing
 * is then rotated by ValueAngle plus StartAngle. MarkerType chooses one of several geometries or
 * the picture from ImageSource. PointerAscent and PointerExtent, given defaults of 10 and 20
 * pixels here, set the marker's height and width. Geometry shapes get the optional drop shadow,
 * the Background fill and the border pen, while images are drawn at their own size.
 */
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Automation.Peers;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
/// <summary>
/// Defines a marker pointer.
/// </summary>
public class CircularPointerMarker : CircularPointerBase {

  // Dependency Properties

  /// <summary>
  /// Identifies the ImageSource dependency property.
  /// </summary>
  public static readonly DependencyProperty ImageSourceProperty = CircularPointerNeedle.ImageSourceProperty.AddOwner(typeof(CircularPointerMarker));

  /// <summary>
  /// Identifies the MarkerType dependency property.
  /// </summary>
  public static readonly DependencyProperty MarkerTypeProperty = DependencyProperty.Register("MarkerType", typeof(PointerMarkerType), typeof(CircularPointerMarker), new FrameworkPropertyMetadata(PointerMarkerType.Diamond, FrameworkPropertyMetadataOptions.AffectsRender));

  /// <summary>
  /// Initializes the <see cref="CircularPointerMarker"/> class.
  /// </summary>
  [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
  static CircularPointerMarker() {
    // For this type only, the default height across the radial line is 10 pixels and the default
    // width along it is 20 pixels.
    PointerAscentProperty.OverrideMetadata(typeof(CircularPointerMarker), new FrameworkPropertyMetadata(Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender));
    PointerExtentProperty.OverrideMetadata(typeof(CircularPointerMarker), new FrameworkPropertyMetadata(Unit.Pixel(20), FrameworkPropertyMetadataOptions.AffectsRender));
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
  /// Gets or sets the marker type.
  /// </summary>
  public PointerMarkerType MarkerType {
    get {
      return (PointerMarkerType)GetValue(MarkerTypeProperty);
    }
    set {
      SetValue(MarkerTypeProperty, value);
    }
  }

  /// <summary>
  /// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
  /// </summary>
  /// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
  protected override void OnRender(DrawingContext drawingContext) {
    Double angle = this.ValueAngle + this.StartAngle;
    Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

    // The rotation is pushed first so the marker can be laid out at angle zero on the X axis, with
    // height as the vertical span and width as the horizontal span.
    drawingContext.PushTransform(new RotateTransform(angle, center.X, center.Y));
    try {
      Pen pen = null;

      if (base.BorderBrush != null) {
        if (base.BorderWidth != 0) {
          pen = new Pen(base.BorderBrush, base.BorderWidth);
          pen.DashStyle = base.BorderDashStyle;
        }
      }

      // Both sizes are converted to pixels with Radius passed in.
      Double height = this.PointerAscent.GetPixels(this.Radius);
      Double width = this.PointerExtent.GetPixels(this.Radius);
      // Any ScalePlacement other than the three handled below leaves markerRect empty and the
      // direction Right.
      Rect markerRect = Rect.Empty;
      Direction direction = Direction.Right;

      switch (this.ScalePlacement) {
        case ScalePlacement.Inside: {
          // Inside ends the marker at Radius minus ScaleBarExtent minus ScaleOffset from the
          // centre. With centre x 150, Radius 100, ScaleBarExtent 10 and width 20, it spans 220 to
          // 240.
          markerRect = new Rect(center.X + this.Radius - this.ScaleBarExtent - width - this.ScaleOffset, center.Y - height / 2, width, height);
          break;
        }
        case ScalePlacement.Outside: {
          // Outside starts at Radius plus ScaleOffset, so it spans 250 to 270 with the numbers
          // above. It also flips the direction given to the arrow and beveled geometries to Left.
          markerRect = new Rect(center.X + this.Radius + this.ScaleOffset, center.Y - height / 2, width, height);
          direction = Direction.Left;
          break;
        }
        case ScalePlacement.Overlay: {
          // Overlay centres the marker at Radius minus half of ScaleBarExtent, and here
          // ScaleOffset is added. The example gives 150 + 100 - 5 - 10 = 235, so the marker spans
          // 235 to 255 around 245.
          markerRect = new Rect(center.X + this.Radius - this.ScaleBarExtent / 2 - width / 2 + this.ScaleOffset, center.Y - height / 2, width, height);
          break;
        }
      }

      Geometry shape = null;
      ImageSource imageSource = null;

      PointerMarkerType markerType = this.MarkerType;

      switch (markerType) {
        case PointerMarkerType.Circle: {
          // Circle uses the smaller side as its diameter, keeps the rect's left edge and centres
          // vertically. A 20 by 10 rect gives a 10-pixel circle at the rect's left.
          Double size = Math.Min(markerRect.Width, markerRect.Height);
          shape = new EllipseGeometry(new Rect(new Point(markerRect.Left, markerRect.Top + markerRect.Height / 2 - size / 2), new Size(size, size)));
          break;
        }
        case PointerMarkerType.Diamond: {
          shape = FrameGeometryBase.GetGeometry(new DiamondFrameGeometry(markerRect));
          break;
        }
        case PointerMarkerType.Ellipse: {
          shape = new EllipseGeometry(markerRect);
          break;
        }
        case PointerMarkerType.Rectangle: {
          shape = new RectangleGeometry(markerRect);
          break;
        }
        case PointerMarkerType.RoundedRectangle: {
          shape = new RectangleGeometry(markerRect, 3, 3);
          break;
        }
        case PointerMarkerType.SwordBlunt: {
          // The sword and triangle variants differ only in the Axis passed, and the direction they
          // receive depends on the placement.
          shape = FrameGeometryBase.GetGeometry(new ArrowFrameGeometry(markerRect, Axis.Vertical, direction));
          break;
        }
        case PointerMarkerType.SwordSharp: {
          shape = FrameGeometryBase.GetGeometry(new ArrowFrameGeometry(markerRect, Axis.Horizontal, direction));
          break;
        }
        case PointerMarkerType.TriangleBlunt: {
          shape = FrameGeometryBase.GetGeometry(new BeveledFrameGeometry(markerRect, Axis.Vertical, direction));
          break;
        }
        case PointerMarkerType.TriangleSharp: {
          shape = FrameGeometryBase.GetGeometry(new BeveledFrameGeometry(markerRect, Axis.Horizontal, direction));
          break;
        }
        case PointerMarkerType.CustomImage: {
          imageSource = this.ImageSource;
          break;
        }
      }

      // Only geometry shapes get the shadow, pen and Background. A CustomImage with a null
      // ImageSource, or a MarkerType not handled above, draws nothing.
      if (shape != null) {
        if (this.HasDropShadow) {
          DropShadowRenderer.DrawDropShadow(drawingContext, shape, 2, 2, angle);
        }

        drawingContext.DrawGeometry(this.Background, pen, shape);
      }
      else if (imageSource != null) {
        // The image is centred on the marker rect at its own Width and Height and is not scaled to
        // PointerAscent or PointerExtent.
        Point location = new Point(markerRect.Left + markerRect.Width / 2, markerRect.Top + markerRect.Height / 2);

        ImageDrawing imageDrawing = new ImageDrawing(imageSource, new Rect(location.X - imageSource.Width / 2, location.Y - imageSource.Height / 2, imageSource.Width, imageSource.Height));
        drawingContext.DrawDrawing(imageDrawing);
      }

    }
    finally {
      // The pop always runs, so base.OnRender draws without the marker's rotation.
      drawingContext.Pop();
    }

    base.OnRender(drawingContext);
  }

}
}
