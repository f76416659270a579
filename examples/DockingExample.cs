/*
 * Builds a docking layout in code. Five windows are created on one dock site and placed in a tree
 * of split containers: explorer on the left, a vertical split of the document workspace over the
 * output window in the middle, and properties on the right. That tree becomes the dock site's
 * content. The Save button writes the dock site's layout into a string field, and Restore loads
 * that string back into the same dock site. Restore only acts after at least one Save.
 */
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Serialization;

namespace Examples
{
    /// <summary>
    /// A dock site with tool windows docked left, right and bottom around a tabbed MDI workspace of two documents,
    /// and two buttons that save the layout to a string and restore it.
    /// </summary>
    public class DockingExample : Window
    {
        /// <summary>
        /// The single dock site that every window is created on and that both serializers read and
        /// write; it is a field so the click handlers can reach it.
        /// </summary>
        private readonly DockSite dockSite = new DockSite();
        /// <summary>
        /// The last saved layout; it stays null until Save is first clicked, and each later Save
        /// replaces it.
        /// </summary>
        private string layout;

        public DockingExample()
        {
            Title = "Docking";
            Width = 900;
            Height = 600;

            // Tool windows and documents register with the dock site; the layout below places them
            var explorer = new ToolWindow(dockSite, "Explorer", "Explorer", null, new TextBlock { Text = "Left tool window", Margin = new Thickness(4) });
            var properties = new ToolWindow(dockSite, "Properties", "Properties", null, new TextBlock { Text = "Right tool window", Margin = new Thickness(4) });
            var output = new ToolWindow(dockSite, "Output", "Output", null, new TextBox { Text = "Bottom tool window", AcceptsReturn = true });
            var first = new DocumentWindow(dockSite, "FirstDocument", "Document 1", null, new TextBox { Text = "First document", AcceptsReturn = true });
            var second = new DocumentWindow(dockSite, "SecondDocument", "Document 2", null, new TextBox { Text = "Second document", AcceptsReturn = true });

            // Both documents are tabs of one container, which sits in a tabbed MDI host inside the
            // workspace.
            var documents = new TabbedMdiContainer();
            documents.Items.Add(first);
            documents.Items.Add(second);
            var workspace = new Workspace { Content = new TabbedMdiHost { Content = documents } };

            // The middle column holds the workspace first and then the contained output window,
            // which the summary places at the bottom.
            var middle = new SplitContainer { Orientation = Orientation.Vertical };
            middle.Children.Add(workspace);
            middle.Children.Add(Contain(output));
            // Children are added left to right as the summary lists them: explorer, the middle
            // column, properties.
            var root = new SplitContainer { Orientation = Orientation.Horizontal };
            root.Children.Add(Contain(explorer));
            root.Children.Add(middle);
            root.Children.Add(Contain(properties));
            dockSite.Content = root;

            var save = new Button { Content = "Save layout", Margin = new Thickness(4) };
            save.Click += (sender, e) => layout = new DockSiteLayoutSerializer().SaveToString(dockSite);
            var restore = new Button { Content = "Restore layout", Margin = new Thickness(4) };
            restore.Click += (sender, e) =>
            {
                // Before any Save there is nothing to load, so the click does nothing.
                if (layout != null)
                    new DockSiteLayoutSerializer().LoadFromString(layout, dockSite);
            };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(save);
            buttons.Children.Add(restore);
            var panel = new DockPanel();
            // The buttons dock at the top, and the dock site is added last so it fills the
            // remaining space as the panel's last child.
            DockPanel.SetDock(buttons, Dock.Top);
            panel.Children.Add(buttons);
            panel.Children.Add(dockSite);
            Content = panel;
        }

        /// <summary>
        /// Gives a tool window a container of its own, holding it as the single item, before it
        /// goes into a split.
        /// </summary>
        private static ToolWindowContainer Contain(ToolWindow toolWindow)
        {
            var container = new ToolWindowContainer();
            container.Items.Add(toolWindow);
            return container;
        }
    }
}
