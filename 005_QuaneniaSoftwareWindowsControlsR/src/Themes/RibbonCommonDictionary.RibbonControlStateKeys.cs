/*
 * Supplies the shared resource keys, stock colors and untinted group lists that the Ribbon theme
 * dictionaries build on. Each key property builds a ComponentResourceKey on its first read, caches
 * it in a matching private static field and returns that same object afterwards. Every key pairs
 * typeof(Ribbon) with a member of one of several key enums. The contextual tab colors are rebuilt
 * on every read from fixed RGB bytes, and the two untinted group properties return a fresh
 * TintGroup array on each call. The Luna and Royale dictionaries in this document pass
 * SystemThemeUntintedGroups to TintedResourceDictionary, together with a base color darkened from
 * SystemColors.ControlColor. No call order is needed, because each getter initialises its own
 * state.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	/// <summary>
	/// Contains the common Ribbon resources.
	/// </summary>
	public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
		/// <summary>
		/// Backing caches for the key properties below, one field per property, each null until its
		/// property is first read. They are typed as ComponentResourceKey while the properties
		/// expose ResourceKey, so callers only see the base type.
		/// </summary>
		private static System.Windows.ComponentResourceKey ribbonControlLargeBackgroundSemiHoverBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallBackgroundSemiHoverBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlInnerBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlLargeBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlLargeRadialBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallRadialBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlOuterBorderPopupOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlInnerBorderPopupOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlLargeBackgroundPopupOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlLargeRadialBackgroundPopupOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallBackgroundPopupOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallRadialBackgroundPopupOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlOuterBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlInnerBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlLargeBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlOuterBorderHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlInnerBorderHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlLargeBackgroundHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallBackgroundHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlInnerBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlLargeBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallBackgroundDisabledBrushKey;
		/// <summary>
		/// The scroll bar track caches use the same owner type and enum as the control state
		/// caches, so only the RibbonBrushKeys member tells their keys apart from the state
		/// brushes.
		/// </summary>
		private static System.Windows.ComponentResourceKey scrollBarTrackBorderBrushKey;
		private static System.Windows.ComponentResourceKey scrollBarTrackHorizontalBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey scrollBarTrackVerticalBackgroundBrushKey;
		/// <summary>
		/// These last five caches take their ids from three other enums, RibbonResourceKeys,
		/// RibbonFontWeightKeys and RibbonControlTypeStyleKeys, rather than from RibbonBrushKeys.
		/// </summary>
		private static System.Windows.ComponentResourceKey isClassicSystemThemeKey;
		private static System.Windows.ComponentResourceKey windowTitleBarFontWeightKey;
		private static System.Windows.ComponentResourceKey windowTitleBarUsesSystemFontKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonStyleKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonAlternateStyleKey;

		/// <summary>
		/// Gets a resource key for the BrushKeys.LargeBackgroundSemiHover brush.
		/// </summary>
		public static ResourceKey RibbonControlLargeBackgroundSemiHoverBrushKey {
			// ComponentResourceKey equality compares both TypeInTargetAssembly and ResourceId. A
			// key with the same pair built elsewhere, such as in XAML, therefore matches this
			// cached instance in a resource lookup.
			get {
				// The null test is the only initialisation guard, and no other code in this file
				// sets the field.
				if (ribbonControlLargeBackgroundSemiHoverBrushKey == null)
					ribbonControlLargeBackgroundSemiHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.LargeBackgroundSemiHover);
				// Later reads return the cached instance, so repeated lookups reuse one key object
				// instead of allocating a new one each time.
				return ribbonControlLargeBackgroundSemiHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.SmallBackgroundSemiHover brush.
		/// </summary>
		public static ResourceKey RibbonControlSmallBackgroundSemiHoverBrushKey {
			// The small variant follows the same pattern with its own cache field. A copied getter
			// that keeps the wrong field name or enum member would make two properties share one
			// cache and return the wrong key.
			get {
				if (ribbonControlSmallBackgroundSemiHoverBrushKey == null)
					ribbonControlSmallBackgroundSemiHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.SmallBackgroundSemiHover);
				return ribbonControlSmallBackgroundSemiHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.OuterBorderPressed brush.
		/// </summary>
		public static ResourceKey RibbonControlOuterBorderPressedBrushKey {
			// The pressed state has six keys, each with its own cache: outer and inner borders,
			// plus plain and radial backgrounds for both large and small controls.
			get {
				if (ribbonControlOuterBorderPressedBrushKey == null)
					ribbonControlOuterBorderPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.OuterBorderPressed);
				return ribbonControlOuterBorderPressedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.InnerBorderPressed brush.
		/// </summary>
		public static ResourceKey RibbonControlInnerBorderPressedBrushKey {
			get {
				if (ribbonControlInnerBorderPressedBrushKey == null)
					ribbonControlInnerBorderPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.InnerBorderPressed);
				return ribbonControlInnerBorderPressedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.LargeBackgroundPressed brush.
		/// </summary>
		public static ResourceKey RibbonControlLargeBackgroundPressedBrushKey {
			get {
				if (ribbonControlLargeBackgroundPressedBrushKey == null)
					ribbonControlLargeBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.LargeBackgroundPressed);
				return ribbonControlLargeBackgroundPressedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.LargeRadialBackgroundPressed brush.
		/// </summary>
		public static ResourceKey RibbonControlLargeRadialBackgroundPressedBrushKey {
			// The radial background key is separate from the plain large background key above. The
			// two ids differ only in the Radial part of the RibbonBrushKeys member name.
			get {
				if (ribbonControlLargeRadialBackgroundPressedBrushKey == null)
					ribbonControlLargeRadialBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.LargeRadialBackgroundPressed);
				return ribbonControlLargeRadialBackgroundPressedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.SmallBackgroundPressed brush.
		/// </summary>
		public static ResourceKey RibbonControlSmallBackgroundPressedBrushKey {
			get {
				if (ribbonControlSmallBackgroundPressedBrushKey == null)
					ribbonControlSmallBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.SmallBackgroundPressed);
				return ribbonControlSmallBackgroundPressedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.SmallRadialBackgroundPressed brush.
		/// </summary>
		public static ResourceKey RibbonControlSmallRadialBackgroundPressedBrushKey {
			// This is the last of the six pressed keys; the popup-open group that follows has the
			// same layout.
			get {
				if (ribbonControlSmallRadialBackgroundPressedBrushKey == null)
					ribbonControlSmallRadialBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.SmallRadialBackgroundPressed);
				return ribbonControlSmallRadialBackgroundPressedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.OuterBorderPopupOpen brush.
		/// </summary>
		public static ResourceKey RibbonControlOuterBorderPopupOpenBrushKey {
			// The popup-open state mirrors the pressed set exactly: outer and inner borders, then
			// plain and radial backgrounds for the large and small sizes.
			get {
				if (ribbonControlOuterBorderPopupOpenBrushKey == null)
					ribbonControlOuterBorderPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.OuterBorderPopupOpen);
				return ribbonControlOuterBorderPopupOpenBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.InnerBorderPopupOpen brush.
		/// </summary>
		public static ResourceKey RibbonControlInnerBorderPopupOpenBrushKey {
			get {
				if (ribbonControlInnerBorderPopupOpenBrushKey == null)
					ribbonControlInnerBorderPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.InnerBorderPopupOpen);
				return ribbonControlInnerBorderPopupOpenBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.LargeBackgroundPopupOpen brush.
		/// </summary>
		public static ResourceKey RibbonControlLargeBackgroundPopupOpenBrushKey {
			get {
				if (ribbonControlLargeBackgroundPopupOpenBrushKey == null)
					ribbonControlLargeBackgroundPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.LargeBackgroundPopupOpen);
				return ribbonControlLargeBackgroundPopupOpenBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.LargeRadialBackgroundPopupOpen brush.
		/// </summary>
		public static ResourceKey RibbonControlLargeRadialBackgroundPopupOpenBrushKey {
			// As in the pressed group, the large radial key has its own cache field and does not
			// reuse the plain background key.
			get {
				if (ribbonControlLargeRadialBackgroundPopupOpenBrushKey == null)
					ribbonControlLargeRadialBackgroundPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.LargeRadialBackgroundPopupOpen);
				return ribbonControlLargeRadialBackgroundPopupOpenBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.SmallBackgroundPopupOpen brush.
		/// </summary>
		public static ResourceKey RibbonControlSmallBackgroundPopupOpenBrushKey {
			get {
				if (ribbonControlSmallBackgroundPopupOpenBrushKey == null)
					ribbonControlSmallBackgroundPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.SmallBackgroundPopupOpen);
				return ribbonControlSmallBackgroundPopupOpenBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.SmallRadialBackgroundPopupOpen brush.
		/// </summary>
		public static ResourceKey RibbonControlSmallRadialBackgroundPopupOpenBrushKey {
			get {
				if (ribbonControlSmallRadialBackgroundPopupOpenBrushKey == null)
					ribbonControlSmallRadialBackgroundPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.SmallRadialBackgroundPopupOpen);
				return ribbonControlSmallRadialBackgroundPopupOpenBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.OuterBorderSelected brush.
		/// </summary>
		public static ResourceKey RibbonControlOuterBorderSelectedBrushKey {
			// The selected state has no radial backgrounds, only two borders and a large and a
			// small background. The hover-selected set below has the same four-key shape.
			get {
				if (ribbonControlOuterBorderSelectedBrushKey == null)
					ribbonControlOuterBorderSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.OuterBorderSelected);
				return ribbonControlOuterBorderSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.InnerBorderSelected brush.
		/// </summary>
		public static ResourceKey RibbonControlInnerBorderSelectedBrushKey {
			get {
				if (ribbonControlInnerBorderSelectedBrushKey == null)
					ribbonControlInnerBorderSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.InnerBorderSelected);
				return ribbonControlInnerBorderSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.LargeBackgroundSelected brush.
		/// </summary>
		public static ResourceKey RibbonControlLargeBackgroundSelectedBrushKey {
			get {
				if (ribbonControlLargeBackgroundSelectedBrushKey == null)
					ribbonControlLargeBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.LargeBackgroundSelected);
				return ribbonControlLargeBackgroundSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.SmallBackgroundSelected brush.
		/// </summary>
		public static ResourceKey RibbonControlSmallBackgroundSelectedBrushKey {
			get {
				if (ribbonControlSmallBackgroundSelectedBrushKey == null)
					ribbonControlSmallBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.SmallBackgroundSelected);
				return ribbonControlSmallBackgroundSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.OuterBorderHoverSelected brush.
		/// </summary>
		public static ResourceKey RibbonControlOuterBorderHoverSelectedBrushKey {
			// Hover-selected keys are distinct from both the plain selected keys and any hover
			// keys, so a theme must define each of them on its own.
			get {
				if (ribbonControlOuterBorderHoverSelectedBrushKey == null)
					ribbonControlOuterBorderHoverSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.OuterBorderHoverSelected);
				return ribbonControlOuterBorderHoverSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.InnerBorderHoverSelected brush.
		/// </summary>
		public static ResourceKey RibbonControlInnerBorderHoverSelectedBrushKey {
			get {
				if (ribbonControlInnerBorderHoverSelectedBrushKey == null)
					ribbonControlInnerBorderHoverSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.InnerBorderHoverSelected);
				return ribbonControlInnerBorderHoverSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.LargeBackgroundHoverSelected brush.
		/// </summary>
		public static ResourceKey RibbonControlLargeBackgroundHoverSelectedBrushKey {
			get {
				if (ribbonControlLargeBackgroundHoverSelectedBrushKey == null)
					ribbonControlLargeBackgroundHoverSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.LargeBackgroundHoverSelected);
				return ribbonControlLargeBackgroundHoverSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.SmallBackgroundHoverSelected brush.
		/// </summary>
		public static ResourceKey RibbonControlSmallBackgroundHoverSelectedBrushKey {
			get {
				if (ribbonControlSmallBackgroundHoverSelectedBrushKey == null)
					ribbonControlSmallBackgroundHoverSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.SmallBackgroundHoverSelected);
				return ribbonControlSmallBackgroundHoverSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.OuterBorderDisabled brush.
		/// </summary>
		public static ResourceKey RibbonControlOuterBorderDisabledBrushKey {
			// The disabled set also has four keys: two borders and the large and small
			// backgrounds.
			get {
				if (ribbonControlOuterBorderDisabledBrushKey == null)
					ribbonControlOuterBorderDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.OuterBorderDisabled);
				return ribbonControlOuterBorderDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.InnerBorderDisabled brush.
		/// </summary>
		public static ResourceKey RibbonControlInnerBorderDisabledBrushKey {
			get {
				if (ribbonControlInnerBorderDisabledBrushKey == null)
					ribbonControlInnerBorderDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.InnerBorderDisabled);
				return ribbonControlInnerBorderDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.LargeBackgroundDisabled brush.
		/// </summary>
		public static ResourceKey RibbonControlLargeBackgroundDisabledBrushKey {
			get {
				if (ribbonControlLargeBackgroundDisabledBrushKey == null)
					ribbonControlLargeBackgroundDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.LargeBackgroundDisabled);
				return ribbonControlLargeBackgroundDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.SmallBackgroundDisabled brush.
		/// </summary>
		public static ResourceKey RibbonControlSmallBackgroundDisabledBrushKey {
			get {
				if (ribbonControlSmallBackgroundDisabledBrushKey == null)
					ribbonControlSmallBackgroundDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.SmallBackgroundDisabled);
				return ribbonControlSmallBackgroundDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.TrackBorder brush.
		/// </summary>
		public static ResourceKey ScrollBarTrackBorderBrushKey {
			// The owner type stays typeof(Ribbon) even for the scroll bar track keys. A XAML
			// reference must therefore name Ribbon as TypeInTargetAssembly to match them.
			get {
				if (scrollBarTrackBorderBrushKey == null)
					scrollBarTrackBorderBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.TrackBorder);
				return scrollBarTrackBorderBrushKey;

			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.TrackHorizontalBackground brush.
		/// </summary>
		public static ResourceKey ScrollBarTrackHorizontalBackgroundBrushKey {
			// The horizontal and vertical track backgrounds are separate keys, each built from its
			// own RibbonBrushKeys member.
			get {
				if (scrollBarTrackHorizontalBackgroundBrushKey == null)
					scrollBarTrackHorizontalBackgroundBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.TrackHorizontalBackground);
				return scrollBarTrackHorizontalBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the BrushKeys.TrackVerticalBackground brush.
		/// </summary>
		public static ResourceKey ScrollBarTrackVerticalBackgroundBrushKey {
			get {
				if (scrollBarTrackVerticalBackgroundBrushKey == null)
					scrollBarTrackVerticalBackgroundBrushKey = new ComponentResourceKey(typeof(Ribbon), RibbonBrushKeys.TrackVerticalBackground);
				return scrollBarTrackVerticalBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the IsClassicSystemTheme boolean.
		/// </summary>
		public static ResourceKey IsClassicSystemThemeKey {
			// Unlike the brush keys, the id here comes from RibbonResourceKeys. The key carries no
			// type information, so the value type is whatever the dictionary that defines this
			// resource stores under it.
			get {
				if (isClassicSystemThemeKey == null)
					isClassicSystemThemeKey = new ComponentResourceKey(typeof(Ribbon), RibbonResourceKeys.IsClassicSystemTheme);
				return isClassicSystemThemeKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the FontWeightKeys.TitleBar font weight.
		/// </summary>
		public static ResourceKey WindowTitleBarFontWeightKey {
			// The title bar weight key takes its id from RibbonFontWeightKeys, apart from all the
			// brush ids above.
			get {
				if (windowTitleBarFontWeightKey == null)
					windowTitleBarFontWeightKey = new ComponentResourceKey(typeof(Ribbon), RibbonFontWeightKeys.TitleBar);
				return windowTitleBarFontWeightKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the the FontWeightKeys.TitleBarUsesSystemFont boolean.
		/// </summary>
		public static ResourceKey WindowTitleBarUsesSystemFontKey {
			// The id comes from RibbonFontWeightKeys too, although the documented resource is a
			// boolean rather than a font weight. Changing the enum member would stop XAML that
			// builds the key from the original pair from matching it.
			get {
				if (windowTitleBarUsesSystemFontKey == null)
					windowTitleBarUsesSystemFontKey = new ComponentResourceKey(typeof(Ribbon), RibbonFontWeightKeys.TitleBarUsesSystemFont);
				return windowTitleBarUsesSystemFontKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the ControlTypeStyleKeys.WindowTitleBarButton style.
		/// </summary>
		public static ResourceKey WindowTitleBarButtonStyleKey {
			// Both style keys, normal and alternate, are built from RibbonControlTypeStyleKeys.
			// Their tint groups, WindowTitleBarButton and WindowTitleBarButtonAlternate, appear
			// only in SystemThemeUntintedGroups and not in DefaultUntintedGroups.
			get {
				if (windowTitleBarButtonStyleKey == null)
					windowTitleBarButtonStyleKey = new ComponentResourceKey(typeof(Ribbon), RibbonControlTypeStyleKeys.WindowTitleBarButton);
				return windowTitleBarButtonStyleKey;
			}
		}

		/// <summary>
		/// Gets a resource key for the ControlTypeStyleKeys.WindowTitleBarButtonAlternate style.
		/// </summary>
		public static ResourceKey WindowTitleBarButtonAlternateStyleKey {
			get {
				if (windowTitleBarButtonAlternateStyleKey == null)
					windowTitleBarButtonAlternateStyleKey = new ComponentResourceKey(typeof(Ribbon), RibbonControlTypeStyleKeys.WindowTitleBarButtonAlternate);
				return windowTitleBarButtonAlternateStyleKey;
			}
		}

		/// <summary>
		/// Gets the cyan stock color.
		/// </summary>
		public static Color ContextualTabGroupStockColorCyan {
			// Color.FromRgb sets alpha to 255, so the stock color is fully opaque. Color is a
			// struct, so each read yields an independent value that a caller can adjust without
			// affecting later reads.
			get { return Color.FromRgb(0x72, 0xA9, 0xB8); }
		}

		/// <summary>
		/// Gets the green stock color.
		/// </summary>
		public static Color ContextualTabGroupStockColorGreen {
			// No cache is kept for the colors, because building a Color value involves no
			// allocation.
			get { return Color.FromRgb(0x6C, 0xB9, 0x54); }
		}

		/// <summary>
		/// Gets the orange stock color.
		/// </summary>
		public static Color ContextualTabGroupStockColorOrange {
			// None of the key properties in this file refers to these stock colors, so code that
			// needs one reads the property directly instead of looking it up in a dictionary.
			get { return Color.FromRgb(0xF3, 0xB2, 0x18); }
		}

		/// <summary>
		/// Gets the purple stock color.
		/// </summary>
		public static Color ContextualTabGroupStockColorPurple {
			get { return Color.FromRgb(0x99, 0x7C, 0xB9); }
		}

		/// <summary>
		/// Gets the red stock color.
		/// </summary>
		public static Color ContextualTabGroupStockColorRed {
			// The same opaque FromRgb construction applies here; only the three byte values differ
			// between the stock colors.
			get { return Color.FromRgb(0xF5, 0x51, 0x45); }
		}

		/// <summary>
		/// Gets the yellow stock color.
		/// </summary>
		public static Color ContextualTabGroupStockColorYellow {
			// This is the last stock color, with six in all, each rebuilt on every read.
			get { return Color.FromRgb(0xFD, 0xE4, 0x1B); }
		}

		/// <summary>
		/// CA1704 is a code-analysis spelling rule. The attribute only silences its warning for the
		/// word Untinted and has no effect at run time.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Untinted")]
		public static ICollection<QuaneniaSoftware.Windows.Themes.TintGroup> DefaultUntintedGroups {
			// A new array and new TintGroup objects are built on each read, so changes one caller
			// makes to the elements never reach another call. As an ICollection, the array is
			// fixed-size: Add, Remove and Clear throw NotSupportedException.
			get {
				// Each group name is the ToString of a RibbonTintGroupName member, so renaming an
				// enum member changes the string that TintGroup receives. Every entry uses
				// Colors.Transparent, whose alpha is zero.
				return new QuaneniaSoftware.Windows.Themes.TintGroup[] {
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ApplicationButtonState.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ApplicationMenuFooterButtonState.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ContextMenu.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ContextualTabGroup.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.RibbonControlState.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ScrollBar.ToString(), System.Windows.Media.Colors.Transparent)
				};
			}
		}

		/// <summary>
		/// The same spelling-rule suppression as on DefaultUntintedGroups, for the same word.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Untinted")]
		public static ICollection<QuaneniaSoftware.Windows.Themes.TintGroup> SystemThemeUntintedGroups {
			// This list is also rebuilt on each call and holds nine groups. The first six are the
			// groups of DefaultUntintedGroups in the same order, followed by Window,
			// WindowTitleBarButton and WindowTitleBarButtonAlternate.
			get {
				// Each Luna and Royale dictionary in this document hands this list to
				// TintedResourceDictionary along with its base color. For example, a ControlColor
				// whose HLS lightness is 0.8 becomes 0.6 after the 0.75 factor in those
				// constructors.
				return new QuaneniaSoftware.Windows.Themes.TintGroup[] {
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ApplicationButtonState.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ApplicationMenuFooterButtonState.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ContextMenu.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ContextualTabGroup.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.RibbonControlState.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.ScrollBar.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.Window.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.WindowTitleBarButton.ToString(), System.Windows.Media.Colors.Transparent),
					new QuaneniaSoftware.Windows.Themes.TintGroup(RibbonTintGroupName.WindowTitleBarButtonAlternate.ToString(), System.Windows.Media.Colors.Transparent)
				};
			}
		}

	}

}
