using System.Reflection;
using System.Windows;

[assembly: AssemblyVersion("4.0.457")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
