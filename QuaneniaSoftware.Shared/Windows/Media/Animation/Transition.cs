using System.Windows;

namespace QuaneniaSoftware.Windows.Media.Animation {

	/// <summary>
	/// The base of an animation that a <see cref="TransitionPresenter"/> runs when its content changes.
	/// </summary>
	public abstract class Transition {

		/// <summary>
		/// Starts the animations of the transition.
		/// </summary>
		/// <param name="presenter">The presenter whose content changes.</param>
		/// <param name="fromElement">The element that shows the old content, or <c>null</c> if there was none.</param>
		/// <param name="toElement">The element that shows the new content, or <c>null</c> if there is none.</param>
		/// <param name="mode">Whether the new content comes in or the old content goes out.</param>
		/// <param name="duration">The duration of the transition.</param>
		/// <remarks>
		/// A transition animates only the <see cref="UIElement.Opacity"/> and <see cref="UIElement.RenderTransform"/>
		/// of the two elements; the presenter discards the old element and resets the new one when the duration ends.
		/// </remarks>
		protected internal abstract void Begin(TransitionPresenter presenter, UIElement fromElement, UIElement toElement, TransitionMode mode, Duration duration);
	}
}
