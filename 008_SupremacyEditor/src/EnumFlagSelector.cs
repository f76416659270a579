using System.Windows.Controls;

namespace Supremacy.Editor
{
    /// <summary>
    /// A selector of a flags enum's values, placed by BuildingEditor for its restrictions; as
    /// nothing sets or reads it, it is a plain ListBox.
    /// </summary>
    public class EnumFlagSelector : ListBox
    {
    }
}
