using System.Windows;

// The controls' default styles stand in the generic theme of this assembly, Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
