using System.Windows;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Themes;
using QuaneniaSoftware.Utility;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Specifies the size variant for controls that support multiple variants to produce responsive sizing in a Ribbon UI.</summary>
	public enum VariantSize
	{
		/// <summary>Collapsed variant.</summary>
		Collapsed,
		/// <summary>Small variant.</summary>
		Small,
		/// <summary>Medium variant.</summary>
		Medium,
		/// <summary>Large variant.</summary>
		Large,
		/// <summary>The size is chosen automatically; treated as <see cref="Large"/> where one size is needed.</summary>
		Automatic
	}
}
