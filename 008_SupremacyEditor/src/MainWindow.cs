/*
 * Builds the editor's main window in code: a docked layout with a status bar at the bottom, a
 * tool-window tab strip on the left and document tabs filling the rest. A region manager maps the
 * tool-window region to that left strip, and the races view is added through it. Three editor
 * documents open at startup, and the OpenItem command opens the item it is given as a further
 * document tab. The races view's selection event writes the chosen race's header into the status
 * bar.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Practices.Composite.Wpf.Regions;
using Supremacy.Buildings;
using SupremacyEditor;

namespace Supremacy.Editor
{
    /// <summary>
    /// The editor's shell: the tool-window region (RegionNames.EntityToolWindows) with the races
    /// view on the left, the documents in which items and editors open, and a status bar that
    /// names the selected race.
    /// </summary>
    public class MainWindow : Window
    {
        private readonly TabControl _documents = new TabControl();

        public MainWindow(IRaceDatabaseView raceDatabaseView, BuildingDesign buildingDesign)
        {
            Title = "Supremacy Editor";
            Width = 900;
            Height = 600;

            var toolWindows = new TabControl { Width = 220 };
            var status = new TextBlock();
            var layout = new DockPanel();
            var statusBar = new StatusBar { Items = { status } };
            DockPanel.SetDock(statusBar, Dock.Bottom);
            DockPanel.SetDock(toolWindows, Dock.Left);
            // DockPanel's last child fills the space left over, so the documents must be added
            // after both docked children.
            layout.Children.Add(statusBar);
            layout.Children.Add(toolWindows);
            layout.Children.Add(_documents);
            Content = layout;

            var regionManager = new RegionManager();
            // The left tab strip becomes the region that views added under
            // RegionNames.EntityToolWindows appear in.
            regionManager.Regions[RegionNames.EntityToolWindows] = new SelectorRegion(toolWindows);
            RegionManager.SetRegionManager(this, regionManager);

            CommandBindings.Add(new CommandBinding(EditorCommands.OpenItem, OpenItem));
            OpenDocument("Building", new BuildingEditor { DataContext = buildingDesign });
            OpenDocument("Shipyard", new ShipyardEditor());
            OpenDocument("Station", new StationEditor());
            // Each OpenDocument call selects its new tab, so Station would otherwise be selected;
            // index 0 brings Building back to the front.
            _documents.SelectedIndex = 0;

            // A null selection clears the status text.
            raceDatabaseView.RaceSelected += (sender, e) => status.Text = e.Value == null ? "" : e.Value.Header;
            regionManager.Regions[RegionNames.EntityToolWindows].Add(
                new TabItem { Header = "Races", Content = raceDatabaseView });
            raceDatabaseView.ShowView();
        }

        private void OpenItem(object sender, ExecutedRoutedEventArgs e)
        {
            // The command parameter must be an IEditorItem; anything else fails the cast.
            var item = (IEditorItem)e.Parameter;
            // A race has no editor of its own: it opens in the plainest view of it.
            OpenDocument(item.Header, new ContentControl { Content = item, Margin = new Thickness(4) });
        }

        /// <summary>
        /// A new tab is added on every call, so opening the same item twice gives two tabs.
        /// </summary>
        private void OpenDocument(string header, object view)
        {
            var document = new TabItem { Header = header, Content = view };
            _documents.Items.Add(document);
            _documents.SelectedItem = document;
        }
    }
}
