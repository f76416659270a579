using System.Windows.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers {
	/// <summary>
	/// Exposes an <see cref="ExpanderBar"/> to UI automation: a list whose children are the peers of its expanders.
	/// </summary>
	public class ExpanderBarAutomationPeer : FrameworkElementAutomationPeer {

		/// <summary>
		/// Initializes a new instance of the <see cref="ExpanderBarAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="ExpanderBar"/> that is associated with this peer.</param>
		public ExpanderBarAutomationPeer(ExpanderBar owner) : base(owner) {
		}

		/// <summary>
		/// Returns the control type of the owner.
		/// </summary>
		/// <returns>The <see cref="AutomationControlType.List"/> control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore() {
			return AutomationControlType.List;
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
