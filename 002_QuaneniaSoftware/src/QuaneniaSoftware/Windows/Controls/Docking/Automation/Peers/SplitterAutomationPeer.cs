using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>Represents most of the UI on a <see cref="Splitter" /> that is exposed to UI Automation.</summary>
	public class SplitterAutomationPeer : FrameworkElementAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="Splitter" />.</param>
		public SplitterAutomationPeer(Splitter owner)
			: base(owner)
		{
		}

		/// <summary>Gets the control type for the element that is associated with the UI Automation peer.</summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Custom;
		}

		/// <summary>Gets the name of the class that is associated with the UI Automation peer.</summary>
		/// <returns>The class name.</returns>
		protected override string GetClassNameCore()
		{
			return Owner.GetType().Name;
		}

		/// <summary>Gets whether the element is a control element.</summary>
		/// <returns>True if the element is a control.</returns>
		protected override bool IsControlElementCore()
		{
			return false;
		}

	}

}
