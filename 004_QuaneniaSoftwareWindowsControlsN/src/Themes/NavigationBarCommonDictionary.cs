using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes
{
	/// <summary>Provides the resource keys that the parts of a NavigationBar look up; Themes/Generic.xaml holds their default values.</summary>
	public static class NavigationBarCommonDictionary
	{
		private static ComponentResourceKey borderBrushKey;
		private static ComponentResourceKey paneHeaderBackgroundNormalBrushKey;

		/// <summary>Returns a resource key that can be used to retrieve the BorderBrush Brush object for a NavigationBar.</summary>
		public static ResourceKey BorderBrushKey {
			get {
				if (borderBrushKey == null)
					borderBrushKey = new ComponentResourceKey(typeof(NavigationBar), "BorderBrush");
				return borderBrushKey;
			}
		}

		/// <summary>Returns a resource key that can be used to retrieve the PaneHeaderBackgroundNormalBrush Brush object for a NavigationBar.</summary>
		public static ResourceKey PaneHeaderBackgroundNormalBrushKey {
			get {
				if (paneHeaderBackgroundNormalBrushKey == null)
					paneHeaderBackgroundNormalBrushKey = new ComponentResourceKey(typeof(NavigationBar), "PaneHeaderBackgroundNormalBrush");
				return paneHeaderBackgroundNormalBrushKey;
			}
		}
	}
}
