using System.Windows;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Themes;
using QuaneniaSoftware.Utility;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Specifies the type and context of a Ribbon control.</summary>
	public enum ControlContext
	{
		/// <summary>None.</summary>
		None,
		/// <summary>ApplicationButton.</summary>
		ApplicationButton,
		/// <summary>RibbonTab.</summary>
		RibbonTab,
		/// <summary>RibbonTabGroup.</summary>
		RibbonTabGroup,
		/// <summary>RibbonTabGroupItem.</summary>
		RibbonTabGroupItem,
		/// <summary>RibbonTabGroupStackPanelItem.</summary>
		RibbonTabGroupStackPanelItem,
		/// <summary>RibbonTabGroupRowPanelItem.</summary>
		RibbonTabGroupRowPanelItem,
		/// <summary>RibbonTabPanelItem.</summary>
		RibbonTabPanelItem,
		/// <summary>QuickAccessToolBarItem.</summary>
		QuickAccessToolBarItem,
		/// <summary>QuickAccessToolBarCustomizeButton.</summary>
		QuickAccessToolBarCustomizeButton,
		/// <summary>QuickAccessToolBarOverflowButton.</summary>
		QuickAccessToolBarOverflowButton,
		/// <summary>ApplicationMenuFooterButton.</summary>
		ApplicationMenuFooterButton,
		/// <summary>MiniToolBarItem.</summary>
		MiniToolBarItem,
		/// <summary>A context menu item.</summary>
		MenuItem,
		/// <summary>A status bar item.</summary>
		StatusBarItem
	}
}
