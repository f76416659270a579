using System;
using System.ComponentModel;
using System.Globalization;
using QuaneniaSoftware.ComponentModel;

namespace QuaneniaSoftware.Windows
{
    /// <summary>
    /// A length given in pixels or as a percentage of a reference length that the user of the
    /// value supplies (a scale's radius, a gauge's width …). In XAML "12" and "12px" are pixels
    /// and "50%" is a percentage.
    /// </summary>
    [TypeConverter(typeof(UnitConverter))]
    public struct Unit
    {
        /// <summary>No length: zero pixels.</summary>
        public static readonly Unit Empty = new Unit();

        private readonly double value;
        private readonly bool isPercentage;

        private Unit(double value, bool isPercentage)
        {
            this.value = value;
            this.isPercentage = isPercentage;
        }

        public static Unit Pixel(double value)
        {
            return new Unit(value, false);
        }

        public static Unit Percentage(double value)
        {
            return new Unit(value, true);
        }

        /// <summary>
        /// Returns the length in pixels: a percentage is taken of <paramref name="referenceLength"/>.
        /// </summary>
        public double GetPixels(double referenceLength)
        {
            return this.isPercentage ? referenceLength * this.value / 100d : this.value;
        }

        /// <summary>
        /// Validates a dependency property value: a <see cref="Unit"/> that is not negative.
        /// </summary>
        public static bool ValidateIsPositive(object value)
        {
            return value is Unit && ((Unit)value).value >= 0d;
        }

        /// <summary>
        /// Reads "12", "12px" (pixels) or "50%" (a percentage), numbers in the given culture.
        /// </summary>
        public static Unit Parse(string text, IFormatProvider provider)
        {
            text = text.Trim();
            if (text.EndsWith("%", StringComparison.Ordinal))
                return Percentage(double.Parse(text.Substring(0, text.Length - 1), NumberStyles.Float, provider));
            if (text.EndsWith("px", StringComparison.OrdinalIgnoreCase))
                text = text.Substring(0, text.Length - 2);
            return Pixel(double.Parse(text, NumberStyles.Float, provider));
        }

        public override string ToString()
        {
            return this.value.ToString(CultureInfo.InvariantCulture) + (this.isPercentage ? "%" : "px");
        }
    }
}
