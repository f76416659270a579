namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    /// <summary>
    /// Represents an auto-hide tab item groups.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class AutoHideTabGroup : ItemsControl
    {
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static AutoHideTabGroup()
        {
            // Set to default style
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AutoHideTabGroup),
                new FrameworkPropertyMetadata(typeof(AutoHideTabGroup)));

            // Set to unfocusable
            UIElement.FocusableProperty.OverrideMetadata(
                typeof(AutoHideTabGroup),
                new FrameworkPropertyMetadata(false));
        }

        /// <summary>
        /// Returns a new instance of an element that serves as a container for a corresponding item in this control.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AutoHideTabItem();
        }

        /// <summary>
        /// Determines if the specified item is (or is eligible to be) its own container.
        /// </summary>
        /// <param name="item">The item to check.</param>
        /// <returns>True if the item is (or is eligible to be) its own container; otherwise, false.</returns>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return (item is AutoHideTabItem);
        }
    }
}
