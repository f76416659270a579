/*
 * Builds three navigation controls in code. A breadcrumb is filled with a tree of items made by
 * Folder, and a text block below it is bound to the breadcrumb's Path. A navigation bar of three
 * panes is docked on the left. An explorer bar of two expanders takes the rest of the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using QuaneniaSoftware.Windows.Controls.Navigation;

namespace Examples
{
    /// <summary>
    /// A breadcrumb over a small folder tree (its path shown below it), a navigation bar of three panes, and an explorer bar.
    /// </summary>
    public class NavigationExample : Window
    {
        public NavigationExample()
        {
            Title = "Navigation";
            Width = 640;
            Height = 480;

            var breadcrumb = new Breadcrumb { Margin = new Thickness(4) };
            // One root, Computer, with two drives; only Users has a nested folder, Public.
            breadcrumb.Items.Add(Folder("Computer",
                Folder("Local Disk (C:)", Folder("Program Files"), Folder("Users", Folder("Public"))),
                Folder("Data (D:)", Folder("Games"), Folder("Music"))));
            var path = new TextBlock { Margin = new Thickness(4) };
            // The binding's source is the breadcrumb itself rather than a data context, so the
            // text shows the breadcrumb's Path property.
            path.SetBinding(TextBlock.TextProperty, new Binding("Path") { Source = breadcrumb });

            // The bar's title matches the first pane's title.
            var navigationBar = new NavigationBar { Title = "Mail", ContentWidth = 200 };
            navigationBar.Items.Add(new NavigationPane { Name = "Mail", Title = "Mail", Content = new TextBlock { Text = "Inbox" } });
            navigationBar.Items.Add(new NavigationPane { Name = "Calendar", Title = "Calendar", Content = new Calendar() });
            navigationBar.Items.Add(new NavigationPane { Name = "Contacts", Title = "Contacts", Content = new ListBox { ItemsSource = new[] { "Ann", "Bob" } } });

            var explorerBar = new ExplorerBar { Margin = new Thickness(4) };
            explorerBar.Items.Add(new Expander { Header = "File and Folder Tasks", Content = new TextBlock { Text = "Make a new folder" } });
            explorerBar.Items.Add(new Expander { Header = "Details", Content = new TextBlock { Text = "3 folders" } });

            var top = new StackPanel();
            top.Children.Add(breadcrumb);
            top.Children.Add(path);
            // Docking order matters: top goes first, then the bar on the left, and the explorer
            // bar is the last child, so it fills what is left.
            var dock = new DockPanel();
            DockPanel.SetDock(top, Dock.Top);
            DockPanel.SetDock(navigationBar, Dock.Left);
            dock.Children.Add(top);
            dock.Children.Add(navigationBar);
            dock.Children.Add(explorerBar);
            Content = dock;
        }

        /// <summary>
        /// Builds one item whose Header and PathEntry are both the name, with children in argument
        /// order. With no children it is a leaf; for example, Folder("Users", Folder("Public"))
        /// yields Users holding one item.
        /// </summary>
        private static BreadcrumbItem Folder(string name, params BreadcrumbItem[] children)
        {
            var item = new BreadcrumbItem { Header = name, PathEntry = name };
            foreach (var child in children)
                item.Items.Add(child);
            return item;
        }
    }
}
