using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace QuaneniaSoftware.Windows.Media.Animation {

	/// <summary>
	/// Represents a transition selector that uses its <see cref="Transitions"/> in turn.
	/// </summary>
	[ContentProperty("Transitions")]
	public class MultiTransitionSelector : TransitionSelector {

		private readonly Collection<Transition> transitions = new Collection<Transition>();
		private int nextIndex;

		/// <summary>
		/// Gets the transitions to choose from.
		/// </summary>
		public Collection<Transition> Transitions {
			get { return this.transitions; }
		}

		/// <summary>
		/// Returns the next of the <see cref="Transitions"/>, starting again with the first after the last.
		/// </summary>
		/// <returns>The transition, or <c>null</c> if the collection is empty.</returns>
		public override Transition SelectTransition(TransitionPresenter presenter, object fromContent, object toContent) {
			if (this.transitions.Count == 0)
				return null;
			if (this.nextIndex >= this.transitions.Count)
				this.nextIndex = 0;
			return this.transitions[this.nextIndex++];
		}
	}
}
