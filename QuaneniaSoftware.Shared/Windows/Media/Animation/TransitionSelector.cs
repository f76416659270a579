namespace QuaneniaSoftware.Windows.Media.Animation {

	/// <summary>
	/// The base of a class that chooses the <see cref="Transition"/> a <see cref="TransitionPresenter"/> runs.
	/// </summary>
	public abstract class TransitionSelector {

		/// <summary>
		/// Returns the transition to run for a change of content.
		/// </summary>
		/// <param name="presenter">The presenter whose content changes.</param>
		/// <param name="fromContent">The old content.</param>
		/// <param name="toContent">The new content.</param>
		/// <returns>The transition, or <c>null</c> to change the content without animation.</returns>
		public abstract Transition SelectTransition(TransitionPresenter presenter, object fromContent, object toContent);
	}
}
