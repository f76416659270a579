using System.Windows;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes
{
	/// <summary>Represents a class that is able to register the navigation <see cref="ResourceDictionary"/> objects with the <see cref="ThemeManager"/> class.</summary>
	public class NavigationAssemblyThemedResourceDictionaryRegistrar : AssemblyThemedResourceDictionaryRegistrar
	{
		private static bool isRegistered;

		/// <summary>Registers the Breadcrumb theme dictionaries with the <see cref="ThemeManager"/> class.</summary>
		public override void Register() {
			if (!isRegistered) {
				isRegistered = true;
				ThemeManager.Register(CommonThemeName.AeroNormalColor.ToString(), BreadcrumbBaseDictionary.GroupName, typeof(BreadcrumbAeroNormalColorDictionary));
				ThemeManager.Register(CommonThemeName.Classic.ToString(), BreadcrumbBaseDictionary.GroupName, typeof(BreadcrumbClassicDictionary));
				ThemeManager.Register(CommonThemeName.LunaHomestead.ToString(), BreadcrumbBaseDictionary.GroupName, typeof(BreadcrumbLunaHomesteadDictionary));
				ThemeManager.Register(CommonThemeName.LunaMetallic.ToString(), BreadcrumbBaseDictionary.GroupName, typeof(BreadcrumbLunaMetallicDictionary));
			}
		}
	}
}
