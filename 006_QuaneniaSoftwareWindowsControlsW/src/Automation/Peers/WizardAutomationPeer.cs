using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers
{
	/// <summary>Exposes a <see cref="Wizard" /> to UI Automation: a container whose single selected item is the page shown.</summary>
	public class WizardAutomationPeer : FrameworkElementAutomationPeer, ISelectionProvider
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="Wizard" />.</param>
		public WizardAutomationPeer(Wizard owner)
			: base(owner)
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
			return Owner.GetType().Name;
		}

		/// <summary>Gets the control pattern that is associated with the specified <see cref="PatternInterface" />.</summary>
		/// <param name="patternInterface">The requested pattern.</param>
		/// <returns>This peer for the selection pattern; otherwise the base class's answer.</returns>
		public override object GetPattern(PatternInterface patternInterface)
		{
			if (patternInterface == PatternInterface.Selection)
				return this;
			return base.GetPattern(patternInterface);
		}

		/// <summary>Gets whether more than one page can be selected: never.</summary>
		bool ISelectionProvider.CanSelectMultiple
		{
			get { return false; }
		}

		/// <summary>Gets whether a page must be selected: always.</summary>
		bool ISelectionProvider.IsSelectionRequired
		{
			get { return true; }
		}

		/// <summary>Gets the providers of the selected page.</summary>
		/// <returns>The selected page's provider, or an empty array when no page is selected.</returns>
		IRawElementProviderSimple[] ISelectionProvider.GetSelection()
		{
			WizardPage page = ((Wizard)Owner).SelectedPage;
			AutomationPeer peer = (page != null ? CreatePeerForElement(page) : null);
			if (peer == null)
				return new IRawElementProviderSimple[0];
			return new IRawElementProviderSimple[] { ProviderFromPeer(peer) };
		}

	}

}
