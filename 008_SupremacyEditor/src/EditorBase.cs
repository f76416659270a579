using System.Windows.Controls;

namespace Supremacy.Editor
{
    /// <summary>
    /// The base class and XAML root of the editor's views (BuildingEditor, ShipyardEditor,
    /// StationEditor): it holds the content their XAML gives it.
    /// </summary>
    public class EditorBase : UserControl
    {
    }
}
