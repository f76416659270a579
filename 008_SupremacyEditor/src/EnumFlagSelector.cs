using System.Windows.Controls;

namespace Supremacy.Editor
{
    /// <summary>
    /// A list in which several values of a flags enum can be selected at once.
    /// </summary>
    public class EnumFlagSelector : ListBox
    {
    }
}
