namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers {
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Automation.Peers;
	using System.Windows.Controls;
	using System.Windows.Threading;
	using CodeAnalysis = System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents an <see cref="AutomationPeer"/> for the <see cref="Tab"/> element.
	/// </summary>
	public class TabAutomationPeer : RibbonControlAutomationPeer {

		/////// <summary>Initializes a new instance of the <see cref="TabAutomationPeer"/> class.</summary>
		/////// <param name="owner">The <see cref="FrameworkElement"/> that is the owner of the new instance.</param>
		public TabAutomationPeer(FrameworkElement owner) : base(owner, AutomationControlType.TabItem) { }

		/// <summary>
		/// Gets a collection of child automation peers for the represented object, including those of the tab's groups.
		/// This method is called by <see cref="AutomationPeer.GetChildren"/>.
		/// </summary>
		/// <returns>A list of child automation peer elements.</returns>
		[CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore() {
			var stripAutomationPeer = base.GetChildrenCore() ?? new List<AutomationPeer>();
			var tab = this.Owner as Tab;
			if (tab != null) {
				foreach (var group in tab.Items)
					stripAutomationPeer.Add(UIElementAutomationPeer.CreatePeerForElement(group));
			}
			return stripAutomationPeer;
		}
	}
}
