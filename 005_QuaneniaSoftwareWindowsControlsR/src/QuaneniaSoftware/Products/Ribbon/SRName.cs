namespace QuaneniaSoftware.Products.Ribbon
{
	/// <summary>Identifies a string resource.</summary>
	public enum SRName
	{
		/// <summary>The screen tip header text of the application button.</summary>
		UIApplicationButtonScreenTipHeaderText,
		/// <summary>The tool tip of the darker shade of a color picker gallery item.</summary>
		UIColorPickerGalleryItemShadeDarkerToolTip,
		/// <summary>The tool tip of the lighter shade of a color picker gallery item.</summary>
		UIColorPickerGalleryItemShadeLighterToolTip,
		/// <summary>The text of the customize menu item that minimizes the Ribbon.</summary>
		UICustomizeMenuItemMinimizeRibbonText,
		/// <summary>The text of the customize menu item that customizes the Quick Access Toolbar.</summary>
		UICustomizeMenuItemCustomizeQatText,
		/// <summary>The text of the customize menu item that adds an item to the Quick Access Toolbar.</summary>
		UICustomizeMenuItemAddToQatText,
		/// <summary>The header text of the Quick Access Toolbar customize menu.</summary>
		UICustomizeQatMenuHeaderText,
		/// <summary>The text of the customize menu item for more commands.</summary>
		UICustomizeMenuItemMoreCommandsText,
		/// <summary>The text of the customize menu item that removes an item from the Quick Access Toolbar.</summary>
		UICustomizeMenuItemRemoveFromQatText,
		/// <summary>The text of the customize menu item that shows the toolbar above the Ribbon.</summary>
		UICustomizeMenuItemShowAboveRibbonText,
		/// <summary>The text of the customize menu item that shows the toolbar below the Ribbon.</summary>
		UICustomizeMenuItemShowBelowRibbonText,
		/// <summary>The text of the customize menu item that shows the Quick Access Toolbar above the Ribbon.</summary>
		UICustomizeMenuItemShowQatAboveRibbonText,
		/// <summary>The text of the customize menu item that shows the Quick Access Toolbar below the Ribbon.</summary>
		UICustomizeMenuItemShowQatBelowRibbonText,
		/// <summary>The text of the application menu entry in Quick Access Toolbar customization.</summary>
		UICustomizeQatApplicationMenuText,
		/// <summary>The text of the separator entry in Quick Access Toolbar customization.</summary>
		UICustomizeQatSeparatorText,
		/// <summary>The text of the tab entry in Quick Access Toolbar customization.</summary>
		UICustomizeQatTabText,
		/// <summary>The text of the "all" filter of a popup gallery.</summary>
		UIPopupGalleryFilterAllText,
		/// <summary>The header text of the recent document list.</summary>
		UIRecentDocumentListHeaderText,
		/// <summary>The tool tip of the recent document pin button when pinning.</summary>
		UIRecentDocumentPinButtonPinToolTip,
		/// <summary>The tool tip of the recent document pin button when unpinning.</summary>
		UIRecentDocumentPinButtonUnpinToolTip,
		/// <summary>The tool tip of the close title bar button.</summary>
		UIRibbonWindowTitleBarButtonCloseToolTip,
		/// <summary>The tool tip of the maximize title bar button.</summary>
		UIRibbonWindowTitleBarButtonMaximizeToolTip,
		/// <summary>The tool tip of the minimize title bar button.</summary>
		UIRibbonWindowTitleBarButtonMinimizeToolTip,
		/// <summary>The tool tip of the restore title bar button.</summary>
		UIRibbonWindowTitleBarButtonRestoreToolTip,
		/// <summary>The screen tip text that prompts for F1 help.</summary>
		UIScreenTipPressF1ForMoreHelpText,
		/// <summary>The message of the exception thrown when a customize category source is neither of the two given types.</summary>
		ArgumentException_UICustomizeCategorySourceMustBeUIElement_2,
		/// <summary>The text naming the parameter of an argument exception.</summary>
		GeneralArgumentException_ParameterName
	}
}
