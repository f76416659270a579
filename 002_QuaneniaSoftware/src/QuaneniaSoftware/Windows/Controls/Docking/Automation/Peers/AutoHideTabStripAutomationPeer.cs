using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>Represents most of the UI on a <see cref="AutoHideTabStrip" /> that is exposed to UI Automation.</summary>
	public class AutoHideTabStripAutomationPeer : FrameworkElementAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHideTabStripAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="AutoHideTabStrip" />.</param>
		public AutoHideTabStripAutomationPeer(AutoHideTabStrip owner)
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

		/// <summary>Gets the collection of child elements of the UI automation peer element.</summary>
		/// <returns>A list of the child peer elements.</returns>
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore()
		{
			return null;
		}

		/// <summary>Gets whether the element is a control element.</summary>
		/// <returns>True if the element is a control.</returns>
		protected override bool IsControlElementCore()
		{
			return false;
		}

	}

}
