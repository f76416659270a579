namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    using System;
    using System.Windows;
    using System.Reflection;
    using QuaneniaSoftware.Windows.Themes;
    using AU = QuaneniaSoftware.Utility;

    /// <summary>Represents a <see cref="ResourceDictionary"/> for the Ribbon "High-Contrast" theme.</summary>
    public sealed class RibbonHighContrastDictionary : QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary {

        // Fields
        private static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonHighContrastDictionary instance;

        /// <summary>Gets a static instance of the <see cref="RibbonHighContrastDictionary"/> class.</summary>
        /// <value>A static instance of the <see cref="RibbonHighContrastDictionary"/> class.</value>
        public static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonHighContrastDictionary Instance {
            get {
                if (QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonHighContrastDictionary.instance == null) QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonHighContrastDictionary.instance = new RibbonHighContrastDictionary();
                return QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonHighContrastDictionary.instance;
            }
        }

        /// <summary>Gets the URI that represents the location of the theme resource.</summary>
        /// <value>The URI that represents the location of the theme resource.</value>
        public override Uri LocationUri {
            get {
                int keyIndex = 7;
                return QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), AU.Utility.ScrambleString("঄९౹ლछ೾ီ൲쿝Ꟁ֔쥝", keyIndex));
            }
        }

        /// <see cref="QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.Theme"/>
        public override string Theme {
            get {
                return QuaneniaSoftware.Windows.Themes.CommonThemeName.HighContrast.ToString();
            }
        }

        /// <summary>Creates a new instance of the <see cref="RibbonHighContrastDictionary"/> class.</summary>
        public RibbonHighContrastDictionary() {
        }
    }
}
