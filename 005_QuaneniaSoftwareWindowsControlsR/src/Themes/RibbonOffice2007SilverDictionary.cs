namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    using System;
    using System.Windows;
    using System.Reflection;
    using QuaneniaSoftware.Windows.Themes;
    using AU = QuaneniaSoftware.Utility;

    /// <summary>Represents a <see cref="ResourceDictionary"/> for the Ribbon "Office 2007 Silver" theme.</summary>
    public sealed class RibbonOffice2007SilverDictionary : QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary {

        // Fields
        private static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007SilverDictionary instance;

        /// <summary>Gets a static instance of the <see cref="RibbonOffice2007SilverDictionary"/> class.</summary>
        /// <value>A static instance of the <see cref="RibbonOffice2007SilverDictionary"/> class.</value>
        public static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007SilverDictionary Instance {
            get {
                if (QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007SilverDictionary.instance == null) QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007SilverDictionary.instance = new QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007SilverDictionary();
                return QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007SilverDictionary.instance;
            }
        }

        /// <summary>Gets the URI that represents the location of the theme resource.</summary>
        /// <value>The URI that represents the location of the theme resource.</value>
        public override Uri LocationUri {
            get {
                int keyIndex = 13;
                return QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), AU.Utility.ScrambleString("ޯৃ࣬ରॺ୳ଙݧন૙ಢ뺽砝햇㭎뢫ᒺ럼᭨劕嶭∾㭊ጶ", keyIndex));
            }
        }

        /// <see cref="QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.Theme"/>
        public override string Theme {
            get {
                return QuaneniaSoftware.Windows.Themes.CommonThemeName.Office2007Silver.ToString();
            }
        }

        /// <summary>Creates a new instance of the <see cref="RibbonOffice2007SilverDictionary"/> class.</summary>
        public RibbonOffice2007SilverDictionary() {
        }
    }
}
