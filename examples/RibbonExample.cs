/*
 * Builds a ribbon window from six static commands. Each command is bound on the window to
 * OnCommandExecuted. The ribbon's controls only refer to these commands: the application menu
 * holds New and Save, the Home tab holds Paste and Copy, the Insert tab holds Picture and the
 * Style gallery, and the Quick Access Toolbar holds Save. Executing any of them reaches the
 * window's bindings, which write the command's label into the status bar item. The menu's Exit
 * button uses RibbonCommands.CloseWindow, which is not among the commands bound here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using RibbonButton = QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Button;
using RibbonMenu = QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Menu;

namespace Examples
{
    /// <summary>
    /// A ribbon window: an application menu, two tabs with a group of buttons each (the second
    /// with a gallery) and a Quick Access Toolbar button. Each runs a command that the window's
    /// status bar shows.
    /// </summary>
    public class RibbonExample : RibbonWindow
    {
        /// <summary>
        /// Static, so every instance of the window shares the same command objects; the handler
        /// shows each command's Label.
        /// </summary>
        private static readonly RibbonCommand NewCommand = new RibbonCommand("New", typeof(RibbonExample), "New");
        private static readonly RibbonCommand SaveCommand = new RibbonCommand("Save", typeof(RibbonExample), "Save");
        private static readonly RibbonCommand PasteCommand = new RibbonCommand("Paste", typeof(RibbonExample), "Paste");
        private static readonly RibbonCommand CopyCommand = new RibbonCommand("Copy", typeof(RibbonExample), "Copy");
        private static readonly RibbonCommand PictureCommand = new RibbonCommand("Picture", typeof(RibbonExample), "Picture");
        private static readonly RibbonCommand StyleCommand = new RibbonCommand("Style", typeof(RibbonExample), "Style");

        /// <summary>
        /// A field so the handler can write to it; it is placed into the status bar further down.
        /// </summary>
        private readonly StatusBarItem status = new StatusBarItem();

        public RibbonExample()
        {
            ApplicationName = "Ribbon";
            Width = 720;
            Height = 480;

            // All six commands share one handler, which tells them apart only through e.Command.
            foreach (RibbonCommand command in new[] { NewCommand, SaveCommand, PasteCommand, CopyCommand, PictureCommand, StyleCommand })
                CommandBindings.Add(new CommandBinding(command, OnCommandExecuted));

            var ribbon = new Ribbon();

            var fileMenu = new RibbonMenu();
            fileMenu.Items.Add(new RibbonButton(NewCommand));
            fileMenu.Items.Add(new RibbonButton(SaveCommand));
            var applicationMenu = new ApplicationMenu();
            applicationMenu.Items.Add(fileMenu);
            // A footer button for closing the window, separate from the menu's items.
            applicationMenu.FooterButtons.Add(new RibbonButton(RibbonCommands.CloseWindow) { Label = "Exit" });
            ribbon.ApplicationMenu = applicationMenu;

            var clipboard = new Group { Label = "Clipboard" };
            // The key tip letters shown for the group's buttons.
            clipboard.Items.Add(new RibbonButton(PasteCommand) { KeyTipAccessText = "V" });
            clipboard.Items.Add(new RibbonButton(CopyCommand) { KeyTipAccessText = "C" });
            var home = new Tab { Label = "Home", KeyTipAccessText = "H" };
            home.Items.Add(clipboard);

            // The gallery executes StyleCommand, and its items are plain strings.
            var gallery = new RibbonGallery { Command = StyleCommand };
            foreach (string style in new[] { "Normal", "Heading", "Title", "Quote" })
                gallery.Items.Add(style);
            var illustrations = new Group { Label = "Illustrations" };
            illustrations.Items.Add(new RibbonButton(PictureCommand) { KeyTipAccessText = "P" });
            illustrations.Items.Add(gallery);
            var insert = new Tab { Label = "Insert", KeyTipAccessText = "N" };
            insert.Items.Add(illustrations);

            ribbon.Tabs.Add(home);
            ribbon.Tabs.Add(insert);
            // Save appears both here and in the application menu; both run the same command and
            // therefore the same binding.
            ribbon.QuickAccessToolBarItems.Add(new RibbonButton(SaveCommand));

            var statusBar = new StatusBar();
            statusBar.Items.Add(status);
            StatusBar = statusBar;
            // The ribbon stays at the window's top instead of stretching over its height.
            ribbon.VerticalAlignment = VerticalAlignment.Top;
            Content = ribbon;
        }

        private void OnCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // When the parameter implements IValueCommandParameter, its Value is appended; for
            // example, Paste with no such parameter shows "Paste", and a value parameter holding
            // "Title" shows the label followed by ": Title".
            var valueParameter = e.Parameter as IValueCommandParameter;
            status.Content = ((RibbonCommand)e.Command).Label + (valueParameter != null ? ": " + valueParameter.Value : string.Empty);
        }
    }
}
