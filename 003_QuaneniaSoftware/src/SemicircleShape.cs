using System.Windows;
using System.Windows.Media;

/// <summary>
/// The frame of a semicircular gauge: the upper half of the circle of Radius around Center, with
/// straight sides that carry it half a radius below Center, so it fits a box 2 radii wide and 1.5
/// radii high.
/// </summary>
internal class SemicircleShape : FrameGeometryBase
{
    public SemicircleShape(Point center, double radius)
    {
        this.Center = center;
        this.Radius = radius;
    }

    public Point Center { get; set; }

    public double Radius { get; set; }

    public override Geometry CreateGeometry()
    {
        double left = this.Center.X - this.Radius;
        double right = this.Center.X + this.Radius;
        double bottom = this.Center.Y + this.Radius / 2.0;
        PathFigure figure = new PathFigure();
        figure.StartPoint = new Point(left, bottom);
        figure.Segments.Add(new LineSegment(new Point(left, this.Center.Y), true));
        figure.Segments.Add(new ArcSegment(new Point(right, this.Center.Y), new Size(this.Radius, this.Radius), 0.0, false, SweepDirection.Clockwise, true));
        figure.Segments.Add(new LineSegment(new Point(right, bottom), true));
        figure.IsClosed = true;
        return new PathGeometry
        {
            Figures = { figure }
        };
    }
}
