namespace QuaneniaSoftware.Products.Navigation{
	/// <summary>
	/// Visual Studio formatted string resource constant definitions.
	/// </summary>
	public enum SRName {
		/// <summary>
		/// Resource with the following value:  "Show Buttons"
		/// Generation path: UI/NavigationBar/UINavigationBarCustomizeButtonToolTip
		/// </summary>
		UINavigationBarCustomizeButtonToolTip,

		/// <summary>
		/// Resource with the following value:  "Add/Remove Buttons"
		/// Generation path: UI/NavigationBar/UINavigationBarCustomizeMenuItemAddRemoveButtonsText
		/// </summary>
		UINavigationBarCustomizeMenuItemAddRemoveButtonsText,

		/// <summary>
		/// Resource with the following value:  "O&ptions..."
		/// Generation path: UI/NavigationBar/UINavigationBarCustomizeMenuItemOptionsText
		/// </summary>
		UINavigationBarCustomizeMenuItemOptionsText,

		/// <summary>
		/// Resource with the following value:  "Show Fewer Buttons"
		/// Generation path: UI/NavigationBar/UINavigationBarCustomizeMenuItemShowFewerButtonsText
		/// </summary>
		UINavigationBarCustomizeMenuItemShowFewerButtonsText,

		/// <summary>
		/// Resource with the following value:  "Show More Buttons"
		/// Generation path: UI/NavigationBar/UINavigationBarCustomizeMenuItemShowMoreButtonsText
		/// </summary>
		UINavigationBarCustomizeMenuItemShowMoreButtonsText,

		/// <summary>
		/// Resource with the following value:  "Cancel"
		/// Generation path: UI/NavigationBar/UINavigationBarOptionsWindowCancelButtonText
		/// </summary>
		UINavigationBarOptionsWindowCancelButtonText,

		/// <summary>
		/// Resource with the following value:  "&Configure the buttons you want to display:"
		/// Generation path: UI/NavigationBar/UINavigationBarOptionsWindowDisplayButtonsLabelText
		/// </summary>
		UINavigationBarOptionsWindowDisplayButtonsLabelText,

		/// <summary>
		/// Resource with the following value:  "Move &down"
		/// Generation path: UI/NavigationBar/UINavigationBarOptionsWindowMoveDownButtonText
		/// </summary>
		UINavigationBarOptionsWindowMoveDownButtonText,

		/// <summary>
		/// Resource with the following value:  "Move &up"
		/// Generation path: UI/NavigationBar/UINavigationBarOptionsWindowMoveUpButtonText
		/// </summary>
		UINavigationBarOptionsWindowMoveUpButtonText,

		/// <summary>
		/// Resource with the following value:  "OK"
		/// Generation path: UI/NavigationBar/UINavigationBarOptionsWindowOkButtonText
		/// </summary>
		UINavigationBarOptionsWindowOkButtonText,

		/// <summary>
		/// Resource with the following value:  "&Reset"
		/// Generation path: UI/NavigationBar/UINavigationBarOptionsWindowResetButtonText
		/// </summary>
		UINavigationBarOptionsWindowResetButtonText,

		/// <summary>
		/// Resource with the following value:  "Options for '{0}'"
		/// Generation path: UI/NavigationBar/UINavigationBarOptionsWindowTitle
		/// </summary>
		UINavigationBarOptionsWindowTitle,

		/// <summary>
		/// Resource with the following value:  "Expand the Navigation Pane"
		/// Generation path: UI/NavigationBar/UINavigationBarToggleMinimizationButtonExpandToolTip
		/// </summary>
		UINavigationBarToggleMinimizationButtonExpandToolTip,

		/// <summary>
		/// Resource with the following value:  "Minimize the Navigation Pane"
		/// Generation path: UI/NavigationBar/UINavigationBarToggleMinimizationButtonMinimizeToolTip
		/// </summary>
		UINavigationBarToggleMinimizationButtonMinimizeToolTip,

		/// <summary>
		/// Resource with the following value:  "Expand the Navigation Pane"
		/// Generation path: UI/NavigationBar/UINavigationBarToggleMinimizedPopupButtonExpandToolTip
		/// </summary>
		UINavigationBarToggleMinimizedPopupButtonExpandToolTip,
	}
}
