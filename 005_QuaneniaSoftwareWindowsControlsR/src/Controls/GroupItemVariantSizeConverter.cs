namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Data;

	/// <summary>
	/// Converts the variant size of a <see cref="Group"/> into that of a control in it: a collapsed
	/// group shows its controls large in its popup; otherwise they take the group's size.
	/// </summary>
	[ValueConversion(typeof(VariantSize), typeof(VariantSize))]
	public class GroupItemVariantSizeConverter : IValueConverter {

		/// <summary>Converts a group's variant size.</summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			VariantSize size = (VariantSize)value;
			return ((size == VariantSize.Collapsed) || (size == VariantSize.Automatic)) ? VariantSize.Large : size;
		}

		/// <summary>Not supported.</summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return DependencyProperty.UnsetValue;
		}
	}
}
