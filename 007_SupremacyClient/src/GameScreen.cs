using System.Windows.Controls;

namespace Supremacy.Client
{
    /// <summary>
    /// A screen of the game, shown as the content of the main window.
    /// </summary>
    public class GameScreen : ContentControl
    {
    }
}
