using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Customization
{
	/// <summary>Specifies the source location of controls included in a <see cref="T:QuaneniaSoftware.Windows.UI.RibbonControlPath" /> object's items.</summary>
	public enum RibbonControlPathSourceLocation
	{
		/// <summary>Specifies the default control path source location, <see cref="F:QuaneniaSoftware.Windows.Controls.Ribbon.RibbonControlPath.RibbonTabPanelItems" />.</summary>
		Default,
		/// <summary>Specifies controls located in the Application menu footer.</summary>
		ApplicationMenuFooterButtons,
		/// <summary>Specifies controls located in the Ribbon panes.</summary>
		RibbonTabPanelItems,
		/// <summary>Specifies quick access toolbar controls that are visible but none of the QAT controls that are not visible.</summary>
		RibbonQuickAccessToolBarCommonItems
	}
}
