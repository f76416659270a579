using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input
{
	/// <summary>Defines a checkable command parameter.</summary>
	public interface ICheckableCommandParameter
	{
		/// <summary>Gets or sets a value indicating whether the event was handled.</summary>
		/// <returns>True if the event was handled; otherwise false.</returns>
		bool Handled { get; set; }
		/// <summary>Gets or sets the checked state of the control.</summary>
		/// <returns>True if the control is checked; otherwise false.</returns>
		bool? IsChecked { get; set; }
		/// <summary>Identifies developer-defined data for this instance.</summary>
		/// <returns>The data.</returns>
		object Tag { get; set; }
	}
}
