using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>Represents the UI for a DockingWindow element.</summary>
	public class DockingWindowAutomationPeer : SelectorItemAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner which is usually a <see cref="DockingWindow" /> instance.</param>
		/// <param name="dockingWindowContainerAutomationPeer">The <see cref="DockingWindowContainerAutomationPeer" /> that owns this peer.</param>
		public DockingWindowAutomationPeer(object owner, DockingWindowContainerAutomationPeer dockingWindowContainerAutomationPeer)
			: base(owner, dockingWindowContainerAutomationPeer)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowAutomationPeer" /> class.
		/// </summary>
		/// <param name="owner">The owner which is usually a <see cref="DockingWindow" /> instance.</param>
		/// <param name="standardMdiHostAutomationPeer">The <see cref="StandardMdiHostAutomationPeer" /> that owns this peer.</param>
		public DockingWindowAutomationPeer(object owner, StandardMdiHostAutomationPeer standardMdiHostAutomationPeer)
			: base(owner, standardMdiHostAutomationPeer)
		{
		}

		/// <summary>Gets the control type for the element that is associated with the UI Automation peer.</summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Pane;
		}

		/// <summary>Gets the collection of child elements of the UI automation peer element.</summary>
		/// <returns>A list of the child peer elements.</returns>
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore()
		{
			var result = base.GetChildrenCore();

			DockingWindow dockingWindow = GetDockingWindow();
			if ((dockingWindow != null) && (dockingWindow.IsSelected))
			{
				DockingWindowContainer container = this.ItemsControlAutomationPeer.Owner as DockingWindowContainer;
				if (container != null)
				{
					ContentPresenter selectedContentHost = container.SelectedContentHost;
					if (selectedContentHost != null)
					{
						var tempItems = new FrameworkElementAutomationPeer(selectedContentHost).GetChildren();
						if (tempItems != null)
						{
							if (result != null)
							{
								result.AddRange(tempItems);
								return result;
							}
							return tempItems;
						}
					}
				}
			}

			return result;
		}

		/// <summary>Gets the name of the class that is associated with the UI Automation peer.</summary>
		/// <returns>The class name.</returns>
		protected override string GetClassNameCore()
		{
			DockingWindow dockingWindow = GetDockingWindow();
			if (dockingWindow != null)
			{
				return dockingWindow.GetType().Name;
			}
			return "DockingWindow";
		}

		/// <summary>Gets the associated <see cref="DockingWindow" /> if equivalent to <see cref="ItemAutomationPeer.Item" />.</summary>
		/// <returns>The associated <see cref="DockingWindow" /> if equivalent to <see cref="ItemAutomationPeer.Item" />, or else null.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected DockingWindow GetDockingWindow()
		{
			ItemsControl owner = (ItemsControl)this.ItemsControlAutomationPeer.Owner;
			if (owner != null)
				return owner.ItemContainerGenerator.ContainerFromItem(this.Item) as DockingWindow;
			return null;
		}

	}

}
