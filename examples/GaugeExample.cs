using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge;

namespace Examples
{
    /// <summary>
    /// A dial (scale, ticks, labels, a range, a needle and its cap), a horizontal linear gauge with
    /// a bar pointer, and a digital read-out of the same value; the slider sets the value.
    /// </summary>
    public class GaugeExample : Window
    {
        public GaugeExample()
        {
            Title = "Gauge";
            Width = 760;
            Height = 360;

            var needle = new CircularPointerNeedle { NeedleType = PointerNeedleType.PivotTriangleSharp, Background = Brushes.OrangeRed, Value = 40 };
            var dialTicks = new CircularTickSet { Minimum = 0, Maximum = 100, MajorInterval = 10, MinorInterval = 2 };
            dialTicks.Ranges.Add(new CircularRange { StartValue = 80, EndValue = 100, StartExtent = Unit.Pixel(4), EndExtent = Unit.Pixel(10), Background = Brushes.Red, ScalePlacement = ScalePlacement.Inside });
            dialTicks.Ticks.Add(new CircularTickMarkMajor { ScalePlacement = ScalePlacement.Inside });
            dialTicks.Ticks.Add(new CircularTickMarkMinor { ScalePlacement = ScalePlacement.Inside });
            dialTicks.Ticks.Add(new CircularTickLabelMajor { ScalePlacement = ScalePlacement.Inside, ScaleOffset = 22, FontSize = 11 });
            dialTicks.Pointers.Add(needle);
            dialTicks.Pointers.Add(new CircularPointerCap { CapType = PointerCapType.CircleConvex, Background = Brushes.DimGray });
            var dialScale = new CircularScale { Radius = 120, StartAngle = 135, SweepAngle = 270, BarExtent = Unit.Pixel(4) };
            dialScale.TickSets.Add(dialTicks);
            var dial = new CircularGauge { Radius = 150, Width = 300, Height = 300, Background = Brushes.SteelBlue, FrameType = CircularFrameType.CircularThickRim };
            dial.Scales.Add(dialScale);

            var bar = new LinearPointerBar { BarType = PointerBarType.SegmentedRoundedRectangle, PointerExtent = Unit.Pixel(6), Background = Brushes.LimeGreen, Value = 40 };
            var linearTicks = new LinearTickSet { Minimum = 0, Maximum = 100, MajorInterval = 20, MinorInterval = 5 };
            linearTicks.Ranges.Add(new LinearRange { StartValue = 80, EndValue = 100, Background = Brushes.Red, ScalePlacement = ScalePlacement.Inside });
            linearTicks.Ticks.Add(new LinearTickMarkMajor { ScalePlacement = ScalePlacement.Outside });
            linearTicks.Ticks.Add(new LinearTickMarkMinor { ScalePlacement = ScalePlacement.Outside });
            linearTicks.Ticks.Add(new LinearTickLabelMajor { ScalePlacement = ScalePlacement.Outside, ScaleOffset = 10 });
            linearTicks.Pointers.Add(bar);
            var linearScale = new LinearScale { BarExtent = Unit.Percentage(85) };
            linearScale.TickSets.Add(linearTicks);
            var linear = new LinearGauge { Orientation = Orientation.Horizontal, Width = 360, Height = 110, Background = Brushes.SlateGray };
            linear.Scales.Add(linearScale);

            var digital = new DigitalGauge { CharacterType = DigitalCharacterType.Segment7Trapezoid, CharacterCount = 6, Width = 260, Height = 70, Background = Brushes.Black, Foreground = Brushes.Orange, Value = "40.0" };

            var slider = new Slider { Minimum = 0, Maximum = 100, Value = 40, Width = 360 };
            slider.ValueChanged += (sender, e) =>
            {
                needle.Value = e.NewValue;
                bar.Value = e.NewValue;
                digital.Value = e.NewValue.ToString("0.0");
            };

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
