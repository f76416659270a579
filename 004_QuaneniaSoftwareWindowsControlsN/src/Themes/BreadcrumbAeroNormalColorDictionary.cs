using System;
using System.Reflection;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes
{
	/// <summary>Represents the Windows Aero color resource dictionary.</summary>
	public sealed class BreadcrumbAeroNormalColorDictionary : BreadcrumbCommonDictionary
	{
		private static BreadcrumbAeroNormalColorDictionary instance;

		/// <summary>Returns an instance of <see cref="BreadcrumbAeroNormalColorDictionary" />.</summary>
		public static BreadcrumbAeroNormalColorDictionary Instance {
			get {
				if (instance == null)
					instance = new BreadcrumbAeroNormalColorDictionary();
				return instance;
			}
		}

		/// <summary>Returns the location of the dictionary within the assembly.</summary>
		public override Uri LocationUri {
			get { return GetLocationUri(MethodBase.GetCurrentMethod().DeclaringType.Assembly, "Themes/Breadcrumb/Common/WindowsAero/NormalColor.xaml"); }
		}

		/// <summary>Gets the name of the theme.</summary>
		public override string Theme {
			get { return CommonThemeName.AeroNormalColor.ToString(); }
		}
	}
}
