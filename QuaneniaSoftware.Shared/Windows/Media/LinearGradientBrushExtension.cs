using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Media
{
    /// <summary>
    /// Makes two-colour linear gradient brushes in the directions of <see cref="LinearGradientType"/>.
    /// </summary>
    public static class LinearGradientBrushExtension
    {
        public static LinearGradientBrush CreateBrush(Color startColor, Color endColor, LinearGradientType type)
        {
            return CreateBrush(startColor, endColor, type, 0);
        }

        /// <summary>
        /// Makes a brush that runs from <paramref name="startColor"/> to <paramref name="endColor"/>
        /// and, <paramref name="mirrorCount"/> times over, back again within the same span: with 1
        /// the brush runs start, end, start.
        /// </summary>
        public static LinearGradientBrush CreateBrush(Color startColor, Color endColor, LinearGradientType type, int mirrorCount)
        {
            Point start;
            Point end;
            switch (type)
            {
                case LinearGradientType.TopToBottom:
                    start = new Point(0.5, 0);
                    end = new Point(0.5, 1);
                    break;
                case LinearGradientType.TopLeftToBottomRight:
                    start = new Point(0, 0);
                    end = new Point(1, 1);
                    break;
                case LinearGradientType.TopRightToBottomLeft:
                    start = new Point(1, 0);
                    end = new Point(0, 1);
                    break;
                case LinearGradientType.BottomLeftToTopRight:
                    start = new Point(0, 1);
                    end = new Point(1, 0);
                    break;
                case LinearGradientType.BottomRightToTopLeft:
                    start = new Point(1, 1);
                    end = new Point(0, 0);
                    break;
                default:
                    start = new Point(0, 0.5);
                    end = new Point(1, 0.5);
                    break;
            }

            LinearGradientBrush brush = new LinearGradientBrush();
            brush.StartPoint = start;
            brush.EndPoint = end;
            int spans = mirrorCount + 1;
            for (int stop = 0; stop <= spans; stop++)
                brush.GradientStops.Add(new GradientStop(stop % 2 == 0 ? startColor : endColor, (double)stop / spans));
            return brush;
        }
    }
}
