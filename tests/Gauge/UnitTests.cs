using System.ComponentModel;
using QuaneniaSoftware.Windows;
using Xunit;

namespace Supremacy.Tests.Gauge
{
    public class UnitTests
    {
        // The gauge's sizes (bar extents, tick and pointer sizes) are set from XAML text and
        // resolved against a radius or a width when the gauge draws.
        [Fact]
        public void XamlTextGivesPixelsOrAPercentageOfTheReferenceLength()
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Unit));

            Assert.Equal(12d, ((Unit)converter.ConvertFromInvariantString("12")).GetPixels(200d));
            Assert.Equal(12d, ((Unit)converter.ConvertFromInvariantString(" 12px ")).GetPixels(200d));
            Assert.Equal(50d, ((Unit)converter.ConvertFromInvariantString("25%")).GetPixels(200d));
            Assert.Equal(90d, Unit.Percentage(90d).GetPixels(100d));
            Assert.True(Unit.ValidateIsPositive(Unit.Pixel(0d)));
            Assert.False(Unit.ValidateIsPositive(Unit.Percentage(-5d)));
        }
    }
}
