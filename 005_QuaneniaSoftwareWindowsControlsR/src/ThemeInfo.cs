using System.Windows;

// The default templates of the controls are in Themes/Generic.xaml; there are no theme-specific dictionaries.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
