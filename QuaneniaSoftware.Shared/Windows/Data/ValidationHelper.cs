using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Data {

	/// <summary>
	/// Provides the value checks that dependency properties use as their <see cref="ValidateValueCallback"/>.
	/// </summary>
	/// <remarks>
	/// A check returns <c>false</c> for a value of another type than the one it tests. The double checks
	/// also take an <see cref="int"/>, since some integer properties use them.
	/// </remarks>
	public static class ValidationHelper {

		/// <summary>
		/// Returns whether a value is a number between <paramref name="minimum"/> and <paramref name="maximum"/>, both included.
		/// </summary>
		public static bool ValidateDoubleIsBetweenInclusive(object value, double minimum, double maximum) {
			double number;
			return TryGetDouble(value, out number) && (number >= minimum) && (number <= maximum);
		}

		/// <summary>
		/// Returns whether a value is a number that is at least <paramref name="minimum"/>.
		/// </summary>
		public static bool ValidateDoubleIsGreaterThanOrEqual(object value, double minimum) {
			double number;
			return TryGetDouble(value, out number) && (number >= minimum);
		}

		/// <summary>
		/// Returns whether a value is a number other than <see cref="double.NaN"/>.
		/// </summary>
		public static bool ValidateDoubleIsNumber(object value) {
			double number;
			return TryGetDouble(value, out number) && !double.IsNaN(number);
		}

		/// <summary>
		/// Returns whether a value is a fraction from 0 to 1, both included.
		/// </summary>
		public static bool ValidateDoubleIsPercentage(object value) {
			return ValidateDoubleIsBetweenInclusive(value, 0d, 1d);
		}

		/// <summary>
		/// Returns whether a value is a number that is zero or more.
		/// </summary>
		public static bool ValidateDoubleIsPositive(object value) {
			return ValidateDoubleIsGreaterThanOrEqual(value, 0d);
		}

		/// <summary>
		/// Returns whether a value is <see cref="double.NaN"/> or a number that is zero or more.
		/// </summary>
		public static bool ValidateDoubleIsPositiveOrNaN(object value) {
			double number;
			return TryGetDouble(value, out number) && (double.IsNaN(number) || (number >= 0d));
		}

		/// <summary>
		/// Returns whether a value is a <see cref="Duration"/> with a time span of zero or more.
		/// </summary>
		public static bool ValidateDurationIsPositiveTimeSpan(object value) {
			if (!(value is Duration))
				return false;
			Duration duration = (Duration)value;
			return duration.HasTimeSpan && (duration.TimeSpan >= TimeSpan.Zero);
		}

		/// <summary>
		/// Returns whether a value is an <see cref="int"/> between <paramref name="minimum"/> and <paramref name="maximum"/>, both included.
		/// </summary>
		public static bool ValidateInt32IsBetweenInclusive(object value, int minimum, int maximum) {
			return (value is int) && ((int)value >= minimum) && ((int)value <= maximum);
		}

		/// <summary>
		/// Returns whether a value is an <see cref="int"/> that is at least <paramref name="minimum"/>.
		/// </summary>
		public static bool ValidateInt32IsGreaterThanOrEqual(object value, int minimum) {
			return (value is int) && ((int)value >= minimum);
		}

		private static bool TryGetDouble(object value, out double number) {
			if (value is double)
				number = (double)value;
			else if (value is int)
				number = (int)value;
			else {
				number = double.NaN;
				return false;
			}
			return true;
		}
	}
}
