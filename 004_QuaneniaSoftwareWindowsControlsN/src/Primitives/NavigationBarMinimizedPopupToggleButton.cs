/*
 * Toggle button for the popup of a minimized navigation pane, configured entirely through static
 * metadata: a default automation name, a default style keyed to its own type, no tab stop or
 * focus, and pixel snapping.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls.Primitives;
namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {

	/// <summary>
    /// Represents a styleable button that displays the content of minimized <see cref="NavigationPane"/>.
    /// </summary>
    public class NavigationBarMinimizedPopupToggleButton : ToggleButton {

        static NavigationBarMinimizedPopupToggleButton() {
            AutomationProperties.NameProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(SR.AutomationName_NavigationBarMinimizedPopupToggleButton));
            // With IsTabStop and Focusable both false, keyboard navigation never lands on the
            // button.
            IsTabStopProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(false));
            // The default style is looked up by this type, so a theme must supply a style keyed to
            // it.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(typeof(NavigationBarMinimizedPopupToggleButton)));
            FocusableProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(false));
            SnapsToDevicePixelsProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(true));
        }

	}
}
