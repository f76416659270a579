using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking.Themes {
	/// <summary>
	/// Represents the common dictionary.
	/// </summary>
	public abstract class DockingCommonDictionary : DockingBaseDictionary {

		#region Brush Keys

		private static ComponentResourceKey
			autoHidePopupSplitterBackgroundBrushKey = null,
			autoHideTabItemBackgroundHoverBrushKey = null,
			autoHideTabItemBackgroundHoverOppositeBrushKey = null,
			autoHideTabItemBackgroundNormalBrushKey = null,
			autoHideTabItemBackgroundNormalOppositeBrushKey = null,
			autoHideTabItemBorderBrushKey = null,
			autoHideTabItemForegroundBrushKey = null,
			autoHideTabItemHighlightBrushKey = null,
			autoHideTabStripBackgroundBrushKey = null,
			dockSiteBackgroundBrushKey = null,
			dockSiteBorderBrushKey = null,
			documentTabBackgroundHoverBrushKey = null,
			documentTabBackgroundNormalBrushKey = null,
			documentTabBackgroundSelectedBrushKey = null,
			documentTabBorderHoverBrushKey = null,
			documentTabBorderNormalBrushKey = null,
			documentTabBorderSelectedBrushKey = null,
			documentTabForegroundNormalBrushKey = null,
			tabbedMdiHostBackgroundBrushKey = null,
			raftingHostBackgroundBrushKey = null,
			splitterBackgroundBrushKey = null,
			splitterPreviewBrushKey = null,
			tabbedMdiContainerBackgroundBrushKey = null,
			tabbedMdiContainerInnerBorderBrushKey = null,
			tabbedMdiContainerOuterBorderBrushKey = null,
			tabbedMdiContainerButtonForegroundNormalBrushKey = null,
			tabbedMdiContainerButtonBackgroundHoverBrushKey = null,
			tabbedMdiContainerButtonBorderHoverBrushKey = null,
			tabbedMdiContainerButtonForegroundHoverBrushKey = null,
			toolWindowContainerBackgroundBrushKey = null,
			toolWindowContainerBorderBrushKey = null,
			toolWindowContainerTabBarSpacerBackgroundBrushKey = null,
			toolWindowContainerTabBarSpacerBorderBrushKey = null,
			toolWindowContainerTitleBarBackgroundActiveBrushKey = null,
			toolWindowContainerTitleBarBorderActiveBrushKey = null,
			toolWindowContainerTitleBarForegroundActiveBrushKey = null,
			toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey = null,
			toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey = null,
			toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey = null,
			toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey = null,
			toolWindowContainerTitleBarButtonBorderActivePressedBrushKey = null,
			toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey = null,
			toolWindowContainerTitleBarBackgroundInactiveBrushKey = null,
			toolWindowContainerTitleBarBorderInactiveBrushKey = null,
			toolWindowContainerTitleBarForegroundInactiveBrushKey = null,
			toolWindowTabBackgroundHoverBrushKey = null,
			toolWindowTabBackgroundNormalBrushKey = null,
			toolWindowTabBackgroundSelectedBrushKey = null,
			toolWindowTabBorderHoverBrushKey = null,
			toolWindowTabBorderNormalBrushKey = null,
			toolWindowTabBorderSelectedBrushKey = null,
			toolWindowTabForegroundHoverBrushKey = null,
			toolWindowTabForegroundNormalBrushKey = null,
			toolWindowTabForegroundSelectedBrushKey = null,
			toolWindowTabHighlightBrushKey = null,
			toolWindowTabStripBackgroundBrushKey = null,
			workspaceBackgroundBrushKey = null,
			windowBorderActiveBrushKey = null,
			windowInnerTopBorderActiveBrushKey = null,
			windowInnerLeftBorderActiveBrushKey = null,
			windowInnerRightBorderActiveBrushKey = null,
			windowInnerBottomBorderActiveBrushKey = null,
			windowBorderInactiveBrushKey = null,
			windowInnerTopBorderInactiveBrushKey = null,
			windowInnerLeftBorderInactiveBrushKey = null,
			windowInnerRightBorderInactiveBrushKey = null,
			windowInnerBottomBorderInactiveBrushKey = null,
			windowTitleBarBackgroundActiveBrushKey = null,
			windowTitleBarInnerBorderActiveBrushKey = null,
			windowTitleBarDocumentNameForegroundActiveBrushKey = null,
			windowTitleBarForegroundShadowActiveBrushKey = null,
			windowTitleBarBackgroundInactiveBrushKey = null,
			windowTitleBarInnerBorderInactiveBrushKey = null,
			windowTitleBarDocumentNameForegroundInactiveBrushKey = null,
			windowTitleBarButtonOuterBorderActiveDisabledBrushKey = null,
			windowTitleBarButtonInnerBorderActiveDisabledBrushKey = null,
			windowTitleBarButtonBackgroundActiveDisabledBrushKey = null,
			windowTitleBarButtonForegroundActiveDisabledBrushKey = null,
			windowTitleBarButtonOuterBorderActiveHoverBrushKey = null,
			windowTitleBarButtonInnerBorderActiveHoverBrushKey = null,
			windowTitleBarButtonBackgroundActiveHoverBrushKey = null,
			windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey = null,
			windowTitleBarButtonForegroundActiveHoverBrushKey = null,
			windowTitleBarButtonOuterBorderActiveNormalBrushKey = null,
			windowTitleBarButtonInnerBorderActiveNormalBrushKey = null,
			windowTitleBarButtonBackgroundActiveNormalBrushKey = null,
			windowTitleBarButtonForegroundActiveNormalBrushKey = null,
			windowTitleBarButtonOuterBorderActivePressedBrushKey = null,
			windowTitleBarButtonInnerBorderActivePressedBrushKey = null,
			windowTitleBarButtonBackgroundActivePressedBrushKey = null,
			windowTitleBarButtonBackgroundActivePressedHighlightBrushKey = null,
			windowTitleBarButtonForegroundActivePressedBrushKey = null,
			windowTitleBarButtonOuterBorderInactiveDisabledBrushKey = null,
			windowTitleBarButtonInnerBorderInactiveDisabledBrushKey = null,
			windowTitleBarButtonBackgroundInactiveDisabledBrushKey = null,
			windowTitleBarButtonForegroundInactiveDisabledBrushKey = null,
			windowTitleBarButtonOuterBorderInactiveHoverBrushKey = null,
			windowTitleBarButtonInnerBorderInactiveHoverBrushKey = null,
			windowTitleBarButtonBackgroundInactiveHoverBrushKey = null,
			windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey = null,
			windowTitleBarButtonForegroundInactiveHoverBrushKey = null,
			windowTitleBarButtonOuterBorderInactiveNormalBrushKey = null,
			windowTitleBarButtonInnerBorderInactiveNormalBrushKey = null,
			windowTitleBarButtonBackgroundInactiveNormalBrushKey = null,
			windowTitleBarButtonForegroundInactiveNormalBrushKey = null,
			windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey = null,
			windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey = null,
			windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey = null,
			windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey = null,
			windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey = null,
			windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey = null,
			windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey = null,
			windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey = null,
			windowTitleBarButtonForegroundActiveHoverAlternateBrushKey = null,
			windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey = null,
			windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey = null,
			windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey = null,
			windowTitleBarButtonForegroundActiveNormalAlternateBrushKey = null,
			windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey = null,
			windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey = null,
			windowTitleBarButtonBackgroundActivePressedAlternateBrushKey = null,
			windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey = null,
			windowTitleBarButtonForegroundActivePressedAlternateBrushKey = null,
			windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey = null,
			windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey = null,
			windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey = null,
			windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey = null,
			windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey = null,
			windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey = null,
			windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey = null,
			windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey = null,
			windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey = null,
			windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey = null,
			windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey = null,
			windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey = null,
			windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey = null;

		/// <summary>
		/// Gets the resource key for auto-hide popup splitter background brush.
		/// </summary>
		/// <returns>
		/// The resource key for auto-hide popup splitter background brush.
		/// </returns>
		public static ResourceKey AutoHidePopupSplitterBackgroundBrushKey {
			get {
				if(autoHidePopupSplitterBackgroundBrushKey == null)
					autoHidePopupSplitterBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 19));
				return autoHidePopupSplitterBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for auto-hide tab item background hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for auto-hide tab item background hover brush.
		/// </returns>
		public static ResourceKey AutoHideTabItemBackgroundHoverBrushKey {
			get {
				if(autoHideTabItemBackgroundHoverBrushKey == null)
					autoHideTabItemBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 0));
				return autoHideTabItemBackgroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for auto-hide tab item background hover opposite brush.
		/// </summary>
		/// <returns>
		/// The resource key for auto-hide tab item background hover opposite brush.
		/// </returns>
		public static ResourceKey AutoHideTabItemBackgroundHoverOppositeBrushKey {
			get {
				if(autoHideTabItemBackgroundHoverOppositeBrushKey == null)
					autoHideTabItemBackgroundHoverOppositeBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return autoHideTabItemBackgroundHoverOppositeBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for auto-hide tab item background normal brush.
		/// </summary>
		/// <returns>
		/// The resource key for auto-hide tab item background normal brush.
		/// </returns>
		public static ResourceKey AutoHideTabItemBackgroundNormalBrushKey {
			get {
				if(autoHideTabItemBackgroundNormalBrushKey == null)
					autoHideTabItemBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 16));
				return autoHideTabItemBackgroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for auto-hide tab item background normal opposite brush.
		/// </summary>
		/// <returns>
		/// The resource key for auto-hide tab item background normal opposite brush.
		/// </returns>
		public static ResourceKey AutoHideTabItemBackgroundNormalOppositeBrushKey {
			get {
				if(autoHideTabItemBackgroundNormalOppositeBrushKey == null)
					autoHideTabItemBackgroundNormalOppositeBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 7));
				return autoHideTabItemBackgroundNormalOppositeBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for auto-hide tab item border brush.
		/// </summary>
		/// <returns>
		/// The resource key for auto-hide tab item border brush.
		/// </returns>
		public static ResourceKey AutoHideTabItemBorderBrushKey {
			get {
				if(autoHideTabItemBorderBrushKey == null)
					autoHideTabItemBorderBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 10));
				return autoHideTabItemBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for auto-hide tab item foreground brush.
		/// </summary>
		/// <returns>
		/// The resource key for auto-hide tab item foreground brush.
		/// </returns>
		public static ResourceKey AutoHideTabItemForegroundBrushKey {
			get {
				if(autoHideTabItemForegroundBrushKey == null)
					autoHideTabItemForegroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 4));
				return autoHideTabItemForegroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the auto-hide tab item highlight brush.
		/// </summary>
		/// <returns>
		/// The resource key for the auto-hide tab item highlight brush.
		/// </returns>
		public static ResourceKey AutoHideTabItemHighlightBrushKey {
			get {
				if(autoHideTabItemHighlightBrushKey == null)
					autoHideTabItemHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 11));
				return autoHideTabItemHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for auto-hide tab strip background brush.
		/// </summary>
		/// <returns>
		/// The resource key for auto-hide tab strip background brush.
		/// </returns>
		public static ResourceKey AutoHideTabStripBackgroundBrushKey {
			get {
				if(autoHideTabStripBackgroundBrushKey == null)
					autoHideTabStripBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 7));
				return autoHideTabStripBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the dock site background brush.
		/// </summary>
		/// <returns>
		/// The resource key for the dock site background brush.
		/// </returns>
		public static ResourceKey DockSiteBackgroundBrushKey {
			get {
				if(dockSiteBackgroundBrushKey == null)
					dockSiteBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 11));
				return dockSiteBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the dock site border brush.
		/// </summary>
		/// <returns>
		/// The resource key for the dock site border brush.
		/// </returns>
		public static ResourceKey DockSiteBorderBrushKey {
			get {
				if(dockSiteBorderBrushKey == null)
					dockSiteBorderBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 15));
				return dockSiteBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for document tab background hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for document tab background hover brush.
		/// </returns>
		public static ResourceKey DocumentTabBackgroundHoverBrushKey {
			get {
				if(documentTabBackgroundHoverBrushKey == null)
					documentTabBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return documentTabBackgroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for document tab background normal brush.
		/// </summary>
		/// <returns>
		/// The resource key for document tab background normal brush.
		/// </returns>
		public static ResourceKey DocumentTabBackgroundNormalBrushKey {
			get {
				if(documentTabBackgroundNormalBrushKey == null)
					documentTabBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return documentTabBackgroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for document tab background selected brush.
		/// </summary>
		/// <returns>
		/// The resource key for document tab background selected brush.
		/// </returns>
		public static ResourceKey DocumentTabBackgroundSelectedBrushKey {
			get {
				if(documentTabBackgroundSelectedBrushKey == null)
					documentTabBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return documentTabBackgroundSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for document tab border hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for document tab border hover brush.
		/// </returns>
		public static ResourceKey DocumentTabBorderHoverBrushKey {
			get {
				if(documentTabBorderHoverBrushKey == null)
					documentTabBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return documentTabBorderHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for document tab border normal brush.
		/// </summary>
		/// <returns>
		/// The resource key for document tab border normal brush.
		/// </returns>
		public static ResourceKey DocumentTabBorderNormalBrushKey {
			get {
				if(documentTabBorderNormalBrushKey == null)
					documentTabBorderNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return documentTabBorderNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for document tab border selected brush.
		/// </summary>
		/// <returns>
		/// The resource key for document tab border selected brush.
		/// </returns>
		public static ResourceKey DocumentTabBorderSelectedBrushKey {
			get {
				if(documentTabBorderSelectedBrushKey == null)
					documentTabBorderSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return documentTabBorderSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for document tab foreground normal brush.
		/// </summary>
		/// <returns>
		/// The resource key for document tab foreground normal brush.
		/// </returns>
		public static ResourceKey DocumentTabForegroundNormalBrushKey {
			get {
				if(documentTabForegroundNormalBrushKey == null)
					documentTabForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 8));
				return documentTabForegroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tabbed mdi host background brush.
		/// </summary>
		/// <returns>
		/// The resource key for tabbed mdi host background brush.
		/// </returns>
		public static ResourceKey TabbedMdiHostBackgroundBrushKey {
			get {
				if(tabbedMdiHostBackgroundBrushKey == null)
					tabbedMdiHostBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return tabbedMdiHostBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for rafting host background brush.
		/// </summary>
		/// <returns>
		/// The resource key for rafting host background brush.
		/// </returns>
		public static ResourceKey RaftingHostBackgroundBrushKey {
			get {
				if(raftingHostBackgroundBrushKey == null)
					raftingHostBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return raftingHostBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for splitter background brush.
		/// </summary>
		/// <returns>
		/// The resource key for splitter background brush.
		/// </returns>
		public static ResourceKey SplitterBackgroundBrushKey {
			get {
				if(splitterBackgroundBrushKey == null)
					splitterBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 11));
				return splitterBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for splitter preview brush.
		/// </summary>
		/// <returns>
		/// The resource key for splitter preview brush.
		/// </returns>
		public static ResourceKey SplitterPreviewBrushKey {
			get {
				if(splitterPreviewBrushKey == null)
					splitterPreviewBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 5));
				return splitterPreviewBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the tabbed mdi container background brush.
		/// </summary>
		/// <returns>
		/// The resource key for the tabbed mdi container background brush.
		/// </returns>
		public static ResourceKey TabbedMdiContainerBackgroundBrushKey {
			get {
				if(tabbedMdiContainerBackgroundBrushKey == null)
					tabbedMdiContainerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return tabbedMdiContainerBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the tabbed mdi container inner border brush.
		/// </summary>
		/// <returns>
		/// The resource key for the tabbed mdi container inner border brush.
		/// </returns>
		public static ResourceKey TabbedMdiContainerInnerBorderBrushKey {
			get {
				if(tabbedMdiContainerInnerBorderBrushKey == null)
					tabbedMdiContainerInnerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return tabbedMdiContainerInnerBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the tabbed mdi container outer border brush.
		/// </summary>
		/// <returns>
		/// The resource key for the tabbed mdi container outer border brush.
		/// </returns>
		public static ResourceKey TabbedMdiContainerOuterBorderBrushKey {
			get {
				if(tabbedMdiContainerOuterBorderBrushKey == null)
					tabbedMdiContainerOuterBorderBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return tabbedMdiContainerOuterBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tabbed mdi host button foreground normal brush.
		/// </summary>
		/// <returns>
		/// The resource key for tabbed mdi host button foreground normal brush.
		/// </returns>
		public static ResourceKey TabbedMdiContainerButtonForegroundNormalBrushKey {
			get {
				if(tabbedMdiContainerButtonForegroundNormalBrushKey == null)
					tabbedMdiContainerButtonForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 4));
				return tabbedMdiContainerButtonForegroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tabbed mdi host button background hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for tabbed mdi host button background hover brush.
		/// </returns>
		public static ResourceKey TabbedMdiContainerButtonBackgroundHoverBrushKey {
			get {
				if(tabbedMdiContainerButtonBackgroundHoverBrushKey == null)
					tabbedMdiContainerButtonBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return tabbedMdiContainerButtonBackgroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tabbed mdi host button border hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for tabbed mdi host button border hover brush.
		/// </returns>
		public static ResourceKey TabbedMdiContainerButtonBorderHoverBrushKey {
			get {
				if(tabbedMdiContainerButtonBorderHoverBrushKey == null)
					tabbedMdiContainerButtonBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 1));
				return tabbedMdiContainerButtonBorderHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tabbed mdi host button foreground hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for tabbed mdi host button foreground hover brush.
		/// </returns>
		public static ResourceKey TabbedMdiContainerButtonForegroundHoverBrushKey {
			get {
				if(tabbedMdiContainerButtonForegroundHoverBrushKey == null)
					tabbedMdiContainerButtonForegroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return tabbedMdiContainerButtonForegroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container background brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container background brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerBackgroundBrushKey {
			get {
				if(toolWindowContainerBackgroundBrushKey == null)
					toolWindowContainerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return toolWindowContainerBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container border brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container border brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerBorderBrushKey {
			get {
				if(toolWindowContainerBorderBrushKey == null)
					toolWindowContainerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return toolWindowContainerBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container tab bar spacer background brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container tab bar spacer background brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerTabBarSpacerBackgroundBrushKey {
			get {
				if(toolWindowContainerTabBarSpacerBackgroundBrushKey == null)
					toolWindowContainerTabBarSpacerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return toolWindowContainerTabBarSpacerBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container tab bar spacer border brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container tab bar spacer border brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerTabBarSpacerBorderBrushKey {
			get {
				if(toolWindowContainerTabBarSpacerBorderBrushKey == null)
					toolWindowContainerTabBarSpacerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return toolWindowContainerTabBarSpacerBorderBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar background active brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar background active brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarBackgroundActiveBrushKey {
			get {
				if(toolWindowContainerTitleBarBackgroundActiveBrushKey == null)
					toolWindowContainerTitleBarBackgroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 7));
				return toolWindowContainerTitleBarBackgroundActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar border active brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar border active brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarBorderActiveBrushKey {
			get {
				if(toolWindowContainerTitleBarBorderActiveBrushKey == null)
					toolWindowContainerTitleBarBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return toolWindowContainerTitleBarBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar foreground active brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar foreground active brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarForegroundActiveBrushKey {
			get {
				if(toolWindowContainerTitleBarForegroundActiveBrushKey == null)
					toolWindowContainerTitleBarForegroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return toolWindowContainerTitleBarForegroundActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar button background hover brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar button background hover brush while in an active window.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey {
			get {
				if(toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey == null)
					toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar button background hover brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar button background hover brush while in an inactive window.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey {
			get {
				if(toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey == null)
					toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar button background pressed brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar button background pressed brush while in an active window.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey {
			get {
				if(toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey == null)
					toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar button border hover brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar button border hover brush while in an active window.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarButtonBorderActiveHoverBrushKey {
			get {
				if(toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey == null)
					toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 12));
				return toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar button border pressed brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar button border pressed brush while in an active window.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarButtonBorderActivePressedBrushKey {
			get {
				if(toolWindowContainerTitleBarButtonBorderActivePressedBrushKey == null)
					toolWindowContainerTitleBarButtonBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 19));
				return toolWindowContainerTitleBarButtonBorderActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar button border hover brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar button border hover brush while in an inactive window.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey {
			get {
				if(toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey == null)
					toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 15));
				return toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar background inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar background inactive brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarBackgroundInactiveBrushKey {
			get {
				if(toolWindowContainerTitleBarBackgroundInactiveBrushKey == null)
					toolWindowContainerTitleBarBackgroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 10));
				return toolWindowContainerTitleBarBackgroundInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar border inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar border inactive brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarBorderInactiveBrushKey {
			get {
				if(toolWindowContainerTitleBarBorderInactiveBrushKey == null)
					toolWindowContainerTitleBarBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 0));
				return toolWindowContainerTitleBarBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window container title bar foreground inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window container title bar foreground inactive brush.
		/// </returns>
		public static ResourceKey ToolWindowContainerTitleBarForegroundInactiveBrushKey {
			get {
				if(toolWindowContainerTitleBarForegroundInactiveBrushKey == null)
					toolWindowContainerTitleBarForegroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 16));
				return toolWindowContainerTitleBarForegroundInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab background hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab background hover brush.
		/// </returns>
		public static ResourceKey ToolWindowTabBackgroundHoverBrushKey {
			get {
				if(toolWindowTabBackgroundHoverBrushKey == null)
					toolWindowTabBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 18));
				return toolWindowTabBackgroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab background normal brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab background normal brush.
		/// </returns>
		public static ResourceKey ToolWindowTabBackgroundNormalBrushKey {
			get {
				if(toolWindowTabBackgroundNormalBrushKey == null)
					toolWindowTabBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return toolWindowTabBackgroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab background selected brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab background selected brush.
		/// </returns>
		public static ResourceKey ToolWindowTabBackgroundSelectedBrushKey {
			get {
				if(toolWindowTabBackgroundSelectedBrushKey == null)
					toolWindowTabBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 4));
				return toolWindowTabBackgroundSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab border hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab border hover brush.
		/// </returns>
		public static ResourceKey ToolWindowTabBorderHoverBrushKey {
			get {
				if(toolWindowTabBorderHoverBrushKey == null)
					toolWindowTabBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 7));
				return toolWindowTabBorderHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab border normal brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab border normal brush.
		/// </returns>
		public static ResourceKey ToolWindowTabBorderNormalBrushKey {
			get {
				if(toolWindowTabBorderNormalBrushKey == null)
					toolWindowTabBorderNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return toolWindowTabBorderNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab border selected brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab border selected brush.
		/// </returns>
		public static ResourceKey ToolWindowTabBorderSelectedBrushKey {
			get {
				if(toolWindowTabBorderSelectedBrushKey == null)
					toolWindowTabBorderSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 0));
				return toolWindowTabBorderSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab foreground hover brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab foreground hover brush.
		/// </returns>
		public static ResourceKey ToolWindowTabForegroundHoverBrushKey {
			get {
				if(toolWindowTabForegroundHoverBrushKey == null)
					toolWindowTabForegroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return toolWindowTabForegroundHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab foreground normal brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab foreground normal brush.
		/// </returns>
		public static ResourceKey ToolWindowTabForegroundNormalBrushKey {
			get {
				if(toolWindowTabForegroundNormalBrushKey == null)
					toolWindowTabForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 16));
				return toolWindowTabForegroundNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab foreground selected brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab foreground selected brush.
		/// </returns>
		public static ResourceKey ToolWindowTabForegroundSelectedBrushKey {
			get {
				if(toolWindowTabForegroundSelectedBrushKey == null)
					toolWindowTabForegroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 8));
				return toolWindowTabForegroundSelectedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab highlight brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab highlight brush.
		/// </returns>
		public static ResourceKey ToolWindowTabHighlightBrushKey {
			get {
				if(toolWindowTabHighlightBrushKey == null)
					toolWindowTabHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 5));
				return toolWindowTabHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for tool window tab strip background brush.
		/// </summary>
		/// <returns>
		/// The resource key for tool window tab strip background brush.
		/// </returns>
		public static ResourceKey ToolWindowTabStripBackgroundBrushKey {
			get {
				if(toolWindowTabStripBackgroundBrushKey == null)
					toolWindowTabStripBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return toolWindowTabStripBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the workspace background brush.
		/// </summary>
		/// <returns>
		/// The resource key for the workspace background brush.
		/// </returns>
		public static ResourceKey WorkspaceBackgroundBrushKey {
			get {
				if(workspaceBackgroundBrushKey == null)
					workspaceBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 16));
				return workspaceBackgroundBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window border active brush.
		/// </summary>
		/// <returns>
		/// The resource key for window border active brush.
		/// </returns>
		public static ResourceKey WindowBorderActiveBrushKey {
			get {
				if(windowBorderActiveBrushKey == null)
					windowBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return windowBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window inner top border active brush.
		/// </summary>
		/// <returns>
		/// The resource key for window inner top border active brush.
		/// </returns>
		public static ResourceKey WindowInnerTopBorderActiveBrushKey {
			get {
				if(windowInnerTopBorderActiveBrushKey == null)
					windowInnerTopBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 19));
				return windowInnerTopBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window inner left border active brush.
		/// </summary>
		/// <returns>
		/// The resource key for window inner left border active brush.
		/// </returns>
		public static ResourceKey WindowInnerLeftBorderActiveBrushKey {
			get {
				if(windowInnerLeftBorderActiveBrushKey == null)
					windowInnerLeftBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 2));
				return windowInnerLeftBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window inner right border active brush.
		/// </summary>
		/// <returns>
		/// The resource key for window inner right border active brush.
		/// </returns>
		public static ResourceKey WindowInnerRightBorderActiveBrushKey {
			get {
				if(windowInnerRightBorderActiveBrushKey == null)
					windowInnerRightBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 12));
				return windowInnerRightBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window inner bottom border active brush.
		/// </summary>
		/// <returns>
		/// The resource key for window inner bottom border active brush.
		/// </returns>
		public static ResourceKey WindowInnerBottomBorderActiveBrushKey {
			get {
				if(windowInnerBottomBorderActiveBrushKey == null)
					windowInnerBottomBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return windowInnerBottomBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window border inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for window border inactive brush.
		/// </returns>
		public static ResourceKey WindowBorderInactiveBrushKey {
			get {
				if(windowBorderInactiveBrushKey == null)
					windowBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return windowBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window inner top border inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for window inner top border inactive brush.
		/// </returns>
		public static ResourceKey WindowInnerTopBorderInactiveBrushKey {
			get {
				if(windowInnerTopBorderInactiveBrushKey == null)
					windowInnerTopBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowInnerTopBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window inner left border inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for window inner left border inactive brush.
		/// </returns>
		public static ResourceKey WindowInnerLeftBorderInactiveBrushKey {
			get {
				if(windowInnerLeftBorderInactiveBrushKey == null)
					windowInnerLeftBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 7));
				return windowInnerLeftBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window inner right border inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for window inner right border inactive brush.
		/// </returns>
		public static ResourceKey WindowInnerRightBorderInactiveBrushKey {
			get {
				if(windowInnerRightBorderInactiveBrushKey == null)
					windowInnerRightBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return windowInnerRightBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window inner bottom border inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for window inner bottom border inactive brush.
		/// </returns>
		public static ResourceKey WindowInnerBottomBorderInactiveBrushKey {
			get {
				if(windowInnerBottomBorderInactiveBrushKey == null)
					windowInnerBottomBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowInnerBottomBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the window title bar background active brush.
		/// </summary>
		/// <returns>
		/// The resource key for the window title bar background active brush.
		/// </returns>
		public static ResourceKey WindowTitleBarBackgroundActiveBrushKey {
			get {
				if(windowTitleBarBackgroundActiveBrushKey == null)
					windowTitleBarBackgroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return windowTitleBarBackgroundActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar inner border active brush.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar inner border active brush.
		/// </returns>
		public static ResourceKey WindowTitleBarInnerBorderActiveBrushKey {
			get {
				if(windowTitleBarInnerBorderActiveBrushKey == null)
					windowTitleBarInnerBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return windowTitleBarInnerBorderActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar document name foreground active brush.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar document name foreground active brush.
		/// </returns>
		public static ResourceKey WindowTitleBarDocumentNameForegroundActiveBrushKey {
			get {
				if(windowTitleBarDocumentNameForegroundActiveBrushKey == null)
					windowTitleBarDocumentNameForegroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 8));
				return windowTitleBarDocumentNameForegroundActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar foreground shadow active brush.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar foreground shadow active brush.
		/// </returns>
		public static ResourceKey WindowTitleBarForegroundShadowActiveBrushKey {
			get {
				if(windowTitleBarForegroundShadowActiveBrushKey == null)
					windowTitleBarForegroundShadowActiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return windowTitleBarForegroundShadowActiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the window title bar background inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for the window title bar background inactive brush.
		/// </returns>
		public static ResourceKey WindowTitleBarBackgroundInactiveBrushKey {
			get {
				if(windowTitleBarBackgroundInactiveBrushKey == null)
					windowTitleBarBackgroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 16));
				return windowTitleBarBackgroundInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the window title bar inner border inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for the window title bar inner border inactive brush.
		/// </returns>
		public static ResourceKey WindowTitleBarInnerBorderInactiveBrushKey {
			get {
				if(windowTitleBarInnerBorderInactiveBrushKey == null)
					windowTitleBarInnerBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 2));
				return windowTitleBarInnerBorderInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar document name foreground inactive brush.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar document name foreground inactive brush.
		/// </returns>
		public static ResourceKey WindowTitleBarDocumentNameForegroundInactiveBrushKey {
			get {
				if(windowTitleBarDocumentNameForegroundInactiveBrushKey == null)
					windowTitleBarDocumentNameForegroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return windowTitleBarDocumentNameForegroundInactiveBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border active disabled brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border active disabled brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderActiveDisabledBrushKey == null)
					windowTitleBarButtonOuterBorderActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return windowTitleBarButtonOuterBorderActiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border active disabled brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border active disabled brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderActiveDisabledBrushKey == null)
					windowTitleBarButtonInnerBorderActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 16));
				return windowTitleBarButtonInnerBorderActiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active disabled brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active disabled brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActiveDisabledBrushKey == null)
					windowTitleBarButtonBackgroundActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return windowTitleBarButtonBackgroundActiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground active disabled brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground active disabled brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledBrushKey {
			get {
				if(windowTitleBarButtonForegroundActiveDisabledBrushKey == null)
					windowTitleBarButtonForegroundActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return windowTitleBarButtonForegroundActiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border active hover brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border active hover brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderActiveHoverBrushKey == null)
					windowTitleBarButtonOuterBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowTitleBarButtonOuterBorderActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border active hover brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border active hover brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderActiveHoverBrushKey == null)
					windowTitleBarButtonInnerBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 18));
				return windowTitleBarButtonInnerBorderActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active hover brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active hover brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActiveHoverBrushKey == null)
					windowTitleBarButtonBackgroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 15));
				return windowTitleBarButtonBackgroundActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active hover highlight brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active hover highlight brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey == null)
					windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground active hover brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground active hover brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveHoverBrushKey {
			get {
				if(windowTitleBarButtonForegroundActiveHoverBrushKey == null)
					windowTitleBarButtonForegroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return windowTitleBarButtonForegroundActiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border active normal brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border active normal brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderActiveNormalBrushKey == null)
					windowTitleBarButtonOuterBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 4));
				return windowTitleBarButtonOuterBorderActiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border active normal brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border active normal brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderActiveNormalBrushKey == null)
					windowTitleBarButtonInnerBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 17));
				return windowTitleBarButtonInnerBorderActiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active normal brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active normal brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActiveNormalBrushKey == null)
					windowTitleBarButtonBackgroundActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowTitleBarButtonBackgroundActiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground active normal brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground active normal brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveNormalBrushKey {
			get {
				if(windowTitleBarButtonForegroundActiveNormalBrushKey == null)
					windowTitleBarButtonForegroundActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 12));
				return windowTitleBarButtonForegroundActiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border active pressed brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border active pressed brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderActivePressedBrushKey == null)
					windowTitleBarButtonOuterBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowTitleBarButtonOuterBorderActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border active pressed brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border active pressed brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderActivePressedBrushKey == null)
					windowTitleBarButtonInnerBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 1));
				return windowTitleBarButtonInnerBorderActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active pressed brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active pressed brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActivePressedBrushKey == null)
					windowTitleBarButtonBackgroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 11));
				return windowTitleBarButtonBackgroundActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active pressed highlight brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active pressed highlight brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActivePressedHighlightBrushKey == null)
					windowTitleBarButtonBackgroundActivePressedHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 1));
				return windowTitleBarButtonBackgroundActivePressedHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground active pressed brush while in an active window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground active pressed brush while in an active window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActivePressedBrushKey {
			get {
				if(windowTitleBarButtonForegroundActivePressedBrushKey == null)
					windowTitleBarButtonForegroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 2));
				return windowTitleBarButtonForegroundActivePressedBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border inactive disabled brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border inactive disabled brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderInactiveDisabledBrushKey == null)
					windowTitleBarButtonOuterBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 18));
				return windowTitleBarButtonOuterBorderInactiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border inactive disabled brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border inactive disabled brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderInactiveDisabledBrushKey == null)
					windowTitleBarButtonInnerBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return windowTitleBarButtonInnerBorderInactiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background inactive disabled brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background inactive disabled brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledBrushKey {
			get {
				if(windowTitleBarButtonBackgroundInactiveDisabledBrushKey == null)
					windowTitleBarButtonBackgroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 19));
				return windowTitleBarButtonBackgroundInactiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground inactive disabled brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground inactive disabled brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledBrushKey {
			get {
				if(windowTitleBarButtonForegroundInactiveDisabledBrushKey == null)
					windowTitleBarButtonForegroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 16));
				return windowTitleBarButtonForegroundInactiveDisabledBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border inactive hover brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border inactive hover brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderInactiveHoverBrushKey == null)
					windowTitleBarButtonOuterBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 1));
				return windowTitleBarButtonOuterBorderInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border inactive hover brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border inactive hover brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderInactiveHoverBrushKey == null)
					windowTitleBarButtonInnerBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 0));
				return windowTitleBarButtonInnerBorderInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background inactive hover brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background inactive hover brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverBrushKey {
			get {
				if(windowTitleBarButtonBackgroundInactiveHoverBrushKey == null)
					windowTitleBarButtonBackgroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return windowTitleBarButtonBackgroundInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background inactive hover highlight brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background inactive hover highlight brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey {
			get {
				if(windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey == null)
					windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 10));
				return windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground inactive hover brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground inactive hover brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverBrushKey {
			get {
				if(windowTitleBarButtonForegroundInactiveHoverBrushKey == null)
					windowTitleBarButtonForegroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowTitleBarButtonForegroundInactiveHoverBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border inactive normal brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border inactive normal brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderInactiveNormalBrushKey == null)
					windowTitleBarButtonOuterBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 2));
				return windowTitleBarButtonOuterBorderInactiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border inactive normal brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border inactive normal brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderInactiveNormalBrushKey == null)
					windowTitleBarButtonInnerBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return windowTitleBarButtonInnerBorderInactiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background inactive normal brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background inactive normal brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalBrushKey {
			get {
				if(windowTitleBarButtonBackgroundInactiveNormalBrushKey == null)
					windowTitleBarButtonBackgroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 18));
				return windowTitleBarButtonBackgroundInactiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground inactive normal brush while in an inactive window.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground inactive normal brush while in an inactive window.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalBrushKey {
			get {
				if(windowTitleBarButtonForegroundInactiveNormalBrushKey == null)
					windowTitleBarButtonForegroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 16));
				return windowTitleBarButtonForegroundInactiveNormalBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border active disabled brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border active disabled brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey == null)
					windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 3));
				return windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border active disabled brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border active disabled brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey == null)
					windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 12));
				return windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active disabled brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active disabled brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey == null)
					windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 2));
				return windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground active disabled brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground active disabled brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledAlternateBrushKey {
			get {
				if(windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey == null)
					windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 1));
				return windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border active hover brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border active hover brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey == null)
					windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border active hover brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border active hover brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey == null)
					windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 19));
				return windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active hover brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active hover brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey == null)
					windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active hover highlight brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active hover highlight brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey == null)
					windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground active hover brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground active hover brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveHoverAlternateBrushKey {
			get {
				if(windowTitleBarButtonForegroundActiveHoverAlternateBrushKey == null)
					windowTitleBarButtonForegroundActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 0));
				return windowTitleBarButtonForegroundActiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border active normal brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border active normal brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey == null)
					windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 7));
				return windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border active normal brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border active normal brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey == null)
					windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 19));
				return windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active normal brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active normal brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey == null)
					windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 8));
				return windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground active normal brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground active normal brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveNormalAlternateBrushKey {
			get {
				if(windowTitleBarButtonForegroundActiveNormalAlternateBrushKey == null)
					windowTitleBarButtonForegroundActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowTitleBarButtonForegroundActiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border active pressed brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border active pressed brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedAlternateBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey == null)
					windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 12));
				return windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border active pressed brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border active pressed brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedAlternateBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey == null)
					windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 18));
				return windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active pressed brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active pressed brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActivePressedAlternateBrushKey == null)
					windowTitleBarButtonBackgroundActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return windowTitleBarButtonBackgroundActivePressedAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background active pressed highlight brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background active pressed highlight brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey == null)
					windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 0));
				return windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground active pressed brush while in an active window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground active pressed brush while in an active window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActivePressedAlternateBrushKey {
			get {
				if(windowTitleBarButtonForegroundActivePressedAlternateBrushKey == null)
					windowTitleBarButtonForegroundActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 4));
				return windowTitleBarButtonForegroundActivePressedAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border inactive disabled brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border inactive disabled brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey == null)
					windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 5));
				return windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border inactive disabled brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border inactive disabled brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey == null)
					windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 7));
				return windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background inactive disabled brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background inactive disabled brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey == null)
					windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground inactive disabled brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground inactive disabled brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey {
			get {
				if(windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey == null)
					windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 18));
				return windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border inactive hover brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border inactive hover brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey == null)
					windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 18));
				return windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border inactive hover brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border inactive hover brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey == null)
					windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background inactive hover brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background inactive hover brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey == null)
					windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 10));
				return windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background inactive hover highlight brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background inactive hover highlight brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey == null)
					windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 15));
				return windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground inactive hover brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground inactive hover brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverAlternateBrushKey {
			get {
				if(windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey == null)
					windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 14));
				return windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button border inactive normal brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button border inactive normal brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey {
			get {
				if(windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey == null)
					windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 10));
				return windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button inner border inactive normal brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button inner border inactive normal brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey {
			get {
				if(windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey == null)
					windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 19));
				return windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button background inactive normal brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button background inactive normal brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey {
			get {
				if(windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey == null)
					windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 9));
				return windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey;
			}
		}

		/// <summary>
		/// Gets the resource key for window title bar button foreground inactive normal brush while in an inactive window for the inner button.
		/// </summary>
		/// <returns>
		/// The resource key for window title bar button foreground inactive normal brush while in an inactive window for the inner button.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalAlternateBrushKey {
			get {
				if(windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey == null)
					windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 12));
				return windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey;
			}
		}

		#endregion // Brush Keys

		#region Style Keys

		private static ComponentResourceKey
			windowTitleBarFontWeightKey = null,
			toolWindowTitleBarButtonAlternateStyleKey = null,
			windowTitleBarButtonStyleKey = null,
			windowTitleBarButtonAlternateStyleKey = null;

		/// <summary>
		/// Gets the resource key for the window title bar's font weight.
		/// </summary>
		/// <returns>
		/// The resource key for the window title bar's font weight.
		/// </returns>
		public static ResourceKey WindowTitleBarFontWeightKey {
			get {
				if(windowTitleBarFontWeightKey == null)
					windowTitleBarFontWeightKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 6));
				return windowTitleBarFontWeightKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the tool window title bar button alternate style.
		/// </summary>
		/// <returns>
		/// The resource key for the tool window title bar button alternate style.
		/// </returns>
		public static ResourceKey ToolWindowTitleBarButtonAlternateStyleKey {
			get {
				if(toolWindowTitleBarButtonAlternateStyleKey == null)
					toolWindowTitleBarButtonAlternateStyleKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 15));
				return toolWindowTitleBarButtonAlternateStyleKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the window title bar button style.
		/// </summary>
		/// <returns>
		/// The resource key for the window title bar button style.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonStyleKey {
			get {
				if(windowTitleBarButtonStyleKey == null)
					windowTitleBarButtonStyleKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 8));
				return windowTitleBarButtonStyleKey;
			}
		}

		/// <summary>
		/// Gets the resource key for the window title bar button alternate style.
		/// </summary>
		/// <returns>
		/// The resource key for the window title bar button alternate style.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonAlternateStyleKey {
			get {
				if(windowTitleBarButtonAlternateStyleKey == null)
					windowTitleBarButtonAlternateStyleKey = new ComponentResourceKey(typeof(DockSite), global::Module.DecryptString("", 13));
				return windowTitleBarButtonAlternateStyleKey;
			}
		}

		#endregion // Style Keys

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingCommonDictionary"/> class.
		/// </summary>
		protected DockingCommonDictionary() : base() {}	
	}
}
