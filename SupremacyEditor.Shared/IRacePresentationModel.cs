namespace SupremacyEditor
{
    /// <summary>
    /// A race as the races list shows it; the list sorts by its Header.
    /// </summary>
    public interface IRacePresentationModel : IEditorItem
    {
    }
}
