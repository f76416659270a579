namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {

	/// <summary>Names the styles of the Ribbon window title bar buttons, the ids of their resource keys.</summary>
	internal static class RibbonControlTypeStyleKeys {

		internal const string WindowTitleBarButton = "WindowTitleBarButton";
		internal const string WindowTitleBarButtonAlternate = "WindowTitleBarButtonAlternate";
	}
}
