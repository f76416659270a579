namespace QuaneniaSoftware.Windows.Controls.Docking
{
    /// <summary>
    /// Represents a collection of <see cref="DockingWindow" /> objects.
    /// </summary>
    public class DockingWindowCollection : DockingWindowBaseCollection<DockingWindow>
    { }
}
