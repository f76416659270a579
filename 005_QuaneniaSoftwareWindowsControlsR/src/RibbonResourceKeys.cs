namespace QuaneniaSoftware.Windows.Controls.Ribbon {

	/// <summary>Names the styles and values the Ribbon controls look up, the ids of their resource keys.</summary>
	internal static class RibbonResourceKeys {

		internal const string ButtonStyleKeyMenuItem = "ButtonStyleKeyMenuItem";
		internal const string ButtonStyleKeyRibbonItem = "ButtonStyleKeyRibbonItem";
		internal const string ButtonStyleKeyStatusBarItem = "ButtonStyleKeyStatusBarItem";
		internal const string CheckBoxStyleKeyMenuItem = "CheckBoxStyleKeyMenuItem";
		internal const string IsClassicSystemTheme = "IsClassicSystemTheme";
		internal const string RadioButtonStyleKeyMenuItem = "RadioButtonStyleKeyMenuItem";
	}
}
