using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>Acts as the host for docking windows.</summary>
	public partial class DockSite : Control, IDockTarget {

		//========================================================
		// Internal Functions
		//========================================================

		/// <summary>Applies a display mode to every floating window that cannot dock.</summary>
		/// <param name="mode">The display mode.</param>
		internal void ProcessAllTargets(DisplayMode mode) {
			// Windows that can dock are skipped and keep their current display mode.
			foreach (IFloatingWindow floatingWindow in GetRaftingWindows()) {
				if (!floatingWindow.CanDock())
					floatingWindow.ApplyDisplayMode(mode);
			}
		}

		/// <summary>Floats an element in a rafting host and updates the layout.</summary>
		/// <param name="element">The element to be floated.</param>
		/// <param name="asToolWindow">Whether to float the element as a tool window.</param>
		/// <param name="location">The location.</param>
		/// <param name="asChild">if set to <c>true</c> [as child].</param>
		/// <returns>The element that was placed in the rafting host.</returns>
		internal DependencyObject Float(DependencyObject element, bool asToolWindow, Point? location, bool asChild) {
			// The hosts are registered before the move and again with the result, so the
			// layout-changed event reaches both the old host and the new one.
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterHost(element);
			element = FloatInRaftingHost(element, asToolWindow, location, asChild);
			// The layout is restored after the element has been placed, because taking it out can
			// leave empty or single-child containers behind.
			RestoreWindowLayout(registry);
			registry.RegisterHost(element);
			registry.RaiseLayoutChanged();
			// The state is applied last so that it reaches the element in its final host.
			ApplyStateRecursively(element);
			return element;
		}

		//========================================================
		// Private Functions
		//========================================================

		/// <summary>Docks an element beside a target, adding a SplitContainer where needed.</summary>
		/// <param name="element">The element to be docked.</param>
		/// <param name="target">The element that is docked to.</param>
		/// <param name="direction">The side of the target to dock to.</param>
		[SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		private static void DockRelativeTo(DependencyObject element, DependencyObject target, Direction direction) {
			DependencyObject parent = LogicalTreeHelper.GetParent(target);
			SplitContainer parentSplitContainer = parent as SplitContainer;
			// Only a SplitContainer or a HierarchyRootContainer can hold a dock target; any other
			// parent throws before the layout is changed.
			if ((parentSplitContainer == null) && !(parent is HierarchyRootContainer))
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteUnexpectedTargetParentType, parent.GetType()));

			bool horizontal = ((direction == Direction.Left) || (direction == Direction.Right));
			bool vertical = ((direction == Direction.Top) || (direction == Direction.Bottom));
			// Bottom and Right insert after the target, Top and Left insert before it.
			bool forward = ((direction == Direction.Bottom) || (direction == Direction.Right));

			// A target split along the same orientation takes the element beside its outermost child
			SplitContainer splitContainer = target as SplitContainer;
			// A SplitContainer target with the same orientation as the dock direction takes the
			// element beside its first or last child, so no further level of nesting is added.
			if ((splitContainer != null) && ((horizontal && (splitContainer.Orientation == Orientation.Horizontal)) || (vertical && (splitContainer.Orientation == Orientation.Vertical)))) {
				target = splitContainer.Children[forward ? splitContainer.Children.Count - 1 : 0];
			}
			else {
				splitContainer = parentSplitContainer;
				// The parent split can take the element only when its orientation matches the dock
				// direction; a root parent or a crosswise split makes the target get wrapped
				// instead.
				if ((splitContainer == null) || (horizontal && (splitContainer.Orientation != Orientation.Horizontal)) || (vertical && (splitContainer.Orientation != Orientation.Vertical))) {
					// Wrap the target in a new SplitContainer
					splitContainer = new SplitContainer();
					splitContainer.Orientation = horizontal ? Orientation.Horizontal : Orientation.Vertical;
					// The size is read before the target is moved, so the new SplitContainer gives
					// it the same size it had in the old place.
					Size controlSize = GetControlSize(target);
					ReplaceChildWindow(splitContainer, target);
					splitContainer.AddChild(target as FrameworkElement, controlSize);
				}
			}

			SplitContainer elementSplitContainer = element as SplitContainer;
			// An element split along the same orientation gives its children straight to the
			// target's split rather than nesting one split inside another.
			if ((elementSplitContainer != null) && (elementSplitContainer.Orientation == splitContainer.Orientation))
				splitContainer.TransferChild(elementSplitContainer, target as FrameworkElement, forward);
			else
				splitContainer.InsertChildBeside(WrapInContainer(element, target is TabbedMdiContainer) as FrameworkElement, target as FrameworkElement, forward);
		}

		/// <summary>
		/// Gets the element within SplitContainers that hold a single child.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="direction">The direction.</param>
		/// <returns>The innermost single child, or the element itself.</returns>
		private DependencyObject UnwrapSplitContainer(DependencyObject element, Direction direction) {
			var parentSplitContainer = element as SplitContainer;
			if (parentSplitContainer != null) {
				List<FrameworkElement> childElements = parentSplitContainer.GetDisplayedChildren();
				// A split that shows only one child is looked through, recursively, until a split
				// with several children or a plain element is reached.
				if (childElements.Count == 1) return UnwrapSplitContainer(childElements[0], direction);
			}
			return element;
		}

		/// <summary>
		/// Can the element be docked to the target
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="target">The target.</param>
		/// <param name="direction">The direction.</param>
		/// <returns><c>true</c> if the element can be docked; otherwise <c>false</c>.</returns>
		private static bool CanDockTo(DependencyObject element, DependencyObject target, Direction direction) {
			// An element cannot dock to null or to itself.
			if ((element == null) || (target == null) || (element == target)) return false;
			if (direction == Direction.None) return false;

			if (direction == Direction.Content) {
				DockingWindowContainer container = target as DockingWindowContainer;
				// Docking as content into a container that already holds the element is refused,
				// so the element is never added to the same container twice.
				if ((container != null) && container.Items.Contains(element)) return false;
			}

			return true;
		}

		/// <summary>Removes an element from its parent.</summary>
		/// <param name="element">The element to be removed.</param>
		private void RemoveFromContainer(DependencyObject element) {
			// Focus is reset before the element leaves the tree, so keyboard focus is not left
			// inside a detached element.
			DockingLayoutHelper.ResetKeyboardFocus(element);
			var parent = LogicalTreeHelper.GetParent(element);

			AutoHideHost parentAutoHideHost = parent as AutoHideHost;
			if (parentAutoHideHost != null) {
				ToolWindowContainerCollection containers = parentAutoHideHost.GetContainers(element);
				containers.Remove(element as ToolWindowContainer);
				return;
			}

			HierarchyRootContainer parentHierarchyRootContainer = parent as HierarchyRootContainer;
			if (parentHierarchyRootContainer != null) {
				parentHierarchyRootContainer.Content = null;
				return;
			}

			SplitContainer parentSplitContainer = parent as SplitContainer;
			if (parentSplitContainer != null) {
				parentSplitContainer.RemoveChild(element as FrameworkElement);
				// A split left empty is removed too, which can climb up through several empty
				// levels.
				if (parentSplitContainer.Children.Count == 0) {
					RemoveFromContainer(parentSplitContainer);
					return;
				}
				// A split left with one child is replaced by that child, so no split ever holds a
				// single child after a removal.
				if (parentSplitContainer.Children.Count == 1) {
					// Replace the SplitContainer with its remaining child
					FrameworkElement remainingChild = parentSplitContainer.Children[0];
					parentSplitContainer.RemoveChild(remainingChild);
					ReplaceChildWindow(remainingChild, parentSplitContainer);
				}
				return;
			}

			DockingWindowContainer parentDockingWindowContainer = parent as DockingWindowContainer;
			if (parentDockingWindowContainer != null) {
				try {
					// The removal is batched in BeginInit and EndInit, and the finally block ends
					// the batch even when Remove throws.
					parentDockingWindowContainer.BeginInit();
					parentDockingWindowContainer.Items.Remove(element);
				}
				finally {
					parentDockingWindowContainer.EndInit();
				}
				// The container itself is removed once its last item has left it.
				if (parentDockingWindowContainer.RemoveOnEmptyContainer)
					RemoveFromContainer(parentDockingWindowContainer);
				return;
			}

			// An element whose parent is none of the known container types cannot be removed and
			// throws.
			var msg = SR.GetString(SRName.ExDockSiteRemoveFromUnknownParent, parent.GetType());
			throw new InvalidOperationException(msg);
		}

		/// <summary>Removes a docking window from the layout.</summary>
		/// <param name="element">The docking window.</param>
		/// <returns>The removed docking window.</returns>
		private DependencyObject ReleaseElement(DependencyObject element) {
			RemoveFromContainer(element);
			return element;
		}

		/// <summary>Removes a docking window container from the layout.</summary>
		/// <param name="element">The docking window container.</param>
		/// <returns>The container, or <c>null</c> if it holds no items.</returns>
		private DependencyObject RemoveContainer(DependencyObject element) {
			var dwc = (DockingWindowContainer)element;
			RemoveFromContainer(dwc);
			// The container is taken out of the layout in either case; null only tells the caller
			// that nothing was left to move.
			return dwc.Items.IsEmpty ? null : dwc;
		}

		/// <summary>Replaces a SplitContainer in the layout by a copy and collects the removed parts of its children.</summary>
		/// <param name="element">The SplitContainer.</param>
		/// <returns>The SplitContainer holding the removed parts, or <c>null</c> if there are none.</returns>
		private DependencyObject ReparentSplitChildren(DependencyObject element) {
			SplitContainer splitContainer = element as SplitContainer;
			// The copy takes the original's place in the layout, and the original is emptied so it
			// can gather the removed parts.
			SplitContainer copy = CloneControl(splitContainer) as SplitContainer;
			copy.Orientation = splitContainer.Orientation;
			ReplaceChildWindow(copy, splitContainer);

			// Move the children into the copy
			List<FrameworkElement> copyElements = new List<FrameworkElement>(splitContainer.Children);
			foreach (FrameworkElement childElement in copyElements) {
				splitContainer.Children.Remove(childElement);
				copy.Children.Add(childElement);
			}

			// Collect the removed parts of the children
			List<DependencyObject> converted = copyElements.ConvertAll<DependencyObject>(ResolveSplitParent);
			foreach (FrameworkElement removedElement in converted) {
				if (removedElement != null)
					splitContainer.Children.Add(removedElement);
			}

			// A split whose children yielded no removed parts gives null, so the caller adds
			// nothing.
			return (splitContainer.Children.Count > 0) ? splitContainer : null;
		}

		/// <summary>Takes a tool window out of the layout, leaving a placeholder for it, or removes a document.</summary>
		/// <param name="element">The tool window.</param>
		/// <returns>The tool window.</returns>
		private DependencyObject ReplaceWithPlaceholder(DependencyObject element) {
			// A document is removed outright; a tool window leaves a ControlSizeTarget in its
			// place that keeps its size.
			if (DockingWindow.GetState(element) == DockingWindowState.Document) {
				RemoveFromContainer(element);
			}
			else {
				ControlSizeTarget placeholder = new ControlSizeTarget(element);
				ReplaceChildWindow(placeholder, element);
			}
			return element;
		}

		/// <summary>Replaces a ToolWindowContainer in the layout by a copy and collects the removed parts of its items.</summary>
		/// <param name="element">The ToolWindowContainer.</param>
		/// <returns>The ToolWindowContainer holding the removed parts, or <c>null</c> if there are none.</returns>
		private DependencyObject MoveToolWindowItems(DependencyObject element) {
			var container = element as ToolWindowContainer;
			var copy = CloneControl(container) as ToolWindowContainer;
			ReplaceChildWindow(copy, container);

			try {
				container.BeginInit();
				copy.BeginInit();

				// Move the items into the copy
				var copyElements = new List<object>(new System.Collections.ArrayList(container.Items).ToArray());
				foreach (var item in copyElements) {
					container.Items.Remove(item);
					copy.Items.Add(item);
				}

				// Collect the removed parts of the items
				var converted = copyElements.ConvertAll<object>(ResolveDependencyObject);
				foreach (var childElement in converted) {
					if (childElement != null) container.Items.Add(childElement);
				}
			}
			finally {
				copy.EndInit();
				container.EndInit();
			}

			// Null means none of the items yielded a removed part.
			return container.Items.IsEmpty ? null : container;
		}

		/// <summary>Takes an element out of the layout according to its type.</summary>
		/// <param name="element">The element.</param>
		/// <returns>The removed element.</returns>
		private DependencyObject DispatchByType(DependencyObject element) {
			// The checks run from the most derived type to the least, because a ToolWindow is also
			// a DockingWindow and would otherwise be released instead of leaving a placeholder.
			if (element is SplitContainer)
				return ReparentSplitChildren(element);
			if (element is ToolWindowContainer)
				return MoveToolWindowItems(element);
			if (element is ToolWindow)
				return ReplaceWithPlaceholder(element);
			if (element is DockingWindowContainer)
				return RemoveContainer(element);
			if (element is DockingWindow)
				return ReleaseElement(element);
			// A placeholder has nothing to move.
			if (element is ControlSizeTarget)
				return null;

			throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteExtractUnknownContent, element.GetType()));
		}

		/// <summary>Shows a rafting host, or floats the element in a rafting host.</summary>
		/// <param name="element">The element.</param>
		/// <param name="isTool">if set to <c>true</c> [is tool].</param>
		/// <param name="asChild">if set to <c>true</c> [as child].</param>
		/// <returns>The element.</returns>
		private DependencyObject ShowRaftingHost(DependencyObject element, bool isTool, bool asChild) {
			RaftingHost raftingHost = element as RaftingHost;
			if (raftingHost != null) {
				// A tool window floats as Undocked, any other as Floating.
				DockingWindow.SetState(raftingHost, (isTool ? DockingWindowState.Undocked : DockingWindowState.Floating));
				CreateRaftingWindow(raftingHost).Show();
				return element;
			}
			return FloatInRaftingHost(element, isTool, null, asChild);
		}

		/// <summary>Floats an element in a rafting host.</summary>
		/// <param name="element">The element.</param>
		/// <param name="isTool">if set to <c>true</c> [is tool].</param>
		/// <param name="mousePosition">The mouse position.</param>
		/// <param name="asChild">if set to <c>true</c> [as child].</param>
		/// <returns>The element that was placed in the rafting host.</returns>
		private DependencyObject FloatInRaftingHost(DependencyObject element, bool isTool, Point? mousePosition, bool asChild) {
			DockingWindowState windowState = DockingWindow.GetState(element);

			if ((windowState == DockingWindowState.Undocked) || (windowState == DockingWindowState.Floating)) {
				// An element that is alone in a visible floating window only changes its state
				RaftingHost currentHost = RaftingHost.GetRaftingHost(element);
				if ((currentHost != null) && currentHost.IsVisible) {
					IFloatingWindow currentWindow = currentHost.RaftingWindow;
					// When the element is the only item in a visible floating window, only the
					// state changes and the window is reused, so no new window opens.
					if ((currentWindow != null) && (currentWindow.GetContainer() != null) && (currentWindow.GetContainer().VisualItems.Length == 1)) {
						DockingWindow.SetState(currentHost, isTool ? DockingWindowState.Undocked : DockingWindowState.Floating);
						return element;
					}
				}
			}

			RaftingHost raftingHost = element as RaftingHost;
			if (raftingHost == null)
				raftingHost = CreateRaftingHost();

			DockingWindow.SetState(raftingHost, isTool ? DockingWindowState.Undocked : DockingWindowState.Floating);
			// The size comes from the element's Undocked size; a container floated on its own uses
			// its first visible window's size instead.
			Size size = GetControlSizeForState(element, DockingWindowState.Undocked);

			if (!asChild) {
				DockingWindowContainer container = element as DockingWindowContainer;
				if ((container != null) && container.HasWindows)
					size = GetControlSizeForState(container.VisualItems[0], DockingWindowState.Undocked);
			}

			IFloatingWindow raftingWindow = CreateRaftingWindow(raftingHost);
			// The window is placed and sized before the element is moved in, and is shown only
			// after that.
			raftingWindow.Float(mousePosition, size);
			element = ResolveDockTarget(element, raftingHost, Direction.Content);
			raftingWindow.Show();
			return element;
		}

		/// <summary>Docks an element into the DockSite and updates the layout.</summary>
		/// <param name="element">The element to be docked.</param>
		/// <returns>The docked element.</returns>
		private DependencyObject DockWindow(DependencyObject element) {
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterHost(element);
			element = ResolveDockedWindow(element);
			RestoreWindowLayout(registry);
			registry.RegisterHost(element);
			registry.RaiseLayoutChanged();
			return element;
		}

		/// <summary>Docks an element according to its state.</summary>
		/// <param name="element">The element to be docked.</param>
		/// <returns>The docked element.</returns>
		private DependencyObject ResolveDockedWindow(DependencyObject element) {
			switch (DockingWindow.GetState(element)) {
				case DockingWindowState.Document: {
					DockingWindow window = element as DockingWindow;
					// A document is taken out of the MDI host when there is one; otherwise it is handled
					// like any other state.
					if ((mdiHost != null) && (window != null)) {
						mdiHost.RemoveWindow(window);
						return window;
					}
					return DetachFromParent(element);
				}
				case DockingWindowState.AutoHide:
					// An auto-hidden element goes back to its normal docked place.
					return NormalizeDockItem(element);
				default:
					return DetachFromParent(element);
			}
		}
	}
}
