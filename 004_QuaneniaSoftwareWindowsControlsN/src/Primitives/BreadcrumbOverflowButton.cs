using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// Represents a button inside a <see cref="Breadcrumb"/> control that is used for an overflow menu.
    /// </summary>
	public class BreadcrumbOverflowButton : BreadcrumbButtonBase {
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static BreadcrumbOverflowButton() {
            AutomationProperties.NameProperty.OverrideMetadata(typeof(BreadcrumbOverflowButton), new FrameworkPropertyMetadata(SR.AutomationName_BreadcrumbOverflowButton));
        }

        /// <summary>
        /// Generates the context menu that is displayed by the button.
        /// </summary>
        /// <returns>The generated <see cref="ContextMenu"/>, or <see langword="null"/> if no menu should be displayed.</returns>
        protected override ContextMenu GenerateContextMenu() {
            // Get the parent breadcrumb
            Breadcrumb breadcrumb = (Breadcrumb)VisualTreeHelperExtended.GetAncestor(this, typeof(Breadcrumb));
            if (breadcrumb == null) return null;

            ContextMenu menu = new ContextMenu();

            // Iterate through all overflowed items providing a menu for each
            IBreadcrumbCommon breadcrumbCommon = breadcrumb;
            BreadcrumbItem breadcrumbItem = breadcrumb.RootContainer;
            while (breadcrumbItem != null && breadcrumbItem.IsOverflowed) {
                menu.Items.Insert(0, CreateMenuItem(breadcrumbItem.Data, breadcrumbCommon, false, breadcrumbItem, null));

                breadcrumbCommon = breadcrumbItem;
                breadcrumbItem = breadcrumbItem.ExpandedContainer;
            }

            // Add children of the root item
            BreadcrumbItem rootItem = breadcrumb.RootContainer;
            if (rootItem != null) {
                // Add a separator
                if (menu.Items.Count > 0 && rootItem.Items.Count > 0) menu.Items.Add(new Separator());

                object expandedItem = rootItem.ExpandedItem;
                for (int index = 0; index < rootItem.Items.Count; index++) {
                    menu.Items.Add(CreateMenuItem(rootItem.Items[index], rootItem, ReferenceEquals(expandedItem, rootItem.Items[index]), rootItem, rootItem.Items[index]));
                }
            }

            // Raise an event
            var e = new ContextMenuItemRoutedEventArgs(menu, Breadcrumb.OverflowButtonClickEvent, breadcrumb);
            breadcrumb.OnOverflowButtonClick(e);
            return e.Item;
        }
    }
}
