/*
 * Builds the WPF geometry of a rectangular frame from bounds and two radii. CreateGeometry reads
 * the settable properties on each call, so later changes show up in the next geometry built.
 * Without IsClipped the corners are elliptical arcs; with it, a closed eight-sided path cuts each
 * corner with a straight line.
 */
using System.Windows;
using System.Windows.Media;

/// <summary>
/// Bounds with its corners rounded by RadiusX and RadiusY or, when IsClipped, cut off straight
/// RadiusX along the horizontal edges and RadiusY along the vertical ones.
/// </summary>
internal class RoundedRectangleShape : FrameGeometryBase
{
    public RoundedRectangleShape(Rect bounds, double radiusX, double radiusY, bool isClipped)
    {
        this.Bounds = bounds;
        this.RadiusX = radiusX;
        this.RadiusY = radiusY;
        this.IsClipped = isClipped;
    }

    public Rect Bounds { get; set; }

    public double RadiusX { get; set; }

    public double RadiusY { get; set; }

    public bool IsClipped { get; set; }

    public override Geometry CreateGeometry()
    {
        Rect rect = this.Bounds;
        if (!this.IsClipped)
            return new RectangleGeometry(rect, this.RadiusX, this.RadiusY);
        PathFigure figure = new PathFigure();
        // For bounds (0,0,100,50) with radii 10 and 5, the path starts at (10,0), then runs
        // through (90,0), (100,5), (100,45), (90,50), (10,50), (0,45) and (0,5).
        figure.StartPoint = new Point(rect.Left + this.RadiusX, rect.Top);
        figure.Segments.Add(new PolyLineSegment(new Point[]
        {
            new Point(rect.Right - this.RadiusX, rect.Top),
            new Point(rect.Right, rect.Top + this.RadiusY),
            new Point(rect.Right, rect.Bottom - this.RadiusY),
            new Point(rect.Right - this.RadiusX, rect.Bottom),
            new Point(rect.Left + this.RadiusX, rect.Bottom),
            new Point(rect.Left, rect.Bottom - this.RadiusY),
            new Point(rect.Left, rect.Top + this.RadiusY)
        }, true));
        // Closing the figure draws the top-left cut, from the last point back to the start point.
        figure.IsClosed = true;
        return new PathGeometry
        {
            Figures = { figure }
        };
    }
}
