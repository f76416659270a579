using System;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// The frame of a fan gauge: the part of the circle of Radius around Center that lies above a
/// chord a third of the radius below Center, so it fits a box 2 radii wide and 4/3 radii high.
/// </summary>
internal class FanShape : FrameGeometryBase
{
    public FanShape(Point center, double radius)
    {
        this.Center = center;
        this.Radius = radius;
    }

    public Point Center { get; set; }

    public double Radius { get; set; }

    public override Geometry CreateGeometry()
    {
        double chordY = this.Center.Y + this.Radius / 3.0;
        double halfChord = Math.Sqrt(this.Radius * this.Radius - (this.Radius / 3.0) * (this.Radius / 3.0));
        PathFigure figure = new PathFigure();
        figure.StartPoint = new Point(this.Center.X - halfChord, chordY);
        // Clockwise from the left end over the top to the right end: the larger arc.
        figure.Segments.Add(new ArcSegment(new Point(this.Center.X + halfChord, chordY), new Size(this.Radius, this.Radius), 0.0, true, SweepDirection.Clockwise, true));
        figure.IsClosed = true;
        return new PathGeometry
        {
            Figures = { figure }
        };
    }
}
