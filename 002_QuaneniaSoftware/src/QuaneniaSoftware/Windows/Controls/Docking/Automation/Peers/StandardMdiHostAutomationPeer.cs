using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>Represents the StandardMdiHost that is exposed to UI Automation.</summary>
	public class StandardMdiHostAutomationPeer : SelectorAutomationPeer, ISelectionProvider
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers.StandardMdiHostAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner <see cref="StandardMdiHost" />.</param>
		public StandardMdiHostAutomationPeer(StandardMdiHost owner)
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

		/// <summary>Gets a value that indicates whether the UI automation provider requires at least one child element to be selected.</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		bool ISelectionProvider.IsSelectionRequired
		{
			get { return true; }
		}

	}

}
