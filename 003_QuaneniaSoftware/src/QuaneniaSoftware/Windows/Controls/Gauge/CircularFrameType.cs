/*
 * Enumerates sixteen frame styles with no explicit values, so CircularOrb is 0 and the default of
 * the type, while None is the last member.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge
{
    public enum CircularFrameType
    {
        CircularOrb,
        RoundedRectangle,
        ClippedRectangle,
        CircularThickRim,
        CircularTopGradient,
        CircularEclipseShade,
        CircularThickRimEclipse,
        CircularDarkEdge,
        CircularGear,
        FanRoundedRectangle,
        FanClippedRectangle,
        SemicircularThickRim,
        SemicircularThinRim,
        SemicircularRoundedRectangle,
        SemicircularClippedRectangle,
        None
    }
}
