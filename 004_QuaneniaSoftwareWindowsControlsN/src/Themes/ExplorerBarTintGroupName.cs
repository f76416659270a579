namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes{
	/// <summary>
	/// Contains the names of Tint groups.
	/// </summary>
	public enum ExplorerBarTintGroupName {
		/// <summary>
		/// Tint group for the images in the expander bar.
		/// </summary>
		Expander,
		
		/// <summary>
		/// Tint group for the images in the expander bar header.
		/// </summary>
		ExpanderHeader,
		
		/// <summary>
		/// Tint group for the images in the expander bar header by state.
		/// </summary>
		ExpanderHeaderState
	}
}
