using System.Windows.Controls;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes
{
	/// <summary>Provides the base class for a Breadcrumb theme dictionary.</summary>
	public abstract class BreadcrumbBaseDictionary : ThemedResourceDictionary
	{
		/// <summary>Defines the "Breadcrumb" group name.</summary>
		public const string GroupName = "Breadcrumb";

		/// <summary>Gets the name of the group.</summary>
		public override string Group
		{
			get { return GroupName; }
		}
	}
}
