/*
 * Supplies the resource keys for a set of brushes: window title bar buttons in active and inactive
 * states, the window workspace, the application button and its menu footer button, context menus,
 * contextual tab groups and hovered ribbon controls. Each public static property checks its
 * private static field, builds a ComponentResourceKey from the Ribbon type and a short string id
 * on the first read, stores it, and returns that stored instance on every later read. No key
 * depends on another, so the properties can be read in any order. Several properties pass the same
 * id, and ComponentResourceKey equality compares both the type and the id, so those properties all
 * resolve to one shared resource.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	/// <summary>
	/// Represents a combination of properties of a resource dictionary and other types.
	/// </summary>
	public abstract partial class RibbonCommonDictionary : QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonBaseDictionary {
		/// <summary>
		/// Each of these fields caches the key for the public property of matching name. It stays
		/// null until that property's getter first runs, and no member here sets it back to null
		/// afterward.
		/// </summary>
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundActiveHoverAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundActiveNormalAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActivePressedAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundActivePressedAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey;
		private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey;
		/// <summary>
		/// This field and the ones after it back the miscellaneous keys. They follow the same rule
		/// as the title bar fields: null until first read, then holding one key instance.
		/// </summary>
		private static System.Windows.ComponentResourceKey windowWorkspaceBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonInnerBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonOuterBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonInnerBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonOuterBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuFooterButtonBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuFooterButtonBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey contextMenuOuterBorderBrushKey;
		private static System.Windows.ComponentResourceKey contextMenuInnerBorderBrushKey;
		private static System.Windows.ComponentResourceKey contextMenuBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey contextualTabGroupBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey contextualTabGroupSeparatorAboveBrushKey;
		private static System.Windows.ComponentResourceKey contextualTabGroupSeparatorBelowBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlInnerBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlLargeBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey ribbonControlSmallBackgroundHoverBrushKey;
		
		// Static Properties for Window Title Bar Buttons
		
		/// <summary>A brush for the Window Title Bar Button background's gradient stops when the state is Active Hover.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundActiveHoverAlternateBrushKey {
			get {
				// The null test makes creation happen once. The first read finds the field null
				// and builds the key, and every later read skips to the return and gets the stored
				// instance back.
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey == null)) {
					// typeof(Ribbon) sets the assembly the key targets, and "B50" is its resource
					// id. No other property here passes "B50", so this key matches only the entry
					// stored for it.
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B50");
				}
				// The field is typed as ComponentResourceKey but is returned as the base
				// ResourceKey, so callers get a key they can use in lookups without depending on
				// the derived type.
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button background's highlight when the state is Active Hover.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey {
			// Builds its key with id "B58", which no other property here uses. Its entry can
			// therefore be changed without affecting any other brush that these keys name.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B58");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's foreground when the state is Active Hover.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonForegroundActiveHoverAlternateBrushKey {
			// Id "B3" is also passed by
			// WindowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey,
			// WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey and
			// WindowWorkspaceBackgroundBrushKey. All four keys compare equal, so one resource
			// entry serves all of them, and none can differ from the others unless it gets its own
			// id.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActiveHoverAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActiveHoverAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B3");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActiveHoverAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's outer border when the state is Active Normal.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey {
			// Id "B19" is shared with ContextMenuInnerBorderBrushKey. Because the two keys are
			// equal, a lookup with either one returns the same brush, so this outer border and the
			// context menu inner border always match.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B19");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's inner border when the state is Active Normal.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey {
			// Id "B5" appears nowhere else among these properties. It is the only key here that
			// resolves to that entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B5");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button background's gradient stops when the state is Active Normal.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundActiveNormalAlternateBrushKey {
			// Id "B6" is the most shared id here. It is also passed by the Active Pressed outer
			// border, the Inactive Hover inner border, the Inactive Hover background highlight and
			// ApplicationButtonInnerBorderPressedBrushKey, so five properties resolve to one
			// entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B6");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's foreground when the state is Active Normal.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonForegroundActiveNormalAlternateBrushKey {
			// Id "B7" is also used by
			// WindowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey and
			// ApplicationButtonOuterBorderPressedBrushKey. The three keys are equal, and a lookup
			// with any of them returns the same brush.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActiveNormalAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActiveNormalAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B7");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActiveNormalAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's outer border when the state is Active Pressed.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonOuterBorderActivePressedAlternateBrushKey {
			// Uses "B6", the same id as the Active Normal background. A single entry therefore
			// covers both this pressed outer border and that normal background, along with the
			// three other "B6" properties.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B6");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's inner border when the state is Active Pressed.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonInnerBorderActivePressedAlternateBrushKey {
			// Id "B10" is shared with ContextualTabGroupSeparatorAboveBrushKey. Giving this border
			// its own brush would need a different id here, because the two keys are equal and
			// resolve to one entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B10");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button background's gradient stop when the state is Active Pressed.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundActivePressedAlternateBrushKey {
			// Id "B12" is also passed by the Inactive Normal foreground,
			// ApplicationButtonOuterBackgroundHoverBrushKey and
			// RibbonControlOuterBorderHoverBrushKey. The four keys are interchangeable in any
			// resource lookup.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActivePressedAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActivePressedAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B12");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActivePressedAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button background's highlight when the state is Active Pressed.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey {
			// Reuses "B7", the id of the Active Normal foreground. This pressed highlight
			// therefore resolves to the same entry as that foreground and as the application
			// button's pressed outer border.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B7");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's foreground  when the state is Active Pressed.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonForegroundActivePressedAlternateBrushKey {
			// Id "B15" is shared with
			// WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey. The active pressed
			// foreground and the inactive normal background resolve to one entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActivePressedAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActivePressedAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B15");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundActivePressedAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's outer border when the state is Inactive Disabled.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey {
			// Id "B16" is shared with
			// WindowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey. In the Inactive
			// Disabled state, the outer border and the background resolve to the same brush.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B16");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's inner border when the state is Inactive Disabled.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey {
			// Passes "B3", the id already used by the Active Hover foreground. Its lookup returns
			// that same entry, which is also shared by the Inactive Hover outer border and the
			// workspace background.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B3");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button background's gradient stops when the state is Inactive Disabled.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey {
			// Reuses "B16" from the Inactive Disabled outer border. Any lookup with this key
			// returns the same entry as that border key.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B16");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's foreground when the state is Inactive Disabled.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey {
			// Id "B0" is also passed by the Inactive Normal outer border,
			// ApplicationButtonOuterBorderHoverBrushKey and
			// ContextualTabGroupSeparatorBelowBrushKey. All four keys are equal and resolve to one
			// entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B0");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's outer border when the state is Inactive Hover.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey {
			// Uses "B3", so this key equals the Active Hover foreground key, the Inactive Disabled
			// inner border key and the workspace background key, and resolves to the same brush as
			// they do.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B3");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's inner border when the state is Inactive Hover.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey {
			// Uses "B6", so this inner border resolves to the entry shared with the Active Normal
			// background and the Active Pressed outer border, among others.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B6");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button background's gradient stops when the state is Inactive Hover.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey {
			// Id "B17" is used by no other property here. It is the only key that reaches its
			// entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B17");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button background's highlight when the state is Inactive Hover.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey {
			// Also passes "B6". Its lookup therefore returns the same brush as the Inactive Hover
			// inner border and the other three "B6" keys.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B6");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's foreground when the state is Inactive Hover.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonForegroundInactiveHoverAlternateBrushKey {
			// Id "B11" is shared with ApplicationMenuFooterButtonBorderPressedBrushKey. This
			// foreground and the footer button's pressed border always resolve to one brush.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B11");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's outer border when the state is Inactive Normal.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey {
			// Passes "B0", the same id as the Inactive Disabled foreground. Both keys compare
			// equal and find the same entry, as do the application button hover outer border and
			// the lower contextual tab group separator.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B0");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's inner border when the state is Inactive Normal.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey {
			// Id "B1" is shared with ContextMenuOuterBorderBrushKey. The two keys are equal, so
			// this inner border and the context menu outer border resolve to one entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B1");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button background path when the state is Inactive Normal.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey {
			// Reuses "B15" from the Active Pressed foreground. This background and that foreground
			// return the same resource from any lookup.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B15");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey;
			}
		}
		
		/// <summary>A brush for the Window Title Bar Button's foreground when the state is Inactive Normal.</summary>
		public static global::System.Windows.ResourceKey WindowTitleBarButtonForegroundInactiveNormalAlternateBrushKey {
			// Passes "B12", so this foreground equals the Active Pressed background key, the
			// application button hover outer background key and the ribbon control hover outer
			// border key.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B12");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey;
			}
		}
		
		// Static Properties for Miscellaneous
		
		/// <summary>A brush for the background color of the area under the tabs.</summary>
		public static global::System.Windows.ResourceKey WindowWorkspaceBackgroundBrushKey {
			// Passes "B3", the id shared by three title bar button keys. The workspace background
			// therefore resolves to the same entry as the Active Hover foreground, the Inactive
			// Disabled inner border and the Inactive Hover outer border.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowWorkspaceBackgroundBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowWorkspaceBackgroundBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B3");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.windowWorkspaceBackgroundBrushKey;
			}
		}
		
		/// <summary>A brush for the Application Button outer border color when in the hover state.</summary>
		public static global::System.Windows.ResourceKey ApplicationButtonOuterBorderHoverBrushKey {
			// Uses "B0", the id shared with the title bar button Inactive Disabled foreground, the
			// Inactive Normal outer border and the lower contextual tab group separator. All four
			// keys find the same entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBorderHoverBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBorderHoverBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B0");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBorderHoverBrushKey;
			}
		}
		
		/// <summary>A brush for the Application Button inner border color when in the hover state.</summary>
		public static global::System.Windows.ResourceKey ApplicationButtonInnerBorderHoverBrushKey {
			// Id "B13" is also passed by ApplicationButtonOuterBackgroundPressedBrushKey and
			// RibbonControlSmallBackgroundHoverBrushKey. The three keys are equal and resolve to
			// one brush.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBorderHoverBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBorderHoverBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B13");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBorderHoverBrushKey;
			}
		}
		
		/// <summary>A brush for the Application Button outer background color when in the hover state.</summary>
		public static global::System.Windows.ResourceKey ApplicationButtonOuterBackgroundHoverBrushKey {
			// Passes "B12", so this hover outer background resolves to the same entry as
			// RibbonControlOuterBorderHoverBrushKey and two title bar button keys.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBackgroundHoverBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBackgroundHoverBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B12");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBackgroundHoverBrushKey;
			}
		}
		
		/// <summary>A brush for the Application Button inner background color when in the hover state.</summary>
		public static global::System.Windows.ResourceKey ApplicationButtonInnerBackgroundHoverBrushKey {
			// Id "B9" is used only by this property here. No other key in this class reaches its
			// entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBackgroundHoverBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBackgroundHoverBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B9");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBackgroundHoverBrushKey;
			}
		}
		
		/// <summary>A brush for the Application Button outer border color when in the pressed state.</summary>
		public static global::System.Windows.ResourceKey ApplicationButtonOuterBorderPressedBrushKey {
			// Uses "B7", so this pressed outer border equals the title bar button Active Normal
			// foreground key and the Active Pressed background highlight key.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBorderPressedBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBorderPressedBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B7");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBorderPressedBrushKey;
			}
		}
		
		/// <summary>A brush for the Application Button inner border color when in the pressed state.</summary>
		public static global::System.Windows.ResourceKey ApplicationButtonInnerBorderPressedBrushKey {
			// Uses "B6", the id shared with four title bar button keys. Any lookup with this key
			// returns the same entry as theirs.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBorderPressedBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBorderPressedBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B6");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBorderPressedBrushKey;
			}
		}
		
		/// <summary>A brush for the Application Button outer background color when in the pressed state.</summary>
		public static global::System.Windows.ResourceKey ApplicationButtonOuterBackgroundPressedBrushKey {
			// Reuses "B13" from the hover inner border. As a result, the pressed outer background
			// and the hover inner border resolve to one entry, together with the small ribbon
			// control hover background.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBackgroundPressedBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBackgroundPressedBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B13");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonOuterBackgroundPressedBrushKey;
			}
		}
		
		/// <summary>A brush for the Application Button inner background color when in the pressed state.</summary>
		public static global::System.Windows.ResourceKey ApplicationButtonInnerBackgroundPressedBrushKey {
			// Id "B8" is also passed by ApplicationMenuFooterButtonBackgroundPressedBrushKey,
			// ContextMenuBackgroundBrushKey and ContextualTabGroupBackgroundBrushKey. All four
			// keys are equal.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBackgroundPressedBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBackgroundPressedBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B8");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationButtonInnerBackgroundPressedBrushKey;
			}
		}
		
		/// <summary>A brush for the outer border color of the footer button in the pressed state.</summary>
		public static global::System.Windows.ResourceKey ApplicationMenuFooterButtonBorderPressedBrushKey {
			// Passes "B11", the id of the title bar button Inactive Hover foreground. Both keys
			// find the same brush.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationMenuFooterButtonBorderPressedBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationMenuFooterButtonBorderPressedBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B11");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationMenuFooterButtonBorderPressedBrushKey;
			}
		}
		
		/// <summary>A brush for the outer background color of the footer button in the pressed state.</summary>
		public static global::System.Windows.ResourceKey ApplicationMenuFooterButtonBackgroundPressedBrushKey {
			// Uses "B8", so this footer button background resolves to the same entry as the
			// application button pressed inner background, the context menu background and the
			// contextual tab group background.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationMenuFooterButtonBackgroundPressedBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationMenuFooterButtonBackgroundPressedBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B8");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.applicationMenuFooterButtonBackgroundPressedBrushKey;
			}
		}
		
		/// <summary>A brush for the outer border color of a ContextMenu.</summary>
		public static global::System.Windows.ResourceKey ContextMenuOuterBorderBrushKey {
			// Uses "B1", so this outer border equals the title bar button Inactive Normal inner
			// border key and resolves to the same entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuOuterBorderBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuOuterBorderBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B1");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuOuterBorderBrushKey;
			}
		}
		
		/// <summary>A brush for the inner border color of a ContextMenu.</summary>
		public static global::System.Windows.ResourceKey ContextMenuInnerBorderBrushKey {
			// Passes "B19", the id of the title bar button Active Normal outer border. A lookup
			// with either key returns one brush.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuInnerBorderBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuInnerBorderBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B19");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuInnerBorderBrushKey;
			}
		}
		
		/// <summary>A brush for the background of a ContextMenu.</summary>
		public static global::System.Windows.ResourceKey ContextMenuBackgroundBrushKey {
			// Uses "B8", the id shared with three other keys. The context menu background
			// therefore always matches the contextual tab group background and the two pressed
			// application button or footer backgrounds.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuBackgroundBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuBackgroundBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B8");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextMenuBackgroundBrushKey;
			}
		}
		
		/// <summary>A brush for the background color of a contextual TabGroup.</summary>
		public static global::System.Windows.ResourceKey ContextualTabGroupBackgroundBrushKey {
			// Also passes "B8". This key is equal to ContextMenuBackgroundBrushKey and resolves to
			// the same entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupBackgroundBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupBackgroundBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B8");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupBackgroundBrushKey;
			}
		}
		
		/// <summary>A brush for the above separator of a contextual TabGroup.</summary>
		public static global::System.Windows.ResourceKey ContextualTabGroupSeparatorAboveBrushKey {
			// Uses "B10", the same id as the title bar button Active Pressed inner border. This
			// upper separator and that border return one brush.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupSeparatorAboveBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupSeparatorAboveBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B10");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupSeparatorAboveBrushKey;
			}
		}
		
		/// <summary>A brush for the below separator of a contextual TabGroup.</summary>
		public static global::System.Windows.ResourceKey ContextualTabGroupSeparatorBelowBrushKey {
			// Uses "B0", the same id as the application button hover outer border. This lower
			// separator resolves to the entry shared by four keys.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupSeparatorBelowBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupSeparatorBelowBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B0");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.contextualTabGroupSeparatorBelowBrushKey;
			}
		}
		
		/// <summary>A brush for the outer border color of RibbonControls and status controls in the hover state.</summary>
		public static global::System.Windows.ResourceKey RibbonControlOuterBorderHoverBrushKey {
			// Passes "B12", so this hover outer border equals
			// ApplicationButtonOuterBackgroundHoverBrushKey and the two title bar button keys that
			// use that id.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlOuterBorderHoverBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlOuterBorderHoverBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B12");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlOuterBorderHoverBrushKey;
			}
		}
		
		/// <summary>A brush for the inner border color of RibbonControls and status controls in the hover state.</summary>
		public static global::System.Windows.ResourceKey RibbonControlInnerBorderHoverBrushKey {
			// Id "B14" is used by no other property here. It is the only key that resolves to its
			// entry.
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlInnerBorderHoverBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlInnerBorderHoverBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B14");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlInnerBorderHoverBrushKey;
			}
		}
		
		/// <summary>A brush for the background color of large RibbonControls and status controls in the hover state.</summary>
		public static global::System.Windows.ResourceKey RibbonControlLargeBackgroundHoverBrushKey {
			// Id "B2" is unique among these properties. The large hover background can change
			// without affecting the small one, which uses "B13".
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlLargeBackgroundHoverBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlLargeBackgroundHoverBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B2");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlLargeBackgroundHoverBrushKey;
			}
		}
		
		/// <summary>A brush for the background color of small RibbonControls and status controls in the hover state.</summary>
		public static global::System.Windows.ResourceKey RibbonControlSmallBackgroundHoverBrushKey {
			// Passes "B13", so the small hover background resolves to the same entry as the
			// application button hover inner border and pressed outer background. That differs
			// from the large variant, which uses "B2".
			get {
				if ((global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlSmallBackgroundHoverBrushKey == null)) {
					global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlSmallBackgroundHoverBrushKey = new global::System.Windows.ComponentResourceKey(typeof(global::QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon), "B13");
				}
				return global::QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.ribbonControlSmallBackgroundHoverBrushKey;
			}
		}
	}
}
