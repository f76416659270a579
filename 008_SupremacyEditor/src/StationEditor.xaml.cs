/*
 * Code-behind for another EditorBase view whose only work is building its interface from XAML.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media.Animation;


namespace Supremacy.Editor
{
    /// <summary>
    /// Interaction logic for StationEditor.xaml
    /// </summary>
    public partial class StationEditor : EditorBase
    {
        public StationEditor()
        {
            // Loads the markup and connects its named controls, which are unset before this call
            // returns.
            InitializeComponent();           
        }


    }
}
