using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace QuaneniaSoftware.Windows.Controls.BarCode {
	/// <summary>
	/// Represents a UPC-A (Universal Product Code - Version A) linear bar code symbology.
	/// </summary>
	[DisplayName("UPC-A")]
	public class UpcASymbology : LinearBarCodeSymbology {

		/// <summary>
		/// Occurs when the static <see cref="UpcASymbology"/> class is initialized.
		/// </summary>
		static UpcASymbology() {
		    BarCodeSymbology.ValueProperty.OverrideMetadata(typeof(UpcASymbology), new FrameworkPropertyMetadata("01234567890"));
		    BarHeightProperty.OverrideMetadata(typeof(UpcASymbology), new FrameworkPropertyMetadata((double)68));
		    ValueDisplayStyleProperty.OverrideMetadata(typeof(UpcASymbology), new FrameworkPropertyMetadata(LinearBarCodeValueDisplayStyle.QuietZoneExtension));
		    ValueIntrusionOffsetProperty.OverrideMetadata(typeof(UpcASymbology), new FrameworkPropertyMetadata((double)5));
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UpcASymbology"/> class.
		/// </summary>
		public UpcASymbology() {
			Instructions = LinearBarCodeSymbology.GetInstructions();	
		}
		
		internal static string[] GetUpcAEncodingSymbolsRight() {
                        return new string[10] {
                                "3211",
                                "2221",
                                "2122",
                                "1411",
                                "1132",
                                "1231",
                                "1114",
                                "1312",
                                "1213",
                                "3112"
                            };
		}
		
		// Left-hand digits have the bar and space widths of the right-hand ones: they differ only
		// in starting with a space, which the alternating colours give.
		internal static string[] GetUpcAEncodingSymbolsLeft() {
			return GetUpcAEncodingSymbolsRight();
		}		
		
		/// <summary>
		/// Called immediately after the value changes.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected override void OnValueChanged(string oldValue, string newValue) {
			ValidationResult result = ValidateValue(newValue);
			if (!result.IsValid)
				// We throw an ArgumentException since this method cannot return
				// an invalid result.  Users should use the ValidateValue
				// method instead to check the value for validity.
				throw new ArgumentException(result.ErrorContent as string);

			string guardBars = LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1).ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1);
			string centerBars = LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1).ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1);
		    
		    string[] encodeRight;
		    string[] encodeLeft;
		    
		    int j, sum, checkDigit, i;
			byte[] digits;
			StringBuilder barBuilder;

			encodeLeft = GetUpcAEncodingSymbolsLeft();
			encodeRight = GetUpcAEncodingSymbolsRight();
			digits = new byte[12];
			
			for (i = 0; i < 11; ++i)
				digits[i] = byte.Parse(newValue[i].ToString(), CultureInfo.InvariantCulture);
			
			sum = 0;
			for (i = 0; i < 11; i += 2)
				sum += digits[i];
			sum *= 3;
			for (i = 1; i < 11; i += 2)
				sum += digits[i];
			sum %= 10;
			checkDigit = (sum > 0 ? 10 - sum : 0);
			digits[11] = (byte)checkDigit;
			
			DisplayValue = newValue + checkDigit;
			
			barBuilder = new StringBuilder();
			barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			barBuilder.Append(guardBars);
			barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));

			for (j = 0; j < 6; ++j) {
				barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				barBuilder.Append(encodeLeft[digits[j]]);
				barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			
			barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			barBuilder.Append(centerBars);
			barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));

			for (j = 6; j < 12; ++j) {
				barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				barBuilder.Append(encodeRight[digits[j]]);
				barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}

			barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			barBuilder.Append(guardBars);
			barBuilder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			
			BarData = barBuilder.ToString();
		}

		/// <summary>
		/// Returns the validation result for the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The <see cref="ValidationResult"/>.</returns>
		public override ValidationResult ValidateValue(string value) {
			return new QuaneniaSoftware.Windows.Controls.BarCode.ValidationRules.UpcAValidationRule().Validate(value, null);
		}
	}
}
