namespace QuaneniaSoftware.Windows.Controls.Navigation{
	/// <summary>
	/// Identifies a Breadcrumb ConvertItem operation's target.
	/// </summary>
	public enum BreadcrumbConvertItemTargetType {
		/// <summary>
		/// The path.
		/// </summary>
		Path,
		
		/// <summary>
		/// The trail.
		/// </summary>
		Trail
	}
}
