using System;
using QuaneniaSoftware.Windows.Controls.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Utility;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input
{
	/// <summary>Defines a command parameter with support for splitting value events.</summary>
	public interface IValueCommandParameter
	{
		/// <summary>Gets or sets the value changed action associated with this instance.</summary>
		/// <returns>A <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.Input.ValueCommandParameterAction" />.</returns>
		ValueCommandParameterAction Action { get; set; }
		/// <summary>Gets or sets the <see cref="T:System.Exception" /> assoicated with a conversion failure of the command parameter for a value-based command.</summary>
		/// <returns>The type converter <see cref="T:System.Exception" /> that occurred during the operation.</returns>
		/// <exception cref="T:System.ArgumentException">The element that was assigned as the value is not supported by the converter.</exception>
		Exception ConversionException { get; set; }
		/// <summary>Gets or sets a value indicating whether the event was handled.</summary>
		/// <returns>True if the event was handled; otherwise false.</returns>
		bool Handled { get; set; }
		/// <summary>Gets or sets the preview value associated with this instance.</summary>
		/// <returns>The preview value associated with this instance.</returns>
		object PreviewValue { get; set; }
		/// <summary>Gets or sets the value associated with this instance.</summary>
		/// <returns>The value associated with this instance.</returns>
		object Value { get; set; }
		/// <summary>Gets or sets the value the button sets as the updated value.</summary>
		/// <returns>The updated value associated with this instance.</returns>
		/// <exception cref="T:System.ArgumentException">The element that was assigned as the value is not supported by the converter.</exception>
		object UpdatedValue { get; set; }
	}
}
