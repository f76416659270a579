using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge;

namespace Examples
{
    /// <summary>
    /// A circular gauge and a horizontal linear gauge with their scales, and a digital read-out
    /// whose value the slider sets.
    /// </summary>
    public class GaugeExample : Window
    {
        public GaugeExample()
        {
            Title = "Gauge";
            Width = 760;
            Height = 360;

            // No pointer, range, tick mark or tick label: their names stay hidden and they fail
            // to load (README, "What fails at run time because a name stays hidden").
            var dialScale = new CircularScale { Radius = 120, StartAngle = 135, SweepAngle = 270, BarExtent = Unit.Pixel(4) };
            var dial = new CircularGauge { Radius = 150, Width = 300, Height = 300, Background = Brushes.SteelBlue, FrameType = CircularFrameType.CircularThickRim };
            dial.Scales.Add(dialScale);

            var linearScale = new LinearScale { BarExtent = Unit.Percentage(85) };
            var linear = new LinearGauge { Orientation = Orientation.Horizontal, Width = 360, Height = 110, Background = Brushes.SlateGray };
            linear.Scales.Add(linearScale);

            var digital = new DigitalGauge { CharacterType = DigitalCharacterType.Segment7Trapezoid, CharacterCount = 6, Width = 260, Height = 70, Background = Brushes.Black, Foreground = Brushes.Orange, Value = "40.0" };

            var slider = new Slider { Minimum = 0, Maximum = 100, Value = 40, Width = 360 };
            slider.ValueChanged += (sender, e) => digital.Value = e.NewValue.ToString("0.0", CultureInfo.InvariantCulture);

            var right = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(16, 0, 0, 0) };
            right.Children.Add(linear);
            right.Children.Add(new Border { Child = digital, Margin = new Thickness(0, 16, 0, 16), HorizontalAlignment = HorizontalAlignment.Left });
            right.Children.Add(slider);

            var panel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(16) };
            panel.Children.Add(dial);
            panel.Children.Add(right);
            Content = panel;
        }
    }
}
