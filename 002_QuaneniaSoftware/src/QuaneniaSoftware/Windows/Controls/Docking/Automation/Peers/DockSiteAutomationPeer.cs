using System.Windows.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>Represents the UI for a DockSite element that is exposed to UI Automation.</summary>
	public class DockSiteAutomationPeer : FrameworkElementAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="DockSiteAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="DockSite" />.</param>
		public DockSiteAutomationPeer(DockSite owner) : base(owner)
		{
		}

		/// <summary>Gets the control type for the element that is associated with the UI Automation peer.</summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Pane;
		}

		/// <summary>Gets the name of the class that is associated with the UI Automation peer.</summary>
		/// <returns>The class name.</returns>
		protected override string GetClassNameCore()
		{
			return this.Owner.GetType().Name;
		}

	}

}
