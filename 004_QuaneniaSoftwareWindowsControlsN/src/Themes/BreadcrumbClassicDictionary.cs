using System;
using System.Reflection;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes
{
	/// <summary>Represents the Windows Classic color resource dictionary.</summary>
	public sealed class BreadcrumbClassicDictionary : BreadcrumbCommonDictionary
	{
		private static BreadcrumbClassicDictionary instance;

		/// <summary>Returns an instance of <see cref="BreadcrumbClassicDictionary" />.</summary>
		public static BreadcrumbClassicDictionary Instance {
			get {
				if (instance == null)
					instance = new BreadcrumbClassicDictionary();
				return instance;
			}
		}

		/// <summary>Returns the location of the dictionary within the assembly.</summary>
		public override Uri LocationUri {
			get { return GetLocationUri(MethodBase.GetCurrentMethod().DeclaringType.Assembly, "Themes/Breadcrumb/Common/WindowsClassic/Classic.xaml"); }
		}

		/// <summary>Gets the name of the theme.</summary>
		public override string Theme {
			get { return CommonThemeName.Classic.ToString(); }
		}
	}
}
