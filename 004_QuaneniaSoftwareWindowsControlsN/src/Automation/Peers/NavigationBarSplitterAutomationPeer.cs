using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers {
	/// <summary>
	/// Exposes a <see cref="NavigationBarSplitter"/> to UI automation.
	/// </summary>
	public class NavigationBarSplitterAutomationPeer : ThumbAutomationPeer {

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigationBarSplitterAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="NavigationBarSplitter"/> that is associated with this peer.</param>
		public NavigationBarSplitterAutomationPeer(NavigationBarSplitter owner) : base(owner) {
		}

		/// <summary>
		/// Returns the name of the owner's class.
		/// </summary>
		/// <returns>The name of the owner's type.</returns>
		protected override string GetClassNameCore() {
			return this.Owner.GetType().Name;
		}
	}
}
