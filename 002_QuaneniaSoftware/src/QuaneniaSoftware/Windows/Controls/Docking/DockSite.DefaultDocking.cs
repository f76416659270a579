/*
 * Takes docking elements out of their logical parents and docks them again in a chosen state.
 * DetachFromParent branches on the parent's type, and removal can climb the tree when a window
 * container or split container is left empty or with a single child. DockAt collects the docking
 * windows under an item and records the hosts it touches in a DockHostRegistry. It then picks a
 * target state and sends the item down the docked, floating or MDI path, then restores and raises
 * layout changes for the registered hosts. Stored ControlSizeTarget placeholders in dockedWindows
 * and floatingWindows let a returning window take back its earlier slot through
 * ReplaceChildWindow.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Products.Docking;
using System.Windows.Markup;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	public partial class DockSite : Control, IDockTarget {

		/// <summary>Detaches the specified dependency object from its logical parent.</summary>
		/// <param name="dependencyObject">A <see cref="DependencyObject"/>.</param>
		/// <returns>The detached <see cref="DependencyObject"/>.</returns>
		internal DependencyObject DetachFromParent(DependencyObject dependencyObject) {
			DependencyObject result = null;
			DependencyObject parent = LogicalTreeHelper.GetParent(dependencyObject);
			// An item with no logical parent is returned unchanged, and its keyboard focus is not
			// reset.
			if (parent == null)
				return dependencyObject;

			// Focus is reset before any branch changes the tree; a parent of any other type throws
			// after this reset.
			DockingLayoutHelper.ResetKeyboardFocus(dependencyObject);
			if (parent is HierarchyRootContainer) {
				result = ResolveRootTarget(dependencyObject);
			}
			else if (parent is SplitContainer) {
				result = this.CollapseSplitContainer(dependencyObject);
			}
			else if (parent is DockingWindowContainer) {
				result = this.RemoveWindowFromContainer(dependencyObject);
			}
			else
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteRemoveFromUnknownParent, parent.GetType()));
			return result;
		}

		private DependencyObject RemoveWindowFromContainer(DependencyObject item) {
			DependencyObject returnItem = null;
			// Get the parent
			DockingWindowContainer dwc = LogicalTreeHelper.GetParent(item) as DockingWindowContainer;
			DockingWindow dw = item as DockingWindow;
			if (dw != null) {
				// When the removed window was selected, selection moves to the next window, and to
				// the previous one when SelectNextWindow returns null.
				if (dw.IsSelected) {
					if (dwc.SelectNextWindow() == null) dwc.SelectPreviousWindow();
				}
				returnItem = DispatchByType(dw);
			}
			else
				dwc.Items.Remove(returnItem = item);
			// This checks only the RemoveOnEmptyContainer flag, not the item count. When it is
			// set, the container is itself passed to DetachFromParent, so removal can climb
			// through its own parent.
			if (dwc.RemoveOnEmptyContainer) DetachFromParent(dwc);
			return returnItem;
		}

		private DependencyObject ResolveRootTarget(DependencyObject dependencyObject) {
			return DispatchByType(dependencyObject);
		}

		private DependencyObject CollapseSplitContainer(DependencyObject item) {
			DependencyObject returnItem = null;
			// Get the parent
			SplitContainer psc = LogicalTreeHelper.GetParent(item) as SplitContainer;
			returnItem = DispatchByType(item);
			// An empty split is detached recursively. With one child left, the split collapses:
			// for a split holding A and B, removing A moves B into the split's slot in the
			// grandparent.
			if (psc.Children.Count == 0) {
				DetachFromParent(psc);
			}
			else if (psc.Children.Count == 1) {
				FrameworkElement parentfe = psc.Children[0];
				psc.RemoveChild(parentfe);
				ReplaceChildWindow(parentfe, psc);
			}
			return returnItem;
		}

		private DependencyObject NormalizeDockItem(DependencyObject item) {
			// Only AutoHide items are changed; every other item is returned untouched.
			if (DockingWindow.GetState(item) != DockingWindowState.AutoHide)
				return item;

			DockingLayoutHelper.ResetKeyboardFocus(item);
			if ((item is DockingWindowContainer) || (item is DockingWindow))
				RemoveFromContainer(item);
			else
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteRemoveUnknownAutoHideType, item.GetType()));
			return item;
		}

		/// <summary>
		/// Puts newItem in oldItem's place inside a root, split or window container parent, keeping
		/// the same position, then runs CopyControlSize for all three parent kinds.
		/// </summary>
		static void ReplaceChildWindow(DependencyObject newItem, DependencyObject oldItem) {
			DockingLayoutHelper.ResetKeyboardFocus(oldItem);
			// Update the parent
			DependencyObject parent = LogicalTreeHelper.GetParent(oldItem);
			if (parent is HierarchyRootContainer) {
				HierarchyRootContainer hrc = parent as HierarchyRootContainer;
				hrc.Content = newItem;
			}
			else if (parent is SplitContainer) {
				SplitContainer psc = parent as SplitContainer;
				psc.ReplaceChild(newItem as FrameworkElement, oldItem as FrameworkElement);
			}
			else if (parent is DockingWindowContainer) {
				DockingWindowContainer dwc = parent as DockingWindowContainer;
				// BeginInit/EndInit bracket the remove and insert at one index, and the finally
				// block runs EndInit even if the insert throws.
				dwc.BeginInit();
				try {
					int index = dwc.Items.IndexOf(oldItem);
					dwc.Items.RemoveAt(index);
					dwc.Items.Insert(index, newItem);
				}
				finally {
					dwc.EndInit();
				}
			}
			else
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteReplaceWithinUnknownParent, parent.GetType()));
			CopyControlSize(oldItem, newItem);
		}

		/// <summary>
		/// A null state lets DockAt choose the state, and Direction.None leaves the side to later
		/// defaults.
		/// </summary>
		internal void DockDefault(DependencyObject toDockItem) {
			DockAt(toDockItem, Direction.None, null);
		}

		internal void DockWithState(DependencyObject toDockItem, DockingWindowState? state) {
			DockAt(toDockItem, Direction.None, state);
		}

		internal void DockAt(DependencyObject toDockItem, Direction direction, DockingWindowState? state) {
			DockHostRegistry registry = new DockHostRegistry();
			// The predicate is created once and cached in a field.
			if (isDockHost == null)
				isDockHost = new Predicate<DependencyObject>(IsDockingWindowItem);
			List<DependencyObject> windows = CollectDockTargets(toDockItem, isDockHost, true);
			// If no windows are found, the method returns before registering any host or changing
			// any state.
			if (windows.Count == 0) return;

			RaftingHost rh = RaftingHost.GetRaftingHost(toDockItem);
			registry.RegisterHost(rh);
			DockingWindowState dwState;
			// An explicit state wins. Otherwise an attached item toggles: Docked becomes Undocked,
			// Document returns without change, and any other state becomes Docked (a Floating item
			// docks). An unattached item takes the first collected window's State.
			if (state.HasValue)
				dwState = state.Value;
			else if (DockingWindow.IsAttached(toDockItem)) {
				// Toggle between the docked and undocked states
				DockingWindowState currentState = DockingWindow.GetState(toDockItem);
				if (currentState == DockingWindowState.Docked)
					dwState = DockingWindowState.Undocked;
				else if (currentState == DockingWindowState.Document)
					return;
				else
					dwState = DockingWindowState.Docked;
			}
			else {
				DockingWindow dw = (DockingWindow)windows[0];
				dwState = dw.State;
			}
			// Undocked and Floating share ApplyDockLayout and differ only in its flag; AutoHide
			// reaches DockWindows through DockWithDirection.
			switch (dwState) {
				case DockingWindowState.Docked:
					DockWindows(toDockItem, registry, direction);
					break;
				case DockingWindowState.Undocked:
					ApplyDockLayout(toDockItem, registry, true);
					break;
				case DockingWindowState.Floating:
					ApplyDockLayout(toDockItem, registry, false);
					break;
				case DockingWindowState.Document:
					AddToMdiHost(toDockItem);
					break;
				case DockingWindowState.AutoHide:
					DockWithDirection(toDockItem, registry, direction);
					break;
			}
			// States are then set on the windows collected at the start; they are not collected
			// again.
			RestoreWindowLayout(registry);
			registry.RaiseLayoutChanged();
			SetWindowStates(windows);
		}

		private void DockGroup(List<DependencyObject> windows, DockHostRegistry registry, Direction direction, bool allowWindowMerge) {
			// An empty list creates neither a rafting host nor a dock target, as when every window
			// went back to a stored slot.
			if (windows.Count <= 0) return;
			DockingWindowContainer newDWC = null;
			// The first window is wrapped by WrapInContainer, and each later window is added to
			// that same container, so the group lands together.
			foreach (DockingWindow dw in windows) {
				if (newDWC != null)
					newDWC.Items.Add(dw);
				else
					newDWC = WrapInContainer(dw, allowWindowMerge) as DockingWindowContainer;
			}
			DependencyObject root;
			// Direction.None means no target side, so the group goes to a rafting host instead of a
			// side of the dock host.
			if (direction == Direction.None)
				root = this.ShowRaftingHost(newDWC, true, false);
			else
				root = this.ResolveDockTarget(newDWC, this.DockHost, direction);
			registry.RegisterHost(root);
		}

		private void DockWithDirection(DependencyObject toDockItem, DockHostRegistry registry, Direction direction) {
			DockWindows(toDockItem, registry, direction);
		}

		private void DockWindows(DependencyObject toDockItem, DockHostRegistry registry, Direction direction) {
			if (dockWindowFilter == null)
				dockWindowFilter = new Predicate<DependencyObject>(IsDockingWindowChild);
			List<DependencyObject> windows = CollectDockTargets(toDockItem, dockWindowFilter, true);
			List<DependencyObject> newWindows = new List<DependencyObject>();
			registry.RegisterHost(toDockItem);
			foreach (DockingWindow window in windows) {
				// Look for a previously stored location
				ControlSizeTarget sizeTarget = null;
				// dockedWindows is keyed by UniqueId, and a hit is the placeholder left where the
				// window was docked before.
				dockedWindows.TryGetValue(window.UniqueId, out sizeTarget);
				DependencyObject dockedItem = ResolveDockedWindow(window);
				if (sizeTarget == null) {
					newWindows.Add(dockedItem);
					if ((direction == Direction.Content) || (direction == Direction.None)) {
						ToolWindow tw = toDockItem as ToolWindow;
						if (tw != null)
							direction = DockingLayoutHelper.ToDockDirection(tw.DefaultDock);
					}
				}
				else
					ReplaceChildWindow(dockedItem, sizeTarget);
				registry.RegisterHost(dockedItem);
			}

			// Right is the fallback when no side was found.
			if ((direction == Direction.Content) || (direction == Direction.None))
				direction = Direction.Right;
			DockGroup(newWindows, registry, direction, false);
		}

		private void ApplyDockLayout(DependencyObject toDockItem, DockHostRegistry registry, bool undocked) {
			registry.RegisterHost(toDockItem);
			DependencyObject result = null;
			DockingWindow dw = toDockItem as DockingWindow;
			DockingWindowContainer dwc = toDockItem as DockingWindowContainer;
			// For a container, its first visual window is the one whose stored floating position
			// is looked up.
			if ((dw == null) && (dwc != null) && dwc.HasWindows)
				dw = dwc.VisualItems[0];

			bool handled = false;
			Point? location = null;
			if (dw != null) {
				// Look for a previously stored location
				ControlSizeTarget sizeTarget = null;
				floatingWindows.TryGetValue(dw.UniqueId, out sizeTarget);
				if (sizeTarget != null) {
					RaftingHost rafting = RaftingHost.GetRaftingHost(sizeTarget);
					if (rafting != null) {
						location = rafting.Location;
						// Restoring in place requires the item to be the window itself or a
						// single-window container; otherwise only the stored location is kept for
						// a new rafting host.
						if ((toDockItem == dw) || ((dwc != null) && dwc.HasSingleWindow)) {
							result = DockWindow(dw);
							ReplaceChildWindow(result, sizeTarget);
							// The rafting host is shown again only when it has no RaftingWindow.
							if (rafting.RaftingWindow == null)
								this.ShowRaftingHost(rafting, undocked, false);
							handled = true;
						}
					}
				}
			}
			// location stays null unless a stored rafting host was found.
			if (!handled)
				result = this.FloatInRaftingHost(toDockItem, undocked, location, false);
			registry.RegisterHost(result);
		}

		private void AddToMdiHost(DependencyObject dependencyObject) {
			// Sanity check
			if (!HasMdi)
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteNoMdiHost));

			// The return value of ResolveDockedWindow is not used here.
			if (DockingWindow.IsAttached(dependencyObject))
				ResolveDockedWindow(dependencyObject);

			if (isPreviewWindow == null)
				isPreviewWindow = new Predicate<DependencyObject>(IsDockingWindowElement);
			List<DependencyObject> windows = CollectDockTargets(dependencyObject, isPreviewWindow, true);
			foreach (DockingWindow dockingWindow in windows)
				mdiHost.AddWindow(dockingWindow);
		}

		/// <summary>
		/// Finds the auto-hide container and insertion index for a tool window from its container's
		/// tracked placeholders; both ref values are left untouched when the window is null or not
		/// in a ToolWindowContainer.
		/// </summary>
		private void LocateToolWindowIndex(ToolWindow toolWindow, Dock dock, ref ToolWindowContainer newToolWindowContainer, ref int newIndex) {
			if (toolWindow == null) return;

			// Sanity check
			ToolWindowContainer twc = toolWindow.ParentContainer as ToolWindowContainer;
			if (twc == null) return;

			// The loop uses the first tracked UniqueId that AutoHideHost resolves for this dock.
			// The ref value is overwritten on each pass, so it ends null if none match.
			foreach (ControlSizeTarget lastPosition in twc.TrackItems) {
				ToolWindowContainer parentContainer = AutoHideHost.FindContainer(lastPosition.GetUniqueId(), dock);
				newToolWindowContainer = parentContainer;
				if (parentContainer != null)
					break;
			}
			if (newToolWindowContainer == null) return;

			int toolWindowIndex = twc.Items.IndexOf(toolWindow);
			// Placeholders before the tool window push newIndex past their counterpart, and the
			// first one at or after it places the window before its counterpart. With the window
			// at 2 and placeholders at 1 and 3 whose counterparts sit at 0 and 1: 0+1 gives 1,
			// then 3 ≥ 2 sets 1 and stops.
			foreach (ControlSizeTarget lastPosition in twc.TrackItems) {
				int indexOf = twc.Items.IndexOf(lastPosition);
				int targetIndex = newToolWindowContainer.Items.IndexOf(newToolWindowContainer.FindItemByUniqueId(lastPosition.GetUniqueId()));
				if (targetIndex < 0)
					continue;
				if (toolWindowIndex <= indexOf) {
					newIndex = targetIndex;
					break;
				}
				newIndex = targetIndex + 1;
			}
			// newIndex is clamped to 0..Count, so an unmatched -1 becomes 0.
			if (newIndex < 0)
				newIndex = 0;
			else if (newIndex > newToolWindowContainer.Items.Count)
				newIndex = newToolWindowContainer.Items.Count;
		}
	}
}
