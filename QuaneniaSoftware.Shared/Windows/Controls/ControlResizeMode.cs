namespace QuaneniaSoftware.Windows.Controls {
	/// <summary>
	/// Specifies the directions in which a user may resize a control, such as a popup.
	/// </summary>
	public enum ControlResizeMode {
		/// <summary>The control can't be resized.</summary>
		None,

		/// <summary>The control can be resized horizontally.</summary>
		Horizontal,

		/// <summary>The control can be resized vertically.</summary>
		Vertical,

		/// <summary>The control can be resized in both directions.</summary>
		Both
	}
}
