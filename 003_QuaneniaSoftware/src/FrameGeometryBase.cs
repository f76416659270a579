using System.Windows.Media;

/// <summary>
/// Base of the outlines the gauge draws (frames, tick marks, markers, needles): each builds its
/// geometry anew from its current settings.
/// </summary>
internal abstract class FrameGeometryBase
{
    public abstract Geometry CreateGeometry();

    public static Geometry GetGeometry(FrameGeometryBase frame)
    {
        return frame.CreateGeometry();
    }

    public static Geometry CreateGeometry(FrameGeometryBase frame)
    {
        return GetGeometry(frame);
    }

    public static Geometry ToGeometry(FrameGeometryBase frame)
    {
        return GetGeometry(frame);
    }
}
