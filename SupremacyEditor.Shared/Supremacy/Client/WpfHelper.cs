using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Supremacy.Client
{
    public static class WpfHelper
    {
        /// <summary>
        /// The item of the ItemsControl whose item container holds the given element (the
        /// nearest such container above it), or null when no container holds it.
        /// </summary>
        public static object FindItemsControlItemFromVisualDescendant(DependencyObject descendant)
        {
            var element = descendant;
            while (element != null)
            {
                var itemsControl = ItemsControl.ItemsControlFromItemContainer(element);
                if (itemsControl != null)
                    return itemsControl.ItemContainerGenerator.ItemFromContainer(element);

                // Text elements (a Run) are not visuals: they are left through the logical tree.
                element = element is Visual || element is Visual3D
                              ? VisualTreeHelper.GetParent(element)
                              : LogicalTreeHelper.GetParent(element);
            }
            return null;
        }
    }
}
