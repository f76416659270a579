using System.Windows;
using System.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Media.Animation {

	/// <summary>
	/// Represents a transition that fades the old content out while the new content fades in.
	/// </summary>
	public class FadeTransition : Transition {

		/// <summary>
		/// Starts the fade animations.
		/// </summary>
		protected internal override void Begin(TransitionPresenter presenter, UIElement fromElement, UIElement toElement, TransitionMode mode, Duration duration) {
			if (fromElement != null)
				fromElement.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(1d, 0d, duration));
			if (toElement != null)
				toElement.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0d, 1d, duration));
		}
	}
}
