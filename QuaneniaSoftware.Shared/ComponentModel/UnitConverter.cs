/*
 * Strings are admitted by CanConvertFrom and handed to Unit.Parse by ConvertFrom; any other source
 * type goes to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.ComponentModel
{
    /// <summary>
    /// Converts the text of a XAML attribute ("12", "12px", "50%") to a <see cref="Unit"/>.
    /// </summary>
    public class UnitConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            // A null or non-string value falls to the base converter, which throws
            // NotSupportedException.
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            // A null culture becomes the invariant culture, so parsing does not follow the
            // machine's culture settings.
            return Unit.Parse(text, culture ?? CultureInfo.InvariantCulture);
        }
    }
}
