namespace QuaneniaSoftware.Windows.Media.Animation {

	/// <summary>
	/// Specifies the direction in which content moves during a directional <see cref="Transition"/>.
	/// </summary>
	public enum TransitionDirection {
		/// <summary>Content moves to the left.</summary>
		Left,
		/// <summary>Content moves to the right.</summary>
		Right
	}
}
