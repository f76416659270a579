namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	using QuaneniaSoftware.Windows.Themes;

	/// <summary>The base of the Ribbon's themed resource dictionaries, which the <see cref="ThemeManager"/> registers by theme.</summary>
	public abstract class RibbonBaseDictionary : ThemedResourceDictionary {
	}
}
