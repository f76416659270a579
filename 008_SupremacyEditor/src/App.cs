using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using Supremacy.Buildings;
using SupremacyEditor;

namespace Supremacy.Editor
{
    /// <summary>
    /// The editor's start: loads the races module, reads the races and the building design from
    /// the data files in the program's folder and shows the main window.
    /// </summary>
    public class App : Application
    {
        private const string RacesModuleFile = "SupremacyEditor.RacesModule.dll";

        [STAThread]
        public static void Main()
        {
            // The data files are read by paths relative to the current directory.
            Environment.CurrentDirectory = AppContext.BaseDirectory;
            var app = new App();
            var raceDatabaseView = LoadRaceDatabaseView();
            raceDatabaseView.Races = RacePresentationModel.LoadAll("Resources/Data/Races.xml");
            app.Run(new MainWindow(raceDatabaseView, BuildingDesign.Load("Resources/Data/BuildingDesign.xml")));
        }

        /// <summary>
        /// Loads the races module from its file in the program's folder, as a module is loaded
        /// (the editor is not compiled against it), and builds its view.
        /// </summary>
        private static IRaceDatabaseView LoadRaceDatabaseView()
        {
            var module = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, RacesModuleFile));
            var viewType = module.GetExportedTypes().First(type => typeof(IRaceDatabaseView).IsAssignableFrom(type));
            return (IRaceDatabaseView)Activator.CreateInstance(viewType);
        }
    }
}
