namespace QuaneniaSoftware.Windows.Controls.Navigation{
	/// <summary>
	/// Specifies the size of a <see cref="Primitives.VisualState"/>.
	/// </summary>
	public enum NavigationPaneVariantSize {
		/// <summary>
		/// The <see cref="Primitives.VisualState"/> is collapsed.
		/// </summary>
		Collapsed,
		
		/// <summary>
		/// The <see cref="Primitives.VisualState"/> is small.
		/// </summary>
		Small,
		
		/// <summary>
		/// The <see cref="Primitives.VisualState"/> is medium.
		/// </summary>
		Medium,
		
		/// <summary>
		/// The <see cref="Primitives.VisualState"/> is large.
		/// </summary>
		Large
	}
}
