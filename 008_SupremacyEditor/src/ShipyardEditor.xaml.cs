/*
 * Code-behind for a WPF editor derived from EditorBase, adding no behaviour beyond loading its
 * XAML.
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
    /// Interaction logic for ShipyardEditor.xaml
    /// </summary>
    public partial class ShipyardEditor : EditorBase
    {
        public ShipyardEditor()
        {
            // Builds the visual tree from the XAML; named elements stay null until this call.
            InitializeComponent(); 
        }


    }
}
