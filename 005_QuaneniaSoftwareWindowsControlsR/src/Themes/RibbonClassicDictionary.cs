namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    using System;
    using System.Windows;
    using System.Reflection;
    using QuaneniaSoftware.Windows.Themes;
    using QuaneniaSoftware.Windows.Media;
    using AU = QuaneniaSoftware.Utility;

    /// <summary>Represents a <see cref="ResourceDictionary"/> for the Ribbon "Classic" theme.</summary>
    public sealed class RibbonClassicDictionary : QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary {

        // Fields
        private static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonClassicDictionary instance;

        /// <summary>Creates a new instance of the <see cref="RibbonClassicDictionary"/> class.</summary>
        public RibbonClassicDictionary() {
            QuaneniaSoftware.Windows.Media.UIColor systemColor = QuaneniaSoftware.Windows.Media.UIColor.FromColor(SystemColors.ControlColor);
            systemColor.HlsLightness = systemColor.HlsLightness * 0.75;
            QuaneniaSoftware.Windows.Themes.TintedResourceDictionary tintedItem = new QuaneniaSoftware.Windows.Themes.TintedResourceDictionary(this, systemColor.ToColor(), QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.SystemThemeUntintedGroups);
            base.MergedDictionaries.Clear();
            base.MergedDictionaries.Add(tintedItem);
        }

        /// <summary>Gets a static instance of the <see cref="RibbonClassicDictionary"/> class.</summary>
        /// <value>A static instance of the <see cref="RibbonClassicDictionary"/> class.</value>
        public static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonClassicDictionary Instance {
            get {
                if (QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonClassicDictionary.instance == null) QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonClassicDictionary.instance = new QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonClassicDictionary();
                return QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonClassicDictionary.instance;
            }
        }

        /// <summary>Gets the URI that represents the location of the theme resource.</summary>
        /// <value>The URI that represents the location of the theme resource.</value>
        public override Uri LocationUri {
            get {
                int keyIndex = 15;
                return QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), AU.Utility.ScrambleString("߬৔৷༳፩ࡪ६೬", keyIndex));
            }
        }

        /// <see cref="QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.Theme"/>
        public override string Theme {
            get {
                return QuaneniaSoftware.Windows.Themes.CommonThemeName.Classic.ToString();
            }
        }
    }
}
