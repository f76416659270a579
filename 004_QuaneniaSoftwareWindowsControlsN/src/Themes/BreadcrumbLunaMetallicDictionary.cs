using System;
using System.Reflection;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes
{
	/// <summary>Represents the Luna Metallic color resource dictionary.</summary>
	public sealed class BreadcrumbLunaMetallicDictionary : BreadcrumbCommonDictionary
	{
		private static BreadcrumbLunaMetallicDictionary instance;

		/// <summary>Returns an instance of <see cref="BreadcrumbLunaMetallicDictionary" />.</summary>
		public static BreadcrumbLunaMetallicDictionary Instance {
			get {
				if (instance == null)
					instance = new BreadcrumbLunaMetallicDictionary();
				return instance;
			}
		}

		/// <summary>Returns the location of the dictionary within the assembly.</summary>
		public override Uri LocationUri {
			get { return GetLocationUri(MethodBase.GetCurrentMethod().DeclaringType.Assembly, "Themes/Breadcrumb/Common/WindowsXP/LunaMetallic.xaml"); }
		}

		/// <summary>Gets the name of the theme.</summary>
		public override string Theme {
			get { return CommonThemeName.LunaMetallic.ToString(); }
		}
	}
}
