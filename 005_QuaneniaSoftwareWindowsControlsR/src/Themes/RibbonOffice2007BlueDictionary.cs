namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    using System;
    using System.Windows;
    using System.Reflection;
    using QuaneniaSoftware.Windows.Themes;
    using AU = QuaneniaSoftware.Utility;

    /// <summary>Represents a <see cref="ResourceDictionary"/> for the Ribbon "Office 2007 Blue" theme.</summary>
    public sealed class RibbonOffice2007BlueDictionary : QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary {

        // Fields
        private static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlueDictionary instance;

        /// <summary>Gets a static instance of the <see cref="RibbonOffice2007BlueDictionary"/> class.</summary>
        /// <value>A static instance of the <see cref="RibbonOffice2007BlueDictionary"/> class.</value>
        public static QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlueDictionary Instance {
            get {
                if (QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlueDictionary.instance == null) QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlueDictionary.instance = new QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlueDictionary();
                return QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlueDictionary.instance;
            }
        }

        /// <summary>Gets the URI that represents the location of the theme resource.</summary>
        /// <value>The URI that represents the location of the theme resource.</value>
        public override Uri LocationUri {
            get {
                int keyIndex = 3;
                return QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), AU.Utility.ScrambleString("òদຮᰥᧈ幨䂹ⲹ砪滰竩詃鲶婵奏鸺鏆爰㡁猷暻寤㭽⤌⎚⺍銺私涊깔㙽頓ῳ", keyIndex));
            }
        }

        /// <see cref="QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.Theme"/>
        public override string Theme {
            get {
                return QuaneniaSoftware.Windows.Themes.CommonThemeName.Office2007Blue.ToString();
            }
        }

        /// <summary>Creates a new instance of the <see cref="RibbonOffice2007BlueDictionary"/> class.</summary>
        public RibbonOffice2007BlueDictionary() {
        }
    }
}
