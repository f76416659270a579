namespace QuaneniaSoftware.Windows
{
    /// <summary>
    /// An element that takes logical children from outside, such as the collections it owns.
    /// </summary>
    public interface ILogicalParent
    {
        void AddLogicalChild(object child);

        void RemoveLogicalChild(object child);
    }
}
