using System;
using System.Windows;

namespace Examples
{
    /// <summary>
    /// Opens the example window named on the command line: "BarCode" opens BarCodeExample.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var name = args.Length > 0 ? args[0] : "BarCode";
            var type = Type.GetType("Examples." + name + "Example");
            if (type == null)
            {
                Console.Error.WriteLine("No example named " + name + ".");
                return;
            }
            new App().Run((Window)Activator.CreateInstance(type));
        }
    }
}
