using System.Windows.Input;

namespace SupremacyEditor
{
    /// <summary>
    /// The editor's commands. Executed with an item, each is routed from the focused element up
    /// to the editor's window, which carries it out.
    /// </summary>
    public static class EditorCommands
    {
        /// <summary>
        /// Opens the IEditorItem given as parameter in the editor.
        /// </summary>
        public static readonly ICommand OpenItem = new RoutedUICommand("Open", "OpenItem", typeof(EditorCommands));
    }
}
