namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes
{
	/// <summary>Identifies a group of themed elements that share a tint.</summary>
	public enum RibbonTintGroupName
	{
		/// <summary>The application button.</summary>
		ApplicationButton,
		/// <summary>The application button states.</summary>
		ApplicationButtonState,
		/// <summary>The application menu.</summary>
		ApplicationMenu,
		/// <summary>The application menu footer buttons.</summary>
		ApplicationMenuFooterButton,
		/// <summary>The application menu footer button states.</summary>
		ApplicationMenuFooterButtonState,
		/// <summary>The button groups.</summary>
		ButtonGroup,
		/// <summary>The check boxes.</summary>
		CheckBox,
		/// <summary>The context menus.</summary>
		ContextMenu,
		/// <summary>The context menu overflow buttons.</summary>
		ContextMenuOverflowButton,
		/// <summary>The contextual tab groups.</summary>
		ContextualTabGroup,
		/// <summary>The edit controls.</summary>
		EditControl,
		/// <summary>The groups.</summary>
		Group,
		/// <summary>The key tips.</summary>
		KeyTip,
		/// <summary>The menu items.</summary>
		MenuItem,
		/// <summary>The month calendars.</summary>
		MonthCalendar,
		/// <summary>The popup galleries.</summary>
		PopupGallery,
		/// <summary>The Quick Access Toolbar.</summary>
		QuickAccessToolBar,
		/// <summary>The Ribbon control.</summary>
		RibbonControl,
		/// <summary>The Ribbon control states.</summary>
		RibbonControlState,
		/// <summary>The Ribbon galleries.</summary>
		RibbonGallery,
		/// <summary>The screen tips.</summary>
		ScreenTip,
		/// <summary>The scroll bars.</summary>
		ScrollBar,
		/// <summary>The alternate scroll bars.</summary>
		ScrollBarAlternate,
		/// <summary>The scroll bar states.</summary>
		ScrollBarState,
		/// <summary>The separators.</summary>
		Separator,
		/// <summary>The status bar.</summary>
		StatusBar,
		/// <summary>The status bar button groups.</summary>
		StatusBarButtonGroup,
		/// <summary>The status bar sliders.</summary>
		StatusBarSlider,
		/// <summary>The tabs.</summary>
		Tab,
		/// <summary>The window.</summary>
		Window,
		/// <summary>The window title bar buttons.</summary>
		WindowTitleBarButton,
		/// <summary>The alternate window title bar buttons.</summary>
		WindowTitleBarButtonAlternate
	}
}
