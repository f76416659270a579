namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {

	/// <summary>Names the font resources of the Ribbon window title bar, the ids of their resource keys.</summary>
	internal static class RibbonFontWeightKeys {

		internal const string TitleBar = "TitleBar";
		internal const string TitleBarUsesSystemFont = "TitleBarUsesSystemFont";
	}
}
