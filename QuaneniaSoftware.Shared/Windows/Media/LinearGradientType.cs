namespace QuaneniaSoftware.Windows.Media
{
    /// <summary>
    /// The direction of a two-colour linear gradient made by
    /// <see cref="LinearGradientBrushExtension.CreateBrush(System.Windows.Media.Color, System.Windows.Media.Color, LinearGradientType)"/>:
    /// from the first colour at the named start to the second at the named end. The order of the
    /// members is part of the type: callers may cast a number to it.
    /// </summary>
    public enum LinearGradientType
    {
        LeftToRight,
        TopToBottom,
        TopLeftToBottomRight,
        TopRightToBottomLeft,
        BottomLeftToTopRight,
        BottomRightToTopLeft,
        Vertical = TopToBottom,
        /// <summary>A gradient at 135 degrees, clockwise from the x-axis as WPF measures angles.</summary>
        Angle135 = TopRightToBottomLeft
    }
}
