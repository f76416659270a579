using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
	/// <summary>
    /// Represents a resizing thumb used within a <see cref="NavigationBar"/>.
    /// </summary>
    public class NavigationBarSplitter : Thumb {

        static NavigationBarSplitter() {
            IsTabStopProperty.OverrideMetadata(typeof(NavigationBarSplitter), new FrameworkPropertyMetadata(false));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBarSplitter), new FrameworkPropertyMetadata(typeof(NavigationBarSplitter)));
            FocusableProperty.OverrideMetadata(typeof(NavigationBarSplitter), new FrameworkPropertyMetadata(false));
            SnapsToDevicePixelsProperty.OverrideMetadata(typeof(NavigationBarSplitter), new FrameworkPropertyMetadata(true));
        }

		/// <summary>
		/// Returns class-specific <see cref="AutomationPeer"/> implementations for the WPF automation infrastructure.
		/// </summary>
		/// <returns>The class-specific <see cref="AutomationPeer"/> subclass to return.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
            return new NavigationBarSplitterAutomationPeer(this);
		}
	}
}
