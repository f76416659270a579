/*
 * Builds a closed WPF outline that fills a rectangle and narrows to a tip on one side.
 * CreateGeometry reads Bounds, Orientation and Direction only when it is called. Orientation picks
 * the tip style and Direction picks the side it sits on, and each combination is one hard-coded
 * list of corner points joined by straight lines. The three properties are plain stored values
 * with no change notification, so each call builds a new PathGeometry and later property changes
 * never reach geometries already returned.
 */
#define CODE_ANALYSIS
using System.Windows.Media;
using System.Windows;



/// <summary>
/// Selects the tip style in ArrowFrameGeometry and BeveledFrameGeometry, not the side the tip
/// faces: Vertical gives a flat-ended tip and Horizontal a single point, while Direction alone
/// decides the side, so Vertical with Left still tapers toward the left edge.
/// </summary>
internal enum Axis
{
    Horizontal,
    Vertical
}

/// <summary>
/// Names the rectangle side that carries the tip or apex; each geometry class in these files
/// switches over all four members and has no default branch.
/// </summary>
internal enum Direction
{
    Up,
    Left,
    Right,
    Down
}

internal class ArrowFrameGeometry : FrameGeometryBase
{
    private Direction direction;
    private Rect bounds;
    private Axis orientation;

    /// <summary>
    /// Stores the values through the properties without any checks; nothing is computed until
    /// CreateGeometry runs.
    /// </summary>
    public ArrowFrameGeometry(Rect bounds, Axis orientation, Direction direction)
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
    /// Reads Bounds once, then walks the rectangle screen-clockwise from the start point with
    /// straight segments, ending with an explicit return to the start. Only the edges on the tip
    /// side are pulled inward; in every case the opposite side runs corner to corner.
    /// </summary>
    public override Geometry CreateGeometry()
    {
        Rect rect = this.Bounds;
        PathFigure figure = new PathFigure();
        switch (this.Orientation)
        {
        // Flat-ended tip: the tip edge spans 30% to 70% of its side, and shoulders slope to points
        // 20% in along the pointing axis. For Bounds (0,0,100,50) and Up, inset is 10 and the path
        // runs (30,0), (70,0), (100,10), (100,50), (0,50), (0,10), then back to (30,0).
        case Axis.Vertical:
        {
            Direction verticalDirection = this.Direction;
            switch (verticalDirection)
            {
            case Direction.Up:
                {
                    // The inset comes from Height when the tip points up or down and from Width
                    // when it points left or right, so the shoulders sit 20% of the way along the
                    // pointing axis.
                    double inset = rect.Height * 0.2;
                    figure.StartPoint = new Point(rect.Left + rect.Width * 0.3, rect.Top);
                    figure.Segments.Add(new LineSegment(new Point(rect.Left + rect.Width * 0.7, rect.Top), true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top + inset), true));
                    figure.Segments.Add(new LineSegment(rect.BottomRight, true));
                    figure.Segments.Add(new LineSegment(rect.BottomLeft, true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top + inset), true));
                    // The explicit return to StartPoint draws the closing edge as an ordinary
                    // stroked line; IsClosed below adds the join at the start point.
                    figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                    break;
                }
            case Direction.Left:
                {
                    double inset = rect.Width * 0.2;
                    figure.StartPoint = new Point(rect.Left, rect.Top + rect.Height * 0.7);
                    figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top + rect.Height * 0.3), true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Left + inset, rect.Top), true));
                    figure.Segments.Add(new LineSegment(rect.TopRight, true));
                    figure.Segments.Add(new LineSegment(rect.BottomRight, true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Left + inset, rect.Bottom), true));
                    figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                    break;
                }
            case Direction.Right:
                {
                    double inset = rect.Width * 0.2;
                    figure.StartPoint = new Point(rect.Right, rect.Top + rect.Height * 0.3);
                    figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top + rect.Height * 0.7), true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Right - inset, rect.Bottom), true));
                    figure.Segments.Add(new LineSegment(rect.BottomLeft, true));
                    figure.Segments.Add(new LineSegment(rect.TopLeft, true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Right - inset, rect.Top), true));
                    figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                    break;
                }
            case Direction.Down:
                {
                    double inset = rect.Height * 0.2;
                    figure.StartPoint = new Point(rect.Left + rect.Width * 0.7, rect.Bottom);
                    figure.Segments.Add(new LineSegment(new Point(rect.Left + rect.Width * 0.3, rect.Bottom), true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Bottom - inset), true));
                    figure.Segments.Add(new LineSegment(rect.TopLeft, true));
                    figure.Segments.Add(new LineSegment(rect.TopRight, true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Bottom - inset), true));
                    figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                    break;
                }
            }
            break;
        }
        // Pointed tip: the midpoint of the side is the apex, and edges slope to points 20% in
        // along the pointing axis. For Bounds (0,0,100,50) and Right, inset is 20 and the path
        // runs (100,25), (80,50), (0,50), (0,0), (80,0), then back to (100,25).
        case Axis.Horizontal:
        {
            Direction horizontalDirection = this.Direction;
            switch (horizontalDirection)
            {
            case Direction.Up:
                {
                    double inset = rect.Height * 0.2;
                    figure.StartPoint = new Point(rect.Left + rect.Width / 2.0, rect.Top);
                    figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top + inset), true));
                    figure.Segments.Add(new LineSegment(rect.BottomRight, true));
                    figure.Segments.Add(new LineSegment(rect.BottomLeft, true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top + inset), true));
                    figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                    break;
                }
            case Direction.Left:
                {
                    double inset = rect.Width * 0.2;
                    figure.StartPoint = new Point(rect.Left, rect.Top + rect.Height / 2.0);
                    figure.Segments.Add(new LineSegment(new Point(rect.Left + inset, rect.Top), true));
                    figure.Segments.Add(new LineSegment(rect.TopRight, true));
                    figure.Segments.Add(new LineSegment(rect.BottomRight, true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Left + inset, rect.Bottom), true));
                    figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                    break;
                }
            case Direction.Right:
                {
                    double inset = rect.Width * 0.2;
                    figure.StartPoint = new Point(rect.Right, rect.Top + rect.Height / 2.0);
                    figure.Segments.Add(new LineSegment(new Point(rect.Right - inset, rect.Bottom), true));
                    figure.Segments.Add(new LineSegment(rect.BottomLeft, true));
                    figure.Segments.Add(new LineSegment(rect.TopLeft, true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Right - inset, rect.Top), true));
                    figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                    break;
                }
            case Direction.Down:
                {
                    double inset = rect.Height * 0.2;
                    figure.StartPoint = new Point(rect.Left + rect.Width / 2.0, rect.Bottom);
                    figure.Segments.Add(new LineSegment(new Point(rect.Left, rect.Bottom - inset), true));
                    figure.Segments.Add(new LineSegment(rect.TopLeft, true));
                    figure.Segments.Add(new LineSegment(rect.TopRight, true));
                    figure.Segments.Add(new LineSegment(new Point(rect.Right, rect.Bottom - inset), true));
                    figure.Segments.Add(new LineSegment(figure.StartPoint, true));
                    break;
                }
            }
            break;
        }
        }
        // Marking the figure closed makes the stroke join at the start point instead of ending in
        // line caps.
        figure.IsClosed = true;
        // A value outside the named Orientation or Direction members matches no case, so the
        // returned geometry holds a figure with no segments starting at (0,0).
        return new PathGeometry
        {
            Figures = { figure }
        };
    }

    /// <summary>
    /// A zero width or zero height collapses the whole outline onto a line, since every point is
    /// derived from these edges.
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
