using System.Windows.Controls;
using System.Windows;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
	/// <summary>
    /// Represents the header of a <see cref="NavigationBar"/>.
    /// </summary>
    public class NavigationBarHeader : ContentControl {

        static NavigationBarHeader() {
            IsTabStopProperty.OverrideMetadata(typeof(NavigationBarHeader), new FrameworkPropertyMetadata(false));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBarHeader), new FrameworkPropertyMetadata(typeof(NavigationBarHeader)));
            FocusableProperty.OverrideMetadata(typeof(NavigationBarHeader), new FrameworkPropertyMetadata(false));
            SnapsToDevicePixelsProperty.OverrideMetadata(typeof(NavigationBarHeader), new FrameworkPropertyMetadata(true));
        }

		/// <summary>
		/// Returns class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> implementations for the WPF automation infrastructure.
		/// </summary>
		/// <returns>The class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> subclass to return.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new NavigationBarHeaderAutomationPeer(this);
		}
	}
}
