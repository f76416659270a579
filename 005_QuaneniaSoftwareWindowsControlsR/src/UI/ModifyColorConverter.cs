using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {

	/// <summary>
	/// Converts a <see cref="Color"/> value into one with a modified alpha value.
	/// </summary>
	[ValueConversion(typeof(Color), typeof(Color))]
	public class ModifyColorConverter : IValueConverter {

		#region Methods

		/// <summary>
		/// Converts a source value to the specified target type.
		/// </summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// A converted value.
		/// If the method returns null, the valid null value is used.
		/// A return value of <see cref="DependencyProperty.UnsetValue"/> indicates that the converter did not produce a value, and that the binding will use the <see cref="System.Windows.Data.BindingBase.FallbackValue"/> if it is available, or else will use the default value.
		/// A return value of <see cref="Binding.DoNothing"/> indicates that the binding does not transfer the value or use the <see cref="System.Windows.Data.BindingBase.FallbackValue"/> or the default value.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// Get the source color
			Color color = (Color)value;

			// Modify the alpha value
			byte alpha;
			if ((parameter != null) && Byte.TryParse(parameter.ToString(), out alpha)) {
				color = Color.FromArgb(alpha, color.R, color.G, color.B);
			}

			return color;
		}

		/// <summary>
		/// Converts a target value back to the source value.
		/// </summary>
		/// <param name="value">The value that the binding target produces.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// A value of <see cref="DependencyProperty.UnsetValue"/> indicates to use the <see cref="System.Windows.Data.BindingBase.FallbackValue"/>.
		/// </returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return DependencyProperty.UnsetValue;
		}

		#endregion

	}

}
