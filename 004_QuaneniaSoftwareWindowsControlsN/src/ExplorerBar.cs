using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Interop;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
	/// <summary>
	/// Represents an <see cref="ExpanderBar"/> that uses the explorer bar style.
	/// </summary>
	public class ExplorerBar : ExpanderBar {

		// Static Constructor
		/// <summary>
		/// Initializes static members of the <see cref="ExplorerBar"/> class.
		/// </summary>
		static ExplorerBar() {
			// Override the default style key
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ExplorerBar), new FrameworkPropertyMetadata(typeof(ExplorerBar)));
		}
	}
}
