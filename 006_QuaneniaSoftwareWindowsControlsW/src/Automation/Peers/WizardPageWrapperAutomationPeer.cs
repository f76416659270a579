namespace QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers
{
	/// <summary>The peer that a <see cref="WizardPage" /> element creates for itself; the <see cref="Wizard" /> raises its selection events on it.</summary>
	public class WizardPageWrapperAutomationPeer : WizardPageAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardPageWrapperAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="WizardPage" />.</param>
		public WizardPageWrapperAutomationPeer(WizardPage owner)
			: base(owner)
		{
		}

	}

}
