using System.Windows;

/// <summary>
/// A band of even width around Center: from Radius inward by Extent, from StartAngle over
/// SweepAngle degrees (a scale's bar, a bar pointer).
/// </summary>
internal class ArcGeometry : ArcGeometryBuilder
{
    public ArcGeometry(Point center, double radius, double extent, double startAngle, double sweepAngle)
        : base(center, radius, radius - extent, radius, radius - extent, startAngle, sweepAngle)
    {
    }
}
