namespace QuaneniaSoftware.Windows.Media.Animation {

	/// <summary>
	/// Specifies which content a <see cref="Transition"/> moves: the incoming or the outgoing.
	/// </summary>
	public enum TransitionMode {
		/// <summary>The new content comes in over the old content.</summary>
		In,
		/// <summary>The old content goes out and reveals the new content; a directional transition runs in reverse.</summary>
		Out
	}
}
