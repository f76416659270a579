namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers {
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Automation;
	using System.Windows.Automation.Peers;
	using CodeAnalysis = System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents an <see cref="AutomationPeer"/> for the <see cref="Ribbon"/> control.
	/// </summary>
	public class RibbonAutomationPeer : RibbonControlAutomationPeer {

		/// <summary>Initializes a new instance of the <see cref="RibbonAutomationPeer"/> class.</summary>
		/// <param name="owner">The <see cref="FrameworkElement"/> that is the owner of the new instance.</param>
		public RibbonAutomationPeer(FrameworkElement owner) : base(owner, AutomationControlType.MenuBar) { }

		/// <summary>
		/// Gets a collection of child automation peers for the represented object, excluding those of groups.
		/// This method is called by <see cref="AutomationPeer.GetChildren"/>.
		/// </summary>
		/// <returns>A list of child automation peers.</returns> 
		[CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore() {
			var ribbonControlAutomationPeers = base.GetChildrenCore() ?? new List<AutomationPeer>();
			for (var i = ribbonControlAutomationPeers.Count - 1; i >= 0; i--) {
				var automationPeer = ribbonControlAutomationPeers[i] as RibbonControlAutomationPeer;
				if (automationPeer != null) {
					if (automationPeer.Owner is Group)
						ribbonControlAutomationPeers.RemoveAt(i);
				}
			}
			return ribbonControlAutomationPeers;
		}
	}
}
