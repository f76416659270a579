using System;
using System.Reflection;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes
{
	/// <summary>Represents the Luna Homestead color resource dictionary.</summary>
	public sealed class BreadcrumbLunaHomesteadDictionary : BreadcrumbCommonDictionary
	{
		private static BreadcrumbLunaHomesteadDictionary instance;

		/// <summary>Returns an instance of <see cref="BreadcrumbLunaHomesteadDictionary" />.</summary>
		public static BreadcrumbLunaHomesteadDictionary Instance {
			get {
				if (instance == null)
					instance = new BreadcrumbLunaHomesteadDictionary();
				return instance;
			}
		}

		/// <summary>Returns the location of the dictionary within the assembly.</summary>
		public override Uri LocationUri {
			get { return GetLocationUri(MethodBase.GetCurrentMethod().DeclaringType.Assembly, "Themes/Breadcrumb/Common/WindowsXP/LunaHomestead.xaml"); }
		}

		/// <summary>Gets the name of the theme.</summary>
		public override string Theme {
			get { return CommonThemeName.LunaHomestead.ToString(); }
		}
	}
}
