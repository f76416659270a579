namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes{
	/// <summary>
	/// Contains the names of Tint groups.
	/// </summary>
	public enum NavigationBarTintGroupName {
		/// <summary>
		/// Tint group for the images in the navigation pane expander header.
		/// </summary>
		ExpanderHeader,
		
		/// <summary>
		/// Tint group for the images in the navigation pane header.
		/// </summary>
		Header,
		
		/// <summary>
		/// Tint group for the images in the navigation pane header button by state.
		/// </summary>
		HeaderButtonState,
		
		/// <summary>
		/// Tint group for the images in the navigation pane.
		/// </summary>
		Pane,
		
		/// <summary>
		/// Tint group for the images in the navigation pane by state.
		/// </summary>
		PaneState,
		
		/// <summary>
		/// Tint group for the images in the navigation bar splitter.
		/// </summary>
		Splitter
	}
}
