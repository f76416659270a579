/*
 * Registers one Ribbon resource dictionary type with ThemeManager for each of ten common theme
 * names, keyed by the enum member's ToString text. Every call passes the same second argument,
 * from ScrambleString with key index 1. A static flag shared by all instances lets the
 * registrations run once per process, however many registrar instances call Register.
 */
namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    using System.Windows;
    using QuaneniaSoftware.Windows.Themes;
    using AU = QuaneniaSoftware.Utility;

    /// <summary>Represents a class that is able to register <see cref="ResourceDictionary"/> objects with the <see cref="ThemeManager"/> class. </summary>
    public class RibbonAssemblyThemedResourceDictionaryRegistrar : QuaneniaSoftware.Windows.Themes.AssemblyThemedResourceDictionaryRegistrar {

        // Fields
        private static bool isRegistered;

        /// <summary>Registers <see cref="ResourceDictionary"/> objects with the <see cref="ThemeManager"/> class.</summary>
        public override void Register() {
            // The same scrambled literal and key index go into every Register call below, so all
            // ten registrations share one identical second argument.
            int keyIndex = 1;
            // The flag is static and set before any ThemeManager call, so only the first Register
            // call in the process does work. If a registration below throws, later calls still
            // return without retrying.
            if (RibbonAssemblyThemedResourceDictionaryRegistrar.isRegistered == false) {
                RibbonAssemblyThemedResourceDictionaryRegistrar.isRegistered = true;
                // Aero maps to the Office 2007 Black dictionary, the same type that is registered
                // again for Office2007Black further down.
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.AeroNormalColor.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlackDictionary));
                // The Classic dictionary builds its tint at construction from
                // SystemColors.ControlColor with HLS lightness scaled to 0.75, so it follows the
                // system palette instead of a fixed color.
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.Classic.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonClassicDictionary));
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.HighContrast.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonHighContrastDictionary));
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.LunaHomestead.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonLunaHomesteadDictionary));
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.LunaMetallic.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonLunaMetallicDictionary));
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.LunaNormalColor.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonLunaNormalColorDictionary));
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.Office2007Black.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlackDictionary));
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.Office2007Blue.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007BlueDictionary));
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.Office2007Silver.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonOffice2007SilverDictionary));
                // This is the last of the ten registrations. Each theme name comes from
                // CommonThemeName.ToString, so it must match the string each dictionary's Theme
                // property returns.
                QuaneniaSoftware.Windows.Themes.ThemeManager.Register(QuaneniaSoftware.Windows.Themes.CommonThemeName.RoyaleNormalColor.ToString(), AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", keyIndex), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonRoyaleNormalColorDictionary));
            }
        }
    }
}
