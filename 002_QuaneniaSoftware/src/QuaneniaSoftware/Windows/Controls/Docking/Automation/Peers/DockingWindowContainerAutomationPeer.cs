using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>Represents the ItemsControl UI for the container of DockingWindow items that is exposed to UI Automation.</summary>
	public class DockingWindowContainerAutomationPeer : SelectorAutomationPeer, ISelectionProvider
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContainerAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="DockingWindowContainer" />.</param>
		public DockingWindowContainerAutomationPeer(DockingWindowContainer owner)
			: base(owner)
		{
		}

		/// <summary>Constructs the UI automation peer for an item control.</summary>
		/// <param name="item">The <see cref="DockingWindow" /> for which to construct an automation peer.</param>
		/// <returns>The UI automation peer.</returns>
		protected override ItemAutomationPeer CreateItemAutomationPeer(object item)
		{
			return new DockingWindowAutomationPeer(item, this);
		}

		/// <summary>Gets the control type for the element that is associated with the UI Automation peer.</summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Pane;
		}

		/// <summary>Gets the collection of child elements of the UI automation peer element.</summary>
		/// <returns>A list of the child peer elements.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore()
		{
			DockingWindowContainer container = this.Owner as DockingWindowContainer;
			if ((container == null) || (container.HasWindows))
				return base.GetChildrenCore();

			return null;
		}

		/// <summary>Gets the name of the class that is associated with the UI Automation peer.</summary>
		/// <returns>The class name.</returns>
		protected override string GetClassNameCore()
		{
			return this.Owner.GetType().Name;
		}

		/// <summary>Gets a point that can be clicked within the bounding rectangle of this <see cref="System.Windows.Automation.Peers.AutomationPeer" /> item.</summary>
		/// <returns>A point within the clickable area of the object. For objects with a non-clickable bounding rectangle, the return value is (<see cref="double.NaN" />, <see cref="double.NaN" />).</returns>
		protected override Point GetClickablePointCore()
		{
			return new Point(double.NaN, double.NaN);
		}

		/// <summary>Gets whether the element is a control element.</summary>
		/// <returns>True if the element is a control.</returns>
		protected override bool IsControlElementCore()
		{
			DockingWindowContainer container = this.Owner as DockingWindowContainer;
			if ((container == null) || (container.HasWindows))
				return base.IsControlElementCore();

			return false;
		}

		/// <summary>Gets a value that indicates whether the UI automation provider requires at least one child element to be selected.</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		bool ISelectionProvider.IsSelectionRequired
		{
			get { return true; }
		}

	}

}
