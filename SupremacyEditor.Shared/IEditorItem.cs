namespace SupremacyEditor
{
    /// <summary>
    /// An item that the editor opens (EditorCommands.OpenItem), under its header.
    /// </summary>
    public interface IEditorItem
    {
        string Header { get; }
    }
}
