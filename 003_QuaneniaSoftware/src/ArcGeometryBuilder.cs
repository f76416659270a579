using System;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// A band around Center from StartAngle over SweepAngle (degrees, clockwise as WPF rotates;
/// negative sweeps run the other way). At the start the band lies between StartInnerRadius and
/// StartOuterRadius, at the end between EndInnerRadius and EndOuterRadius, and the radii change
/// evenly along the way, so a range can widen or narrow.
/// </summary>
internal class ArcGeometryBuilder : FrameGeometryBase
{
    // One point a degree keeps the edges smooth at any gauge size.
    private const double StepAngle = 1.0;

    public ArcGeometryBuilder(Point center, double startOuterRadius, double startInnerRadius, double endOuterRadius, double endInnerRadius, double startAngle, double sweepAngle)
    {
        this.Center = center;
        this.StartOuterRadius = startOuterRadius;
        this.StartInnerRadius = startInnerRadius;
        this.EndOuterRadius = endOuterRadius;
        this.EndInnerRadius = endInnerRadius;
        this.StartAngle = startAngle;
        this.SweepAngle = sweepAngle;
    }

    public Point Center { get; set; }

    public double StartOuterRadius { get; set; }

    public double StartInnerRadius { get; set; }

    public double EndOuterRadius { get; set; }

    public double EndInnerRadius { get; set; }

    public double StartAngle { get; set; }

    public double SweepAngle { get; set; }

    public override Geometry CreateGeometry()
    {
        int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(this.SweepAngle) / StepAngle));
        PathFigure figure = new PathFigure();
        PolyLineSegment edges = new PolyLineSegment();
        // Out along the outer edge, back along the inner edge.
        for (int step = 0; step <= steps; step++)
            edges.Points.Add(this.GetPoint(step / (double)steps, this.StartOuterRadius, this.EndOuterRadius));
        for (int step = steps; step >= 0; step--)
            edges.Points.Add(this.GetPoint(step / (double)steps, this.StartInnerRadius, this.EndInnerRadius));
        figure.StartPoint = edges.Points[0];
        edges.Points.RemoveAt(0);
        figure.Segments.Add(edges);
        figure.IsClosed = true;
        return new PathGeometry
        {
            Figures = { figure }
        };
    }

    private Point GetPoint(double fraction, double startRadius, double endRadius)
    {
        double radius = startRadius + (endRadius - startRadius) * fraction;
        double radians = (this.StartAngle + this.SweepAngle * fraction) * Math.PI / 180.0;
        return new Point(this.Center.X + radius * Math.Cos(radians), this.Center.Y + radius * Math.Sin(radians));
    }
}
