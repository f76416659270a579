using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Customization;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon
{
	/// <summary>Specifies the full or partial location of a <see cref="T:QuaneniaSoftware.Windows.UI.QuickAccessToolBar" />.</summary>
	public enum QuickAccessToolBarLocation
	{
		/// <summary>The location is not set.</summary>
		None,
		/// <summary>The Quick Access Toolbar is above the Ribbon.</summary>
		Above,
		/// <summary>The Quick Access Toolbar is below the Ribbon.</summary>
		Below
	}
}
