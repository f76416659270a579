using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a <see cref="IValueConverter"/> for determining the minimum of a queue of incoming double values.
	/// </summary>
	[ValueConversion(typeof(double), typeof(double))]
	public class DoubleMinimumConverter : DependencyObject, IValueConverter
	{
		/// <summary>
		/// Identifies the <see cref="ValueCount"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueCountProperty = DoubleAverageConverter.ValueCountProperty.AddOwner(typeof(DoubleMinimumConverter), new FrameworkPropertyMetadata(ValueCountPropertyChanged));

		private double minimum = Double.MaxValue;
		private Queue<double> queue;

		/// <summary>
		/// Handles the change of the <see cref="ValueCount"/> dependency property.
		/// </summary>
		/// <param name="depObj">The dependency object owning the changed property.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> describing the event state.</param>.
		private static void ValueCountPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
		{
			DoubleMinimumConverter obj = (DoubleMinimumConverter)depObj;
			if (obj.ValueCount == -1)
			{
				obj.queue = null;
			}
			else
			{
				obj.minimum = Double.MaxValue;
			}
		}

		/// <summary>
		/// Gets or sets the value count.
		/// </summary>
		public int ValueCount
		{
			get
			{
				return (int)GetValue(ValueCountProperty);
			}
			set
			{
				SetValue(ValueCountProperty, value);
			}
		}

		/// <summary>
		/// Converts a value.
		/// </summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is double))
				throw new ArgumentException();

			if (ValueCount != -1)
			{
				if (queue == null)
					queue = new Queue<double>(ValueCount);

				queue.Enqueue((double)value);

				while (queue.Count > ValueCount)
					queue.Dequeue();

				if (queue.Count == 0)
					return 0.0;

				double min = Double.MaxValue;
				foreach (double d in queue)
					min = Math.Min(d, min);
				return min;
			}
			else
			{
				minimum = Math.Min((double)value, minimum);
				return minimum;
			}
		}

		/// <summary>
		/// Converts a value.
		/// </summary>
		/// <param name="value">The value that is produced by the binding target.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>If the method returns null, the valid null value is used.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw (new NotSupportedException());
		}
	}
}
