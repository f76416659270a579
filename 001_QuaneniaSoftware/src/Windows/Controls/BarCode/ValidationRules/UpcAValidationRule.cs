using System.Globalization;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.BarCode.ValidationRules {

	/// <summary>
	/// Validates a UPC-A value: 11 ASCII digits, to which the symbology appends the check digit.
	/// </summary>
	public class UpcAValidationRule : ValidationRule {

		/// <summary>
		/// Returns whether the value is 11 ASCII digits; the error content is a message string.
		/// </summary>
		public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
			string text = value as string;
			if ((text == null) || (text.Length != 11))
				return new ValidationResult(false, "A UPC-A value must be 11 digits long.");
			foreach (char c in text) {
				if ((c < '0') || (c > '9'))
					return new ValidationResult(false, "A UPC-A value may hold only the digits 0 to 9.");
			}
			return ValidationResult.ValidResult;
		}
	}
}
