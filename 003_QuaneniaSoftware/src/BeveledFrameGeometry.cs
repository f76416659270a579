/*
 * Builds a closed WPF outline inside a rectangle whose sides taper straight from a tip to the far
 * corners, without the shoulders of ArrowFrameGeometry. With Axis.Vertical the result is a
 * trapezoid whose narrow edge covers 30% to 70% of the tip side. With Axis.Horizontal it is a
 * triangle with its apex at the middle of that side. The three properties are stored without
 * checks and read only when CreateGeometry is called, which builds a new PathGeometry each time.
 */
#define CODE_ANALYSIS
using System.Windows.Media;
using System.Windows;



internal class BeveledFrameGeometry : FrameGeometryBase
{
    private Direction direction;
    private Rect bounds;
    private Axis orientation;

    /// <summary>
    /// Takes the same parameters in the same order as ArrowFrameGeometry and stores them as given.
    /// </summary>
    public BeveledFrameGeometry(Rect bounds, Axis orientation, Direction direction)
    {
        this.Bounds = bounds;
        this.Orientation = orientation;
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
    /// Fills one PathFigure with four line segments for Vertical or three for Horizontal, the last
    /// returning to StartPoint, then marks it closed. A Direction or Orientation outside the named
    /// members leaves the figure with no segments at (0,0).
    /// </summary>
    public override Geometry CreateGeometry()
    {
        Rect rect = this.Bounds;
        PathFigure figure = new PathFigure();
        switch (this.Orientation)
        {
        // Trapezoid case. For Bounds (0,0,100,50) and Left, the path runs (0,35), (0,15), (100,0),
        // (100,50), then back to (0,35), so the left edge is 20 tall against the full 50 on the
        // right.
        case Axis.Vertical:
        {
            Direction verticalDirection = this.Direction;
            switch (verticalDirection)
            {
            case Direction.Up:
                figure.StartPoint = new Point(rect.Left + rect.Width * 0.3, rect.Top);
                figure.Segments.Add(new LineSegment(new Point(rect.Left + rect.Width * 0.7, rect.Top), true));
                figure.Segments.Add(new LineSegment(rect.BottomRight, true));
                figure.Segments.Add(new LineSegment(rect.BottomLeft, true));
                figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                break;
            case Direction.Left:
                figure.StartPoint = new Point(rect.Left, rect.Top + rect.Height * 0.7);
                figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top + rect.Height * 0.3), true));
                figure.Segments.Add(new LineSegment(rect.TopRight, true));
                figure.Segments.Add(new LineSegment(rect.BottomRight, true));
                figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                break;
            case Direction.Right:
                figure.StartPoint = new Point(rect.Right, rect.Top + rect.Height * 0.3);
                figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top + rect.Height * 0.7), true));
                figure.Segments.Add(new LineSegment(rect.BottomLeft, true));
                figure.Segments.Add(new LineSegment(rect.TopLeft, true));
                figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                break;
            case Direction.Down:
                figure.StartPoint = new Point(rect.Left + rect.Width * 0.7, rect.Bottom);
                figure.Segments.Add(new LineSegment(new Point(rect.Left + rect.Width * 0.3, rect.Bottom), true));
                figure.Segments.Add(new LineSegment(rect.TopLeft, true));
                figure.Segments.Add(new LineSegment(rect.TopRight, true));
                figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                break;
            }
            break;
        }
        // Triangle case. For Bounds (0,0,100,50) and Up, the path runs (50,0), (0,50), (100,50),
        // then back to (50,0). These triangles are walked screen-counterclockwise, while the
        // trapezoid cases above are walked screen-clockwise.
        case Axis.Horizontal:
        {
            Direction horizontalDirection = this.Direction;
            switch (horizontalDirection)
            {
            case Direction.Up:
                figure.StartPoint = new Point(rect.Left + rect.Width / 2.0, rect.Top);
                figure.Segments.Add(new LineSegment(rect.BottomLeft, true));
                figure.Segments.Add(new LineSegment(rect.BottomRight, true));
                figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                break;
            case Direction.Left:
                figure.StartPoint = new Point(rect.Left, rect.Top + rect.Height / 2.0);
                figure.Segments.Add(new LineSegment(rect.BottomRight, true));
                figure.Segments.Add(new LineSegment(rect.TopRight, true));
                figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                break;
            case Direction.Right:
                figure.StartPoint = new Point(rect.Right, rect.Top + rect.Height / 2.0);
                figure.Segments.Add(new LineSegment(rect.TopLeft, true));
                figure.Segments.Add(new LineSegment(rect.BottomLeft, true));
                figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                break;
            case Direction.Down:
                figure.StartPoint = new Point(rect.Left + rect.Width / 2.0, rect.Bottom);
                figure.Segments.Add(new LineSegment(rect.TopRight, true));
                figure.Segments.Add(new LineSegment(rect.TopLeft, true));
                figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                break;
            }
            break;
        }
        }
        // Closing the figure makes the stroke join at the apex instead of ending in caps.
        figure.IsClosed = true;
        return new PathGeometry
        {
            Figures = { figure }
        };
    }

    /// <summary>
    /// Read only by CreateGeometry, so changing it affects only geometries created afterwards.
    /// </summary>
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

    public Axis Orientation
    {
        get
        {
            return this.orientation;
        }
        set
        {
            this.orientation = value;
        }
    }
}
