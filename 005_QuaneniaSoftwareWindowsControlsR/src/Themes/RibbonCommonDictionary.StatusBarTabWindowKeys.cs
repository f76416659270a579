namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {

	public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
		private static System.Windows.ComponentResourceKey _scrollBarButtonInnerBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey _scrollBarButtonHorizontalBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey _scrollBarButtonVerticalBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey _scrollBarButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey _scrollBarButtonInnerBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey _scrollBarButtonHorizontalBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey _scrollBarButtonVerticalBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey _separatorDarkBrushKey;
		private static System.Windows.ComponentResourceKey _separatorLightBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarSliderBorderBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarSliderTrackDarkBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarSliderTrackLightBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarSliderButtonBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarSliderButtonGlyphBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarSliderButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarSliderButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarBorderBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarItemBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarItemBackgroundAlternateBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarResizeGripDarkBrushKey;
		private static System.Windows.ComponentResourceKey _statusBarResizeGripLightBrushKey;
		private static System.Windows.ComponentResourceKey _tabOuterBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey _tabInnerBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey _tabBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey _tabBackgroundSelectedBottomBrushKey;
		private static System.Windows.ComponentResourceKey _tabForegroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey _tabOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey _tabBorderHighlightHoverBrushKey;
		private static System.Windows.ComponentResourceKey _tabBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey _tabBackgroundHighlightHoverBrushKey;
		private static System.Windows.ComponentResourceKey _tabBackgroundHighlightAlternateHoverBrushKey;
		private static System.Windows.ComponentResourceKey _tabForegroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey _tabOuterBorderHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey _tabInnerBorderHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey _tabBorderHighlightHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey _tabOuterBorderFocusedBrushKey;
		private static System.Windows.ComponentResourceKey _tabInnerBorderFocusedBrushKey;
		private static System.Windows.ComponentResourceKey _tabBackgroundFocusedBrushKey;
		private static System.Windows.ComponentResourceKey _tabBackgroundFocusedBottomBrushKey;
		private static System.Windows.ComponentResourceKey _tabSeparatorBrushKey;
		private static System.Windows.ComponentResourceKey _tabContentOuterBorderBrushKey;
		private static System.Windows.ComponentResourceKey _tabContentInnerBorderBrushKey;
		private static System.Windows.ComponentResourceKey _tabContentBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey _windowBorderActiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowInnerTopBorderActiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowInnerLeftBorderActiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowInnerRightBorderActiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowInnerBottomBorderActiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowBorderInactiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowInnerTopBorderInactiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowInnerLeftBorderInactiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowInnerRightBorderInactiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowInnerBottomBorderInactiveBrushKey;
		private static System.Windows.ComponentResourceKey _windowTitleBarBackgroundActiveBrushKey;

		/// <summary>
		/// Gets the resource key for the scroll bar button inner border hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the scroll bar button inner border hover brush element.
		/// </value>
		public static System.Windows.ResourceKey ScrollBarButtonInnerBorderHoverBrushKey {
	        get { return _scrollBarButtonInnerBorderHoverBrushKey ?? (_scrollBarButtonInnerBorderHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ScrollBarButtonInnerBorderHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the scroll bar button horizontal background hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the scroll bar button horizontal background hover brush element.
		/// </value>
		public static System.Windows.ResourceKey ScrollBarButtonHorizontalBackgroundHoverBrushKey {
	        get { return _scrollBarButtonHorizontalBackgroundHoverBrushKey ?? (_scrollBarButtonHorizontalBackgroundHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ScrollBarButtonHorizontalBackgroundHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the scroll bar button vertical background hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the scroll bar button vertical background hover brush element.
		/// </value>
		public static System.Windows.ResourceKey ScrollBarButtonVerticalBackgroundHoverBrushKey {
	        get { return _scrollBarButtonVerticalBackgroundHoverBrushKey ?? (_scrollBarButtonVerticalBackgroundHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ScrollBarButtonVerticalBackgroundHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the scroll bar button outer border pressed brush element.
		/// </summary>
		/// <value>
		/// A resource key for the scroll bar button outer border pressed brush element.
		/// </value>
		public static System.Windows.ResourceKey ScrollBarButtonOuterBorderPressedBrushKey {
	        get { return _scrollBarButtonOuterBorderPressedBrushKey ?? (_scrollBarButtonOuterBorderPressedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ScrollBarButtonOuterBorderPressedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the scroll bar button inner border pressed brush element.
		/// </summary>
		/// <value>
		/// A resource key for the scroll bar button inner border pressed brush element.
		/// </value>
		public static System.Windows.ResourceKey ScrollBarButtonInnerBorderPressedBrushKey {
	        get { return _scrollBarButtonInnerBorderPressedBrushKey ?? (_scrollBarButtonInnerBorderPressedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ScrollBarButtonInnerBorderPressedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the scroll bar button horizontal background pressed brush element.
		/// </summary>
		/// <value>
		/// A resource key for the scroll bar button horizontal background pressed brush element.
		/// </value>
		public static System.Windows.ResourceKey ScrollBarButtonHorizontalBackgroundPressedBrushKey {
	        get { return _scrollBarButtonHorizontalBackgroundPressedBrushKey ?? (_scrollBarButtonHorizontalBackgroundPressedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ScrollBarButtonHorizontalBackgroundPressedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the scroll bar button vertical background pressed brush element.
		/// </summary>
		/// <value>
		/// A resource key for the scroll bar button vertical background pressed brush element.
		/// </value>
		public static System.Windows.ResourceKey ScrollBarButtonVerticalBackgroundPressedBrushKey {
	        get { return _scrollBarButtonVerticalBackgroundPressedBrushKey ?? (_scrollBarButtonVerticalBackgroundPressedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ScrollBarButtonVerticalBackgroundPressedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the separator dark brush element.
		/// </summary>
		/// <value>
		/// A resource key for the separator dark brush element.
		/// </value>
		public static System.Windows.ResourceKey SeparatorDarkBrushKey {
	        get { return _separatorDarkBrushKey ?? (_separatorDarkBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "SeparatorDarkBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the separator light brush element.
		/// </summary>
		/// <value>
		/// A resource key for the separator light brush element.
		/// </value>
		public static System.Windows.ResourceKey SeparatorLightBrushKey {
	        get { return _separatorLightBrushKey ?? (_separatorLightBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "SeparatorLightBrushKey")); }
	    }

		/// <summary>
		/// Gets the resource key for the status bar slider border brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar slider border brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarSliderBorderBrushKey {
	        get { return _statusBarSliderBorderBrushKey ?? (_statusBarSliderBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarSliderBorderBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar slider track dark brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar slider track dark brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarSliderTrackDarkBrushKey {
	        get { return _statusBarSliderTrackDarkBrushKey ?? (_statusBarSliderTrackDarkBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarSliderTrackDarkBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar slider track light brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar slider track light brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarSliderTrackLightBrushKey {
	        get { return _statusBarSliderTrackLightBrushKey ?? (_statusBarSliderTrackLightBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarSliderTrackLightBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar slider button background normal brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar slider button background normal brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarSliderButtonBackgroundNormalBrushKey {
	        get { return _statusBarSliderButtonBackgroundNormalBrushKey ?? (_statusBarSliderButtonBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarSliderButtonBackgroundNormalBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar slider button glyph brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar slider button glyph brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarSliderButtonGlyphBrushKey {
	        get { return _statusBarSliderButtonGlyphBrushKey ?? (_statusBarSliderButtonGlyphBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarSliderButtonGlyphBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar slider button outer background normal brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar slider button outer background normal brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarSliderButtonOuterBackgroundNormalBrushKey {
	        get { return _statusBarSliderButtonOuterBackgroundNormalBrushKey ?? (_statusBarSliderButtonOuterBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarSliderButtonOuterBackgroundNormalBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar slider button inner background normal brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar slider button inner background normal brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarSliderButtonInnerBackgroundNormalBrushKey {
	        get { return _statusBarSliderButtonInnerBackgroundNormalBrushKey ?? (_statusBarSliderButtonInnerBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarSliderButtonInnerBackgroundNormalBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar border brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar border brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarBorderBrushKey {
	        get { return _statusBarBorderBrushKey ?? (_statusBarBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarBorderBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar item background brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar item background brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarItemBackgroundBrushKey {
	        get { return _statusBarItemBackgroundBrushKey ?? (_statusBarItemBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarItemBackgroundBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar item background alternate brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar item background alternate brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarItemBackgroundAlternateBrushKey {
	        get { return _statusBarItemBackgroundAlternateBrushKey ?? (_statusBarItemBackgroundAlternateBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarItemBackgroundAlternateBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar resize grip dark brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar resize grip dark brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarResizeGripDarkBrushKey {
	        get { return _statusBarResizeGripDarkBrushKey ?? (_statusBarResizeGripDarkBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarResizeGripDarkBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the status bar resize grip light brush element.
		/// </summary>
		/// <value>
		/// A resource key for the status bar resize grip light brush element.
		/// </value>
		public static System.Windows.ResourceKey StatusBarResizeGripLightBrushKey {
	        get { return _statusBarResizeGripLightBrushKey ?? (_statusBarResizeGripLightBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarResizeGripLightBrushKey")); }
	    }

		/// <summary>
		/// Gets the resource key for the tab outer border selected brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab outer border selected brush element.
		/// </value>
		public static System.Windows.ResourceKey TabOuterBorderSelectedBrushKey {
	        get { return _tabOuterBorderSelectedBrushKey ?? (_tabOuterBorderSelectedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabOuterBorderSelectedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab inner border selected brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab inner border selected brush element.
		/// </value>
		public static System.Windows.ResourceKey TabInnerBorderSelectedBrushKey {
	        get { return _tabInnerBorderSelectedBrushKey ?? (_tabInnerBorderSelectedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabInnerBorderSelectedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab background selected brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab background selected brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBackgroundSelectedBrushKey {
	        get { return _tabBackgroundSelectedBrushKey ?? (_tabBackgroundSelectedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBackgroundSelectedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab background selected bottom brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab background selected bottom brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBackgroundSelectedBottomBrushKey {
	        get { return _tabBackgroundSelectedBottomBrushKey ?? (_tabBackgroundSelectedBottomBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBackgroundSelectedBottomBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab foreground selected brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab foreground selected brush element.
		/// </value>
		public static System.Windows.ResourceKey TabForegroundSelectedBrushKey {
	        get { return _tabForegroundSelectedBrushKey ?? (_tabForegroundSelectedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabForegroundSelectedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab outer border hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab outer border hover brush element.
		/// </value>
		public static System.Windows.ResourceKey TabOuterBorderHoverBrushKey {
	        get { return _tabOuterBorderHoverBrushKey ?? (_tabOuterBorderHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabOuterBorderHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab border highlight hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab border highlight hover brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBorderHighlightHoverBrushKey {
	        get { return _tabBorderHighlightHoverBrushKey ?? (_tabBorderHighlightHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBorderHighlightHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab background hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab background hover brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBackgroundHoverBrushKey {
	        get { return _tabBackgroundHoverBrushKey ?? (_tabBackgroundHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBackgroundHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab background highlight hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab background highlight hover brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBackgroundHighlightHoverBrushKey {
	        get { return _tabBackgroundHighlightHoverBrushKey ?? (_tabBackgroundHighlightHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBackgroundHighlightHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab background highlight alternate hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab background highlight alternate hover brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBackgroundHighlightAlternateHoverBrushKey {
	        get { return _tabBackgroundHighlightAlternateHoverBrushKey ?? (_tabBackgroundHighlightAlternateHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBackgroundHighlightAlternateHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab foreground hover brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab foreground hover brush element.
		/// </value>
		public static System.Windows.ResourceKey TabForegroundHoverBrushKey {
	        get { return _tabForegroundHoverBrushKey ?? (_tabForegroundHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabForegroundHoverBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab outer border hover selected brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab outer border hover selected brush element.
		/// </value>
		public static System.Windows.ResourceKey TabOuterBorderHoverSelectedBrushKey {
	        get { return _tabOuterBorderHoverSelectedBrushKey ?? (_tabOuterBorderHoverSelectedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabOuterBorderHoverSelectedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab inner border hover selected brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab inner border hover selected brush element.
		/// </value>
		public static System.Windows.ResourceKey TabInnerBorderHoverSelectedBrushKey {
	        get { return _tabInnerBorderHoverSelectedBrushKey ?? (_tabInnerBorderHoverSelectedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabInnerBorderHoverSelectedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab border highlight hover selected brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab border highlight hover selected brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBorderHighlightHoverSelectedBrushKey {
	        get { return _tabBorderHighlightHoverSelectedBrushKey ?? (_tabBorderHighlightHoverSelectedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBorderHighlightHoverSelectedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab outer border focused brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab outer border focused brush element.
		/// </value>
		public static System.Windows.ResourceKey TabOuterBorderFocusedBrushKey {
	        get { return _tabOuterBorderFocusedBrushKey ?? (_tabOuterBorderFocusedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabOuterBorderFocusedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab inner border focused brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab inner border focused brush element.
		/// </value>
		public static System.Windows.ResourceKey TabInnerBorderFocusedBrushKey {
	        get { return _tabInnerBorderFocusedBrushKey ?? (_tabInnerBorderFocusedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabInnerBorderFocusedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab background focused brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab background focused brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBackgroundFocusedBrushKey {
	        get { return _tabBackgroundFocusedBrushKey ?? (_tabBackgroundFocusedBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBackgroundFocusedBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab background focused bottom brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab background focused bottom brush element.
		/// </value>
		public static System.Windows.ResourceKey TabBackgroundFocusedBottomBrushKey {
	        get { return _tabBackgroundFocusedBottomBrushKey ?? (_tabBackgroundFocusedBottomBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabBackgroundFocusedBottomBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab separator brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab separator brush element.
		/// </value>
		public static System.Windows.ResourceKey TabSeparatorBrushKey {
	        get { return _tabSeparatorBrushKey ?? (_tabSeparatorBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabSeparatorBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab content outer border brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab content outer border brush element.
		/// </value>
		public static System.Windows.ResourceKey TabContentOuterBorderBrushKey {
	        get { return _tabContentOuterBorderBrushKey ?? (_tabContentOuterBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabContentOuterBorderBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab content inner border brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab content inner border brush element.
		/// </value>
		public static System.Windows.ResourceKey TabContentInnerBorderBrushKey {
	        get { return _tabContentInnerBorderBrushKey ?? (_tabContentInnerBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabContentInnerBorderBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the tab content background brush element.
		/// </summary>
		/// <value>
		/// A resource key for the tab content background brush element.
		/// </value>
		public static System.Windows.ResourceKey TabContentBackgroundBrushKey {
	        get { return _tabContentBackgroundBrushKey ?? (_tabContentBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "TabContentBackgroundBrushKey")); }
	    }

		/// <summary>
		/// Gets the resource key for the window border active brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window border active brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowBorderActiveBrushKey {
	        get { return _windowBorderActiveBrushKey ?? (_windowBorderActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowBorderActiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window inner top border active brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window inner top border active brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowInnerTopBorderActiveBrushKey {
	        get { return _windowInnerTopBorderActiveBrushKey ?? (_windowInnerTopBorderActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowInnerTopBorderActiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window inner left border active brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window inner left border active brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowInnerLeftBorderActiveBrushKey {
	        get { return _windowInnerLeftBorderActiveBrushKey ?? (_windowInnerLeftBorderActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowInnerLeftBorderActiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window inner right border active brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window inner right border active brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowInnerRightBorderActiveBrushKey {
	        get { return _windowInnerRightBorderActiveBrushKey ?? (_windowInnerRightBorderActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowInnerRightBorderActiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window inner bottom border active brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window inner bottom border active brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowInnerBottomBorderActiveBrushKey {
	        get { return _windowInnerBottomBorderActiveBrushKey ?? (_windowInnerBottomBorderActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowInnerBottomBorderActiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window border inactive brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window border inactive brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowBorderInactiveBrushKey {
	        get { return _windowBorderInactiveBrushKey ?? (_windowBorderInactiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowBorderInactiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window inner top border inactive brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window inner top border inactive brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowInnerTopBorderInactiveBrushKey {
	        get { return _windowInnerTopBorderInactiveBrushKey ?? (_windowInnerTopBorderInactiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowInnerTopBorderInactiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window inner left border inactive brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window inner left border inactive brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowInnerLeftBorderInactiveBrushKey {
	        get { return _windowInnerLeftBorderInactiveBrushKey ?? (_windowInnerLeftBorderInactiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowInnerLeftBorderInactiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window inner right border inactive brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window inner right border inactive brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowInnerRightBorderInactiveBrushKey {
	        get { return _windowInnerRightBorderInactiveBrushKey ?? (_windowInnerRightBorderInactiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowInnerRightBorderInactiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window inner bottom border inactive brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window inner bottom border inactive brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowInnerBottomBorderInactiveBrushKey {
	        get { return _windowInnerBottomBorderInactiveBrushKey ?? (_windowInnerBottomBorderInactiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowInnerBottomBorderInactiveBrushKey")); }
	    }
		/// <summary>
		/// Gets the resource key for the window title bar background active brush element.
		/// </summary>
		/// <value>
		/// A resource key for the window title bar background active brush element.
		/// </value>
		public static System.Windows.ResourceKey WindowTitleBarBackgroundActiveBrushKey {
	        get { return _windowTitleBarBackgroundActiveBrushKey ?? (_windowTitleBarBackgroundActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowTitleBarBackgroundActiveBrushKey")); }
	    }
	}
}
