using System;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// A gear filling the ellipse of Bounds: ToothCount teeth ToothHeight deep, each with a flat tip
/// and slanted flanks, evenly spaced from the positive x-axis.
/// </summary>
internal class GearShape : FrameGeometryBase
{
    public GearShape(Rect bounds, double toothHeight, int toothCount)
    {
        this.Bounds = bounds;
        this.ToothHeight = toothHeight;
        this.ToothCount = toothCount;
    }

    public Rect Bounds { get; set; }

    public double ToothHeight { get; set; }

    public int ToothCount { get; set; }

    public override Geometry CreateGeometry()
    {
        Rect rect = this.Bounds;
        Point center = new Point(rect.Left + rect.Width / 2.0, rect.Top + rect.Height / 2.0);
        double step = 2.0 * Math.PI / Math.Max(1, this.ToothCount);
        PolyLineSegment outline = new PolyLineSegment();
        for (int tooth = 0; tooth < Math.Max(1, this.ToothCount); tooth++)
        {
            double angle = tooth * step;
            // Root, flank up, flat tip, flank down: a quarter of the pitch each.
            outline.Points.Add(GetPoint(center, rect, this.ToothHeight, angle));
            outline.Points.Add(GetPoint(center, rect, 0.0, angle + step * 0.25));
            outline.Points.Add(GetPoint(center, rect, 0.0, angle + step * 0.5));
            outline.Points.Add(GetPoint(center, rect, this.ToothHeight, angle + step * 0.75));
        }
        PathFigure figure = new PathFigure();
        figure.StartPoint = outline.Points[0];
        figure.Segments.Add(outline);
        figure.IsClosed = true;
        return new PathGeometry
        {
            Figures = { figure }
        };
    }

    private static Point GetPoint(Point center, Rect rect, double inset, double radians)
    {
        return new Point(center.X + (rect.Width / 2.0 - inset) * Math.Cos(radians), center.Y + (rect.Height / 2.0 - inset) * Math.Sin(radians));
    }
}
