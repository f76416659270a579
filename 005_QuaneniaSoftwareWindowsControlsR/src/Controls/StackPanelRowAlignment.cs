using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Customization;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Specifies a vertical alignment used within the StackPanel control.</summary>
	public enum StackPanelRowAlignment
	{
		/// <summary>Align to the top.</summary>
		Top,
		/// <summary>Align in the center.</summary>
		Center
	}
}
