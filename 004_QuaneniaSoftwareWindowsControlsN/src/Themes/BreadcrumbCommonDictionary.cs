using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes
{
	/// <summary>Provides a common resource dictionary for a Breadcrumb.</summary>
	public abstract class BreadcrumbCommonDictionary : BreadcrumbBaseDictionary
	{
		private static ComponentResourceKey dropDownArrowGeometryKey;
		private static ComponentResourceKey themeColorKey;
		private static ComponentResourceKey comboBoxStyleKey;
		private static ComponentResourceKey editingButtonStyleKey;

		/// <summary>Returns a resource key that can be used to retrieve a DropDownArrowGeometry object for a Breadcrumb.</summary>
		public static ResourceKey DropDownArrowGeometryKey {
			get {
				if (dropDownArrowGeometryKey == null)
					dropDownArrowGeometryKey = new ComponentResourceKey(typeof(Breadcrumb), "DropDownArrowGeometry");
				return dropDownArrowGeometryKey;
			}
		}

		/// <summary>Returns a resource key that can be used to retrieve a ThemeColor object for a Breadcrumb.</summary>
		public static ResourceKey ThemeColorKey {
			get {
				if (themeColorKey == null)
					themeColorKey = new ComponentResourceKey(typeof(Breadcrumb), "ThemeColor");
				return themeColorKey;
			}
		}

		/// <summary>Returns a resource key that can be used to retrieve a ComboBoxStyle object for a Breadcrumb.</summary>
		public static ResourceKey ComboBoxStyleKey {
			get {
				if (comboBoxStyleKey == null)
					comboBoxStyleKey = new ComponentResourceKey(typeof(Breadcrumb), "ComboBoxStyle");
				return comboBoxStyleKey;
			}
		}

		/// <summary>Returns a resource key that can be used to retrieve an EditingButtonStyle object for a Breadcrumb.</summary>
		public static ResourceKey EditingButtonStyleKey {
			get {
				if (editingButtonStyleKey == null)
					editingButtonStyleKey = new ComponentResourceKey(typeof(Breadcrumb), "EditingButtonStyle");
				return editingButtonStyleKey;
			}
		}
	}
}
