namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    using System;
    using System.Windows;
    using System.Reflection;
    using QuaneniaSoftware.Windows.Themes;
    using AU = QuaneniaSoftware.Utility;

    /// <summary>Represents a <see cref="ResourceDictionary"/> for the Ribbon "Office 2007 Black" theme.</summary>
    public sealed class RibbonOffice2007BlackDictionary : QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary {

        // Fields
        private static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlackDictionary instance;

        /// <summary>Gets a static instance of the <see cref="RibbonOffice2007BlackDictionary"/> class.</summary>
        /// <value>A static instance of the <see cref="RibbonOffice2007BlackDictionary"/> class.</value>
        public static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlackDictionary Instance {
            get {
                if (QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlackDictionary.instance == null) QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlackDictionary.instance = new QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlackDictionary();
                return QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlackDictionary.instance;
            }
        }

        /// <summary>Gets the URI that represents the location of the theme resource.</summary>
        /// <value>The URI that represents the location of the theme resource.</value>
        public override Uri LocationUri {
            get {
                int keyIndex = 0;
                return QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), AU.Utility.ScrambleString("©৅᷀ᒘੈঔᡚ㹩ཐ⇼⏣焯狿㫪瞖㿥鶏腎鋞㺇", keyIndex));
            }
        }

        /// <see cref="QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.Theme"/>
        public override string Theme {
            get {
                return QuaneniaSoftware.Windows.Themes.CommonThemeName.Office2007Black.ToString();
            }
        }

        /// <summary>Creates a new instance of the <see cref="RibbonOffice2007BlackDictionary"/> class.</summary>
        public RibbonOffice2007BlackDictionary() {
        }
    }
}
