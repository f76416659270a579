using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers {
	/// <summary>
	/// Exposes a <see cref="NavigationBarHeader"/> to UI automation.
	/// </summary>
	public class NavigationBarHeaderAutomationPeer : FrameworkElementAutomationPeer {

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigationBarHeaderAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="NavigationBarHeader"/> that is associated with this peer.</param>
		public NavigationBarHeaderAutomationPeer(NavigationBarHeader owner) : base(owner) {
		}

		/// <summary>
		/// Returns the control type of the owner.
		/// </summary>
		/// <returns>The <see cref="AutomationControlType.Header"/> control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore() {
			return AutomationControlType.Header;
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
