using System.Windows.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers
{
	/// <summary>Exposes a <see cref="WizardButtonContainer" /> to UI Automation: a group that holds the wizard's buttons.</summary>
	public class WizardButtonContainerAutomationPeer : FrameworkElementAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardButtonContainerAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="WizardButtonContainer" />.</param>
		public WizardButtonContainerAutomationPeer(WizardButtonContainer owner)
			: base(owner)
		{
		}

		/// <summary>Gets the control type for the element that is associated with the UI Automation peer.</summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Group;
		}

		/// <summary>Gets the name of the class that is associated with the UI Automation peer.</summary>
		/// <returns>The class name.</returns>
		protected override string GetClassNameCore()
		{
			return Owner.GetType().Name;
		}

	}

}
