using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// Represents a button inside a <see cref="Breadcrumb"/> control that is used for navigating between child items.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	public class BreadcrumbItemNavigateButton : BreadcrumbButtonBase {
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static BreadcrumbItemNavigateButton() {
            AutomationProperties.NameProperty.OverrideMetadata(typeof(BreadcrumbItemNavigateButton), new FrameworkPropertyMetadata(SR.AutomationName_BreadcrumbItemNavigateButton));
        }

        /// <summary>
        /// Generates the context menu that is displayed by the button.
        /// </summary>
        /// <returns>The generated <see cref="ContextMenu"/>, or <see langword="null"/> if no menu should be displayed.</returns>
        protected override ContextMenu GenerateContextMenu() {
            // Get the breadcrumb item
            BreadcrumbItem breadcrumbItem = (BreadcrumbItem)VisualTreeHelperExtended.GetAncestor(this, typeof(BreadcrumbItem));
            if (breadcrumbItem == null) return null;

            ContextMenu menu = new ContextMenu();

            // Create menu items for overflowed expanded descendants
            BreadcrumbItem currentItem = breadcrumbItem;
            while (currentItem != null && currentItem.ExpandedContainer != null && currentItem.ExpandedContainer.IsOverflowed) {
                menu.Items.Add(CreateMenuItem(currentItem.ExpandedItem, currentItem, false, currentItem, currentItem.ExpandedItem));
                currentItem = currentItem.ExpandedContainer;
            }

            // Add a separator
            if (menu.Items.Count > 0 && breadcrumbItem.Items.Count > 0) menu.Items.Add(new Separator());

            // Create a menu item for the minimized item itself
            if (breadcrumbItem.IsMinimized) {
                IBreadcrumbCommon breadcrumbCommon = breadcrumbItem.ParentBreadcrumbItem;
                if (breadcrumbCommon == null) breadcrumbCommon = breadcrumbItem.ParentBreadcrumb;

                menu.Items.Add(CreateMenuItem(breadcrumbItem.Data, breadcrumbCommon, false, breadcrumbItem, null));
                if (breadcrumbItem.Items.Count > 0) menu.Items.Add(new Separator());
            }

            // Create menu items for children
            object expandedItem = breadcrumbItem.ExpandedItem;
            for (int index = 0; index < breadcrumbItem.Items.Count; index++) {
                menu.Items.Add(CreateMenuItem(breadcrumbItem.Items[index], breadcrumbItem, ReferenceEquals(expandedItem, breadcrumbItem.Items[index]), breadcrumbItem, breadcrumbItem.Items[index]));
            }

            // Raise an event
            var e = new ContextMenuItemRoutedEventArgs(menu, BreadcrumbItem.NavigateButtonClickEvent, breadcrumbItem);
            breadcrumbItem.OnNavigateButtonClick(e);
            return e.Item;
        }
    }
}
