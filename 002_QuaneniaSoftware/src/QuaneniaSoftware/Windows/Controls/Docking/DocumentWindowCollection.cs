namespace QuaneniaSoftware.Windows.Controls.Docking
{
    /// <summary>
    /// Represents a collection of <see cref="DocumentWindow" /> objects.
    /// </summary>
    public class DocumentWindowCollection : DockingWindowBaseCollection<DocumentWindow>
    { }
}
