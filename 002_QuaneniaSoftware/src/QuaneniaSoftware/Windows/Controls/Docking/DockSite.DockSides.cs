/*
 * Decides which side an item should auto-hide to, moves items into the auto-hide host, tears down
 * dock hosts, and finds neighbouring tabbed MDI containers inside split containers. GetDockSide
 * compares the chain of split containers above the item with the chain above the workspace.
 * AutoHide then moves the item to that side through PlaceInDockSide. It registers hosts in a
 * DockHostRegistry before and after the move, so the layout can be restored and one layout change
 * raised. The MDI searches climb the logical parent chain, scanning siblings and looking one level
 * into sibling split containers.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Windows.Controls.Docking {

    public partial class DockSite : Control, IDockTarget {

        /// <summary>
        /// The side comes from the item's position relative to the workspace, in the deepest split
        /// container that holds both. An item before the workspace's branch goes Left or Top, and
        /// one at or after it goes Right or Bottom. Left is the default when there is no dock host
        /// or no split container.
        /// </summary>
        internal Dock GetDockSide(DependencyObject item) {
            // Attempt to get the dock host
            DockHost dockHost = DockHost.GetDockHost(item);

            // Check for a dock host
            if (dockHost == null)
                return Dock.Left;

            // Pull out the split container paths of the item and of the workspace
            SplitContainer[] thisStack;
            int[] thisIndexNumbers;
            // Both arrays run outermost first. The index arrays give, for each container, which
            // child holds the path below it.
            CollectSplitPath(item, out thisStack, out thisIndexNumbers);
            SplitContainer[] stack;
            int[] indexStack;
            CollectSplitPath(this.workspace, out stack, out indexStack);

            // Look for the last split container that both paths share
            SplitContainer splitContainer = null;
            // Only the common prefix of the two paths matters, because the item and the workspace
            // part ways at its last element.
            int currentSplit = 0; int pivotIndex = 0;
            for (int i = 0; i < thisStack.Length && i < stack.Length; i++) {
                // Do an equality check
                if (thisStack[i] != stack[i])
                    break;

                // Each matching level overwrites these values, so after the loop they describe the
                // deepest shared container.
                splitContainer = thisStack[i];
                currentSplit = thisIndexNumbers[i];
                pivotIndex = indexStack[i];
            }

            // Fall back to the outermost container of the item
            if (splitContainer == null && thisStack.Length > 0) {
                splitContainer = thisStack[0];
                currentSplit = thisIndexNumbers[0];
                // With no shared container, the pivot falls in the middle of the displayed
                // children. With 3 or 4 displayed children, (3+1)/2 and (4+1)/2 both give 2, so
                // child indexes 0 and 1 map to Left or Top and the rest to Right or Bottom.
                pivotIndex = (splitContainer.GetDisplayedChildren().Count + 1) / 2;
            }

            // Check for a split point
            if (splitContainer == null)
                return Dock.Left;

            // A horizontal split lays children side by side, so the result is Left or Right. Any
            // other orientation gives Top or Bottom.
            if (splitContainer.Orientation == Orientation.Horizontal)
                return (currentSplit < pivotIndex ? Dock.Left : Dock.Right);
            else
                return (currentSplit < pivotIndex ? Dock.Top : Dock.Bottom);
        }
        /// <summary>
        /// Walks logical parents upward and stops just below a DockHost, or at the root if there is
        /// none. Each SplitContainer passed on the way is recorded with the child index of the
        /// branch that came from below.
        /// </summary>
        private static void CollectSplitPath(DependencyObject itemSource, out SplitContainer[] stackResult, out int[] indexNumberResult) {
            // Setup the return collection
            List<SplitContainer> stackList = new List<SplitContainer>();
            List<int> indexNumberList = new List<int>();

            // Insert all containers up to the dock host, outermost first
            while (itemSource != null) {
                // The logical tree is used, not the visual tree, so the path follows docking
                // containers and not template parts.
                DependencyObject parent = LogicalTreeHelper.GetParent(itemSource);
                if (parent is DockHost)
                    break;

                SplitContainer splitContainer = parent as SplitContainer;
                if (splitContainer != null) {
                    // Inserting at the front turns the upward walk into an outermost-first order.
                    stackList.Insert(0, splitContainer);
                    // The index is -1 when the child is not a FrameworkElement or is not in
                    // Children.
                    indexNumberList.Insert(0, splitContainer.Children.IndexOf(itemSource as FrameworkElement));
                }

                itemSource = parent;
            }

            // Set the return values
            stackResult = stackList.ToArray();
            indexNumberResult = indexNumberList.ToArray();
        }
        /// <summary>
        /// Picks the side with GetDockSide and then does the full auto-hide move.
        /// </summary>
        internal DependencyObject AutoHide(DependencyObject item) {
            return this.AutoHide(item, this.GetDockSide(item));
        }
        internal DependencyObject AutoHide(DependencyObject item, Dock dock) {
            // The registry collects hosts seen both before and after the move, so every host
            // involved gets restored and notified.
            DockHostRegistry registry = new DockHostRegistry();

            // Keep track of the hosts before we start
            registry.RegisterHost(item);

            // The returned object can differ from the one passed in, for example when the item was
            // wrapped in a new container.
            item = this.PlaceInDockSide(item, dock);

            this.RestoreWindowLayout(registry);

            // This registers the item's new host, which is then included in the layout change
            // raised next.
            registry.RegisterHost(item);
            registry.RaiseLayoutChanged();
            ApplyStateRecursively(item);

            return item;
        }
        /// <summary>
        /// Stamps each tool window in the auto-hide host with the side it currently sits on, so
        /// that side is remembered as its default.
        /// </summary>
        internal void SetAutoHideDockDefaults() {
            // Left
            foreach (ToolWindowContainer showContainer in this.AutoHideHost.LeftContainers)
                foreach (ToolWindow toolWindow in showContainer.VisualItems)
                    toolWindow.DefaultDock = Dock.Left;

            // Top
            foreach (ToolWindowContainer showContainer in this.AutoHideHost.TopContainers)
                foreach (ToolWindow toolWindow in showContainer.VisualItems)
                    toolWindow.DefaultDock = Dock.Top;

            // Right
            foreach (ToolWindowContainer showContainer in this.AutoHideHost.RightContainers)
                foreach (ToolWindow toolWindow in showContainer.VisualItems)
                    toolWindow.DefaultDock = Dock.Right;

            // Bottom
            foreach (ToolWindowContainer showContainer in this.AutoHideHost.BottomContainers)
                foreach (ToolWindow toolWindow in showContainer.VisualItems)
                    toolWindow.DefaultDock = Dock.Bottom;
        }
        /// <summary>
        /// Returns the object that actually ends up in the auto-hide host. This is the item itself,
        /// or a new wrapping container when there is no existing pane to join.
        /// </summary>
        private DependencyObject PlaceInDockSide(DependencyObject item, Dock dock) {
            // The dock location is the same - leave
            if (!this.NeedsDockRelocation(item, dock))
                return item;

            ToolWindowContainer targetContainer = null;
            int index = 0;
            // A non-ToolWindow is passed as null. When a pane on that side is found, both
            // reference arguments are filled in.
            this.LocateToolWindowIndex(item as ToolWindow, dock, ref targetContainer, ref index);
            item = ResolveDockedWindow(item);

            if (targetContainer != null) {
                // Insert into the existing pane
                targetContainer.Items.Insert(index, item);
            }
            else if (item is ToolWindow || item is ToolWindowContainer) {
                // Add to the AutoHideHost as a new container
                item = WrapInContainer(item, false);
                // The cast holds because WrapInContainer has just produced the container that is
                // added.
                this.AutoHideHost.GetContainers(dock).Add((ToolWindowContainer)item);
            }
            else
                throw new InvalidOperationException(Products.Docking.SR.GetString(Products.Docking.SRName.ExDockSiteAutoHideUnknownControl, item.GetType()));

            // Runs only after an actual move, because the early return above skips it.
            this.SetAutoHideDockDefaults();

            return item;
        }
        /// <summary>
        /// False for null input, or when the auto-hide host already holds the item on the requested
        /// side. True in every other case, including items not in the auto-hide host at all.
        /// </summary>
        private bool NeedsDockRelocation(DependencyObject item, Dock dock) {
            if (item == null)
                return false;

            Dock currentDock;
            if (this.AutoHideHost.TryGetDock(item, out currentDock) && currentDock == dock)
                return false;

            return true;
        }
        /// <summary>
        /// Empties the site of its windows and dock targets, registering each host first so the
        /// caller can restore and notify them through the registry.
        /// </summary>
        internal void RebuildDockHosts(DockHostRegistry registry) {
            // Close all tool windows
            foreach (ToolWindow toolWindow in this.toolWindows) {
                registry.RegisterHost(toolWindow);
                // Each tool window is closed as a docked window before its containers are removed
                // below.
                this.CloseWindow(toolWindow, DisplayMode.Docked, true);
            }

            // Remove all matching dock targets from their containers
            List<DependencyObject> targets = this.FindDockTargets(new Predicate<DependencyObject>(IsWindowHostChild), false);
            foreach (ControlSizeTarget target in targets) {
                registry.RegisterHost(target);
                RemoveFromContainer(target);
            }

            // The window lists are cleared only after every window and target above has been
            // handled.
            this.dockedWindows.Clear();
            this.floatingWindows.Clear();

            // Detach the rafting hosts
            DockHost[] dockHosts = this.DockHosts;
            foreach (DockHost dockHost in dockHosts) {
                RaftingHost raftingHost = dockHost as RaftingHost;
                if (raftingHost != null) {
                    if (raftingHost.RaftingWindow != null)
                        raftingHost.RaftingWindow.ApplyDisplayMode(DisplayMode.Docked);
                    // The rafting window is switched to Docked before the host is detached from
                    // this site.
                    raftingHost.DockSite = null;
                }
            }

            this.ResetActiveWindows();
        }

        /// <summary>
        /// Builds a new control of the same runtime type through its public parameterless
        /// constructor, then copies only its size settings. Types without such a constructor cannot
        /// be cloned this way.
        /// </summary>
        private static DependencyObject CloneControl(DependencyObject source) {
            // Create an instance
            DependencyObject result = source.GetType().GetConstructor(Type.EmptyTypes).Invoke(null) as DependencyObject;

            // Copy properties
            CopyControlSize(source, result);

            return result;
        }

        /// <summary>
        /// Scans the siblings that follow the element in its split container, then repeats from the
        /// parent. It ends when a parent is not a FrameworkElement. The first TabbedMdiContainer
        /// that has windows is returned, either a direct sibling or one inside a sibling split
        /// container.
        /// </summary>
        internal static TabbedMdiContainer FindNextMdiContainer(FrameworkElement element) {
            if (element == null)
                return null;

            // Look through the following siblings within the split container
            SplitContainer splitContainer = element.Parent as SplitContainer;
            if (splitContainer != null) {
                int index = splitContainer.Children.IndexOf(element);
                if (index != -1) {
                    for (index++; index < splitContainer.Children.Count; index++) {
                        TabbedMdiContainer container = splitContainer.Children[index] as TabbedMdiContainer;
                        if (container != null && container.HasWindows)
                            return container;

                        SplitContainer childSplitContainer = splitContainer.Children[index] as SplitContainer;
                        if (childSplitContainer != null) {
                            // The outer container's orientation is passed, so the child split is
                            // only searched when the choice is unambiguous.
                            container = FindFirstMdiContainer(childSplitContainer, splitContainer.Orientation);
                            if (container != null)
                                return container;
                        }
                    }
                }
            }

            // Continue with the parent
            return FindNextMdiContainer(element.Parent as FrameworkElement);
        }

        /// <summary>
        /// Looks only at the direct children of the split container. It returns the first one that
        /// is a TabbedMdiContainer with windows, or null.
        /// </summary>
        private static TabbedMdiContainer FindFirstMdiContainer(FrameworkElement element, Orientation orientation) {
            SplitContainer splitContainer = element as SplitContainer;
            if (splitContainer == null)
                return null;

            // Count the containers that hold windows
            int windowedCount = 0;
            for (int i = 0; i < splitContainer.Children.Count; i++) {
                TabbedMdiContainer container = splitContainer.Children[i] as TabbedMdiContainer;
                if (container != null && container.HasWindows)
                    windowedCount++;
            }

            // A split across the other orientation counts only when it holds exactly one windowed
            // container. For example, inside a horizontal parent, a vertical split with two
            // windowed containers is skipped, while one with a single windowed container is used.
            if (splitContainer.Orientation != orientation && windowedCount != 1)
                return null;

            // Return the first container that holds windows
            for (int i = 0; i < splitContainer.Children.Count; i++) {
                TabbedMdiContainer container = splitContainer.Children[i] as TabbedMdiContainer;
                if (container != null && container.HasWindows)
                    return container;
            }

            return null;
        }

        /// <summary>
        /// The mirror of FindNextMdiContainer: it searches the preceding siblings from nearest to
        /// farthest, then moves up to the parent.
        /// </summary>
        internal static TabbedMdiContainer FindPreviousMdiContainer(FrameworkElement element) {
            // A null element ends the upward recursion, as it does in the forward search.
            if (element == null)
                return null;

            // Look through the preceding siblings within the split container
            SplitContainer splitContainer = element.Parent as SplitContainer;
            if (splitContainer != null) {
                int index = splitContainer.Children.IndexOf(element);
                if (index != -1) {
                    // Siblings are visited from nearest to farthest, so the closest earlier
                    // container wins.
                    for (index--; index >= 0; index--) {
                        TabbedMdiContainer container = splitContainer.Children[index] as TabbedMdiContainer;
                        if (container != null && container.HasWindows)
                            return container;

                        SplitContainer childSplitContainer = splitContainer.Children[index] as SplitContainer;
                        if (childSplitContainer != null) {
                            // Sibling split containers are searched with the outer container's
                            // orientation, mirroring the forward search.
                            container = FindLastMdiContainer(childSplitContainer, splitContainer.Orientation);
                            if (container != null)
                                return container;
                        }
                    }
                }
            }

            // Continue with the parent
            return FindPreviousMdiContainer(element.Parent as FrameworkElement);
        }
    }
}
