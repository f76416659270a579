using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Utility;

namespace QuaneniaSoftware.Windows.Controls.Ribbon
{
	/// <summary>Specifies common control types for automation clients (such as accessibility programs).</summary>
	public enum CommonControlType
	{
		/// <summary>Specifies no common control type.</summary>
		Other,
		/// <summary>Specifies a button.</summary>
		Button,
		/// <summary>Specifies a checkbox.</summary>
		CheckBox,
		/// <summary>Specifies a combo box.</summary>
		ComboBox,
		/// <summary>Specifies a group.</summary>
		Group,
		/// <summary>Specifies a popup button.</summary>
		PopupButton,
		/// <summary>Specifies a radio button.</summary>
		RadioButton,
		/// <summary>Specifies a split button.</summary>
		SplitButton,
		/// <summary>Specifies a text box.</summary>
		TextBox
	}
}
