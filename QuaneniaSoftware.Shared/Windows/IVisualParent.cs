using System.Windows.Media;

namespace QuaneniaSoftware.Windows
{
    /// <summary>
    /// An element that takes visual children from outside, such as the collections it owns.
    /// </summary>
    public interface IVisualParent
    {
        void AddVisualChild(Visual child);

        void RemoveVisualChild(Visual child);
    }
}
