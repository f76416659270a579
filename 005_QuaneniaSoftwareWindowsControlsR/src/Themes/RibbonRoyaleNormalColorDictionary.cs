using QuaneniaSoftware.Windows.Themes;
using System;
using System.Reflection;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	/// <summary>
	/// Represents the Ribbon Normal Color theme.
	/// </summary>
	public sealed class RibbonRoyaleNormalColorDictionary : RibbonCommonDictionary {

		private static RibbonRoyaleNormalColorDictionary instance = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonRoyaleNormalColorDictionary"/> class.
		/// </summary>
		public RibbonRoyaleNormalColorDictionary() {
			QuaneniaSoftware.Windows.Media.UIColor baseColor = QuaneniaSoftware.Windows.Media.UIColor.FromColor(SystemColors.ControlColor);
			baseColor.HlsLightness *= 0.75;
			TintedResourceDictionary tintedResourceDictionary = new TintedResourceDictionary(this, baseColor.ToColor(), RibbonCommonDictionary.SystemThemeUntintedGroups);
			this.MergedDictionaries.Clear();
			this.MergedDictionaries.Add(tintedResourceDictionary);
		}

		/// <summary>
		/// Gets an instance of the <see cref="RibbonRoyaleNormalColorDictionary"/>.
		/// </summary>
		/// <value>An instance of <see cref="RibbonRoyaleNormalColorDictionary"/>.</value>
		public static RibbonRoyaleNormalColorDictionary Instance {
			get {
				if (instance == null) instance = new RibbonRoyaleNormalColorDictionary();
				return instance;
			}
		}

		/// <summary>
		/// Gets the location URI.
		/// </summary>
		/// <value>The location URI.</value>
		public override System.Uri LocationUri {
			get {
				return GetLocationUri(Assembly.GetExecutingAssembly(), "/QuaneniaSoftware.Ribbon.Wpf;component/Themes/RibbonRoyaleNormalColorDictionary.xaml");
			}
		}

		/// <summary>
		/// Gets the theme name.
		/// </summary>
		/// <returns>The theme name.</returns>
		public override string Theme {
			get {
				return CommonThemeName.RoyaleNormalColor.ToString();
			}
		}

	}

}
