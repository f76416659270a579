using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.BarCode;

namespace Examples
{
    /// <summary>
    /// A UPC-A bar code, drawn one unit per module and scaled up to the window.
    /// </summary>
    public class BarCodeExample : Window
    {
        public BarCodeExample()
        {
            Title = "BarCode";
            Width = 480;
            Height = 320;
            Content = new Viewbox
            {
                Margin = new Thickness(16),
                Child = new UpcASymbology { Value = "03600029145" }
            };
        }
    }
}
