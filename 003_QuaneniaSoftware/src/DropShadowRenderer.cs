using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Media;

internal static class DropShadowRenderer {
    private const double baseAngle = 45d;

    /// <summary>
    /// Renders a geometry with a drop shadow.
    /// </summary>
    /// <param name="drawingContext">A <see cref="System.Windows.Media.DrawingContext" />.</param>
    /// <param name="geometry">The <see cref="System.Windows.Media.Geometry" />.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    public static void DrawShadow(DrawingContext drawingContext, Geometry geometry, double x, double y) {
        DropShadowRenderer.DrawShadow(drawingContext, geometry, x, y, 0d);
    }

    /// <summary>
    /// Renders a geometry with a drop shadow.
    /// </summary>
    /// <param name="drawingContext">A <see cref="System.Windows.Media.DrawingContext" />.</param>
    /// <param name="geometry">The <see cref="System.Windows.Media.Geometry" />.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="angle">An angle.</param>
    public static void DrawShadow(DrawingContext drawingContext, Geometry geometry, double x, double y, double angle) {
        DropShadowRenderer.DrawShadow(drawingContext, geometry, x, y, angle, null);
    }

    /// <summary>
    /// Renders a geometry with a drop shadow.
    /// </summary>
    /// <param name="drawingContext">A <see cref="System.Windows.Media.DrawingContext" />.</param>
    /// <param name="geometry">The <see cref="System.Windows.Media.Geometry" />.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="angle">An angle.</param>
    /// <param name="renderTransform">A <see cref="System.Windows.Media.Transform" />.  Defaults to <c>null</c>.</param>
    public static void DrawShadow(DrawingContext drawingContext, Geometry geometry, double x, double y, double angle, Transform renderTransform) {
        // At zero angle the offsets are used unchanged.
        if (angle != 0d) {
            // A unit radius gives only a direction, so the offsets below are scaled by it rather
            // than replaced. The 45 degree base is added to the caller's angle.
            Point point = AngleHelper.PolarToPoint(new Point(), 1d, angle + DropShadowRenderer.baseAngle);
            x = point.Y * x;
            y = point.X * y;
        }
        // The offset is pushed first, so it applies after renderTransform: the geometry is
        // transformed, then shifted in the outer coordinate space.
        drawingContext.PushTransform(new TranslateTransform(x, y));
        if (renderTransform != null) {
            drawingContext.PushTransform(renderTransform);
        }
        try {
            Brush brush = LinearGradientBrushExtension.CreateBrush(ColorShades.TintColorWithAlpha(Colors.Black, 2f, 150), ColorShades.TintColorWithAlpha(Colors.Black, 3f, 150), LinearGradientType.Angle135);
            // A null pen fills the shadow with no outline.
            drawingContext.DrawGeometry(brush, null, geometry);
        }
        finally {
            // Pops run in reverse order of the pushes and sit in finally, so the context stays
            // balanced even if drawing throws.
            if (renderTransform != null) {
                drawingContext.Pop();
            }
            drawingContext.Pop();
        }
    }

    public static void DrawDropShadow(DrawingContext drawingContext, Geometry geometry, double x, double y) => DrawShadow(drawingContext, geometry, x, y);

    public static void DrawDropShadow(DrawingContext drawingContext, Geometry geometry, double x, double y, double angle) => DrawShadow(drawingContext, geometry, x, y, angle);
}
