using System.Windows;
using System.Windows.Media;

/// <summary>
/// A diamond whose corners are the midpoints of the edges of Bounds.
/// </summary>
internal class DiamondFrameGeometry : FrameGeometryBase
{
    public DiamondFrameGeometry(Rect bounds)
    {
        this.Bounds = bounds;
    }

    public Rect Bounds { get; set; }

    public override Geometry CreateGeometry()
    {
        Rect rect = this.Bounds;
        PathFigure figure = new PathFigure();
        // Starts at the top midpoint and runs clockwise through the right, bottom and left
        // midpoints; IsClosed draws the last edge back. Bounds (0,0,10,20) give (5,0), (10,10),
        // (5,20), (0,10).
        figure.StartPoint = new Point(rect.Left + rect.Width / 2.0, rect.Top);
        figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top + rect.Height / 2.0), true));
        figure.Segments.Add(new LineSegment(new Point(rect.Left + rect.Width / 2.0, rect.Bottom), true));
        figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top + rect.Height / 2.0), true));
        figure.IsClosed = true;
        return new PathGeometry
        {
            Figures = { figure }
        };
    }
}
