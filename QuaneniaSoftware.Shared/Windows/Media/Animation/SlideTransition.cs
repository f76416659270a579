using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Media.Animation {

	/// <summary>
	/// Represents a transition that slides the new content in across the old content (mode In), or slides
	/// the old content out the opposite way to reveal the new content (mode Out).
	/// </summary>
	public class SlideTransition : Transition {

		/// <summary>
		/// Gets or sets the direction in which the content moves in mode In; mode Out moves it the opposite way.
		/// </summary>
		public TransitionDirection Direction { get; set; }

		/// <summary>
		/// Gets or sets whether the content that does not slide over the other moves along with it, as if pushed.
		/// </summary>
		public bool IsFromContentPushed { get; set; }

		/// <summary>
		/// Starts the slide animations.
		/// </summary>
		protected internal override void Begin(TransitionPresenter presenter, UIElement fromElement, UIElement toElement, TransitionMode mode, Duration duration) {
			double width = presenter.RenderSize.Width;
			double offset = (this.Direction == TransitionDirection.Left) ? -width : width;
			if (mode == TransitionMode.In) {
				Slide(toElement, -offset, 0d, duration);
				if (this.IsFromContentPushed)
					Slide(fromElement, 0d, offset, duration);
			}
			else {
				Slide(fromElement, 0d, -offset, duration);
				if (this.IsFromContentPushed)
					Slide(toElement, offset, 0d, duration);
			}
		}

		private static void Slide(UIElement element, double from, double to, Duration duration) {
			if (element == null)
				return;
			TranslateTransform transform = new TranslateTransform(from, 0d);
			element.RenderTransform = transform;
			transform.BeginAnimation(TranslateTransform.XProperty, new DoubleAnimation(from, to, duration));
		}
	}
}
