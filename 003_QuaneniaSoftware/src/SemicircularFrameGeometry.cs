/*
 * Builds a closed WPF wedge with a rounded end. Two straight edges run from an apex at the middle
 * of the Direction side to a chord three quarters of the way across the rectangle. A half-ellipse
 * then closes the far end and reaches the opposite edge. Only Bounds and Direction are stored;
 * CreateGeometry reads them at call time and returns a new PathGeometry each call.
 */
#define CODE_ANALYSIS
using System.Windows.Media;
using System.Windows;



internal class SemicircularFrameGeometry : FrameGeometryBase
{
    private Direction direction;
    private Rect bounds;

    public SemicircularFrameGeometry(Rect bounds, Direction direction)
    {
        this.Bounds = bounds;
        this.Direction = direction;
    }

    public Direction Direction
    {
        get
        {
            return this.direction;
        }
        set
        {
            this.direction = value;
        }
    }

    /// <summary>
    /// For Bounds (0,0,100,80) and Up, the apex is (50,0), the chord runs from (100,60) to (0,60)
    /// and the arc radii are (50,20), so the arc reaches (50,80). A Direction outside the four
    /// members leaves the figure with no segments at (0,0).
    /// </summary>
    public override Geometry CreateGeometry()
    {
        Rect rect = this.Bounds;
        PathFigure figure = new PathFigure();
        switch (this.Direction)
        {
        case Direction.Up:
            figure.StartPoint = new Point(rect.Left + rect.Width / 2.0, rect.Top);
            figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top + rect.Height * 0.75), true));
            // In each case the arc endpoints lie exactly one diameter apart, so both candidate
            // arcs are halves and the clockwise sweep alone picks the one bulging away from the
            // apex; the large-arc flag changes nothing.
            figure.Segments.Add(new ArcSegment(new Point(rect.Left, rect.Top + rect.Height * 0.75), new Size(rect.Width / 2.0, rect.Height * 0.25), 0.0, true, SweepDirection.Clockwise, true));
            figure.Segments.Add(new LineSegment(figure.StartPoint, true));
            break;
        case Direction.Left:
            figure.StartPoint = new Point(rect.Left, rect.Top + rect.Height / 2.0);
            figure.Segments.Add(new LineSegment(new Point(rect.Left + rect.Width * 0.75, rect.Top), true));
            figure.Segments.Add(new ArcSegment(new Point(rect.Left + rect.Width * 0.75, rect.Bottom), new Size(rect.Width * 0.25, rect.Height / 2.0), 0.0, true, SweepDirection.Clockwise, true));
            figure.Segments.Add(new LineSegment(figure.StartPoint, true));
            break;
        case Direction.Right:
            figure.StartPoint = new Point(rect.Right, rect.Top + rect.Height / 2.0);
            figure.Segments.Add(new LineSegment(new Point(rect.Left + rect.Width * 0.25, rect.Bottom), true));
            figure.Segments.Add(new ArcSegment(new Point(rect.Left + rect.Width * 0.25, rect.Top), new Size(rect.Width * 0.25, rect.Height / 2.0), 0.0, true, SweepDirection.Clockwise, true));
            figure.Segments.Add(new LineSegment(figure.StartPoint, true));
            break;
        case Direction.Down:
            figure.StartPoint = new Point(rect.Left + rect.Width / 2.0, rect.Bottom);
            figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top + rect.Height * 0.25), true));
            figure.Segments.Add(new ArcSegment(new Point(rect.Right, rect.Top + rect.Height * 0.25), new Size(rect.Width / 2.0, rect.Height * 0.25), 0.0, true, SweepDirection.Clockwise, true));
            figure.Segments.Add(new LineSegment(figure.StartPoint, true));
            break;
        }
        // Closing the figure joins the final straight edge to the apex in the stroke instead of
        // capping both ends.
        figure.IsClosed = true;
        return new PathGeometry
        {
            Figures = { figure }
        };
    }

    public Rect Bounds
    {
        get
        {
            return this.bounds;
        }
        set
        {
            this.bounds = value;
        }
    }
}
