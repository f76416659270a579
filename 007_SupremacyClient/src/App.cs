using System;
using System.Windows;

namespace Supremacy.Client
{
    /// <summary>
    /// The client's start: loads the default music pack from the program's own folder and shows
    /// the main window.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            // MusicPack.LoadDefault reads a path relative to the current directory.
            Environment.CurrentDirectory = AppContext.BaseDirectory;
            new App().Run(new MainWindow(MusicPack.LoadDefault()));
        }
    }
}
