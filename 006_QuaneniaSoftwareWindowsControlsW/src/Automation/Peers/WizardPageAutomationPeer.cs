using System;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers
{
	/// <summary>Exposes a <see cref="WizardPage" /> to UI Automation as an item that the <see cref="Wizard" /> selects.</summary>
	public class WizardPageAutomationPeer : FrameworkElementAutomationPeer, ISelectionItemProvider
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardPageAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="WizardPage" />.</param>
		public WizardPageAutomationPeer(WizardPage owner)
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
		/// <returns>This peer for the selection item pattern; otherwise the base class's answer.</returns>
		public override object GetPattern(PatternInterface patternInterface)
		{
			if (patternInterface == PatternInterface.SelectionItem)
				return this;
			return base.GetPattern(patternInterface);
		}

		/// <summary>Raises the events that tell UI Automation that the page was selected or unselected.</summary>
		public void RaiseSelectionChangedEvents()
		{
			bool isSelected = ((WizardPage)Owner).IsSelected;
			if (isSelected && ListenerExists(AutomationEvents.SelectionItemPatternOnElementSelected))
				RaiseAutomationEvent(AutomationEvents.SelectionItemPatternOnElementSelected);
			if (ListenerExists(AutomationEvents.PropertyChanged))
				RaisePropertyChangedEvent(SelectionItemPatternIdentifiers.IsSelectedProperty, !isSelected, isSelected);
		}

		/// <summary>Raises the event that tells UI Automation that the focus moved to the page.</summary>
		public void RaiseFocusChangedEvent()
		{
			if (ListenerExists(AutomationEvents.AutomationFocusChanged))
				RaiseAutomationEvent(AutomationEvents.AutomationFocusChanged);
		}

		/// <summary>Gets whether the page is the wizard's selected page.</summary>
		bool ISelectionItemProvider.IsSelected
		{
			get { return ((WizardPage)Owner).IsSelected; }
		}

		/// <summary>Gets the provider of the <see cref="Wizard" /> that holds the page.</summary>
		IRawElementProviderSimple ISelectionItemProvider.SelectionContainer
		{
			get
			{
				Wizard wizard = ((WizardPage)Owner).Wizard;
				AutomationPeer peer = (wizard != null ? CreatePeerForElement(wizard) : null);
				return (peer != null ? ProviderFromPeer(peer) : null);
			}
		}

		/// <summary>Selects the page.</summary>
		void ISelectionItemProvider.Select()
		{
			if (!IsEnabled())
				throw new ElementNotEnabledException();
			((WizardPage)Owner).IsSelected = true;
		}

		/// <summary>Refuses to add an unselected page to the selection: a wizard shows one page at a time.</summary>
		void ISelectionItemProvider.AddToSelection()
		{
			if (!((WizardPage)Owner).IsSelected)
				throw new InvalidOperationException();
		}

		/// <summary>Refuses to unselect the page: a wizard always shows one page.</summary>
		void ISelectionItemProvider.RemoveFromSelection()
		{
			if (((WizardPage)Owner).IsSelected)
				throw new InvalidOperationException();
		}

	}

}
