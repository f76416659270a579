/*
 * Works out where a dragged docking element would land, and keeps the docking guides and drop
 * preview in step with the mouse. UpdateDropTarget calls ResolveDropTarget. That method takes the
 * first visible dock host under the mouse and shows edge guides for it. It also puts a cross guide
 * over the deepest dockable node under the pointer, then asks the guide overlays which direction
 * the pointer is on. The active host, active element, current target and direction are kept in
 * fields across calls, so a mouse move only changes overlays when what it hovers over changes.
 * CollectDockTargets and FindDockTargets walk the host tree without recursion, and the other
 * members keep the host order and a lazily built window list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
    public partial class DockSite : System.Windows.Controls.Control, IDockTarget {

        /// <summary>
        /// Holding Ctrl skips the search, so both guide sets are cleared and the result is None.
        /// Otherwise only the first host in dockHosts that is visible and under the mouse is
        /// examined, because the outer loop breaks after it whether or not a target was found.
        /// Where hosts overlap, the one earlier in the list wins.
        /// </summary>
        private DropResult ResolveDropTarget(DependencyObject draggedObject, DropTargetBase dropTarget, MouseEventArgs e) {
            bool hasEdgeGuides = false;
            bool hasCrossGuide = false;

            if (!DockingLayoutHelper.IsControlKeyDown()) {
                foreach (DockHost host in dockHosts) {
                    if (!DockingLayoutHelper.IsWindowVisible(host) || !VisualTreeHelperExtended.IsMouseOver(host, e))
                        continue;

                    List<UIElement> guides = new List<UIElement>();
                    if (dropTarget.CanDock(host, Direction.Left))
                        guides.Add(new DockGuideLeft());
                    if (dropTarget.CanDock(host, Direction.Top))
                        guides.Add(new DockGuideTop());
                    if (dropTarget.CanDock(host, Direction.Right))
                        guides.Add(new DockGuideRight());
                    if (dropTarget.CanDock(host, Direction.Bottom))
                        guides.Add(new DockGuideBottom());

                    // Edge guides are shown only when the drop target accepts at least one edge of
                    // the host. With none, hasEdgeGuides stays false and the host is deactivated
                    // after the loop.
                    if (guides.Count > 0) {
                        this.SetActiveDockHost(host, guides.ToArray());
                        hasEdgeGuides = true;
                    }

                    // The filter is created on first use and reused on later calls.
                    if (dockTargetFilter == null)
                        dockTargetFilter = new Predicate<DependencyObject>(DockSite.IsHierarchyNode);
                    // With inOrder true the list is in pre-order, parents before children. It is
                    // reversed so the loop below meets the deepest matching node under the mouse first.
                    List<DependencyObject> targets = CollectDockTargets(host, dockTargetFilter, true);
                    targets.Reverse();

                    foreach (DependencyObject target in targets) {
                        // The dragged element itself is never offered as a target, and nodes that
                        // do not implement IDockTarget are passed over.
                        if ((object)target == (object)draggedObject || !(target is IDockTarget))
                            continue;

                        bool canDockLeft = dropTarget.CanDock(target, Direction.Left);
                        bool canDockTop = dropTarget.CanDock(target, Direction.Top);
                        bool canDockRight = dropTarget.CanDock(target, Direction.Right);
                        bool canDockBottom = dropTarget.CanDock(target, Direction.Bottom);
                        bool canDockContent = dropTarget.CanDock(target, Direction.Content);

                        // The capability checks run before the hit test, so a node that accepts no
                        // direction is skipped even when the pointer is over it.
                        if (!canDockLeft && !canDockTop && !canDockRight && !canDockBottom && !canDockContent)
                            continue;
                        if (!VisualTreeHelperExtended.IsMouseOver(target, e))
                            continue;

                        if (canDockContent) {
                            ToolWindowContainer container = target as ToolWindowContainer;
                            // Pointing at a tool window container's tab strip is a direct tabbed
                            // drop. It returns Content at once, before the cross guide, the
                            // overlay direction checks and the hiding of unused guides further
                            // down.
                            if (container != null && container.IsMouseOverTabs(e)) {
                                this.ResetDockState();
                                return new DropResult(container, Direction.Content);
                            }
                        }

                        // A new cross is built on each call, but SetActiveElement installs it only
                        // when the element changes and that element's overlay has no guide yet. A
                        // guide that already exists keeps the visibility flags it was first given.
                        DockGuideCross cross = new DockGuideCross();
                        cross.IsLeftVisible = canDockLeft;
                        cross.IsTopVisible = canDockTop;
                        cross.IsRightVisible = canDockRight;
                        cross.IsBottomVisible = canDockBottom;
                        cross.IsCenterVisible = canDockContent;
                        this.SetActiveElement(target, cross);
                        hasCrossGuide = true;
                        // Only the deepest matching node gets the cross, so nested containers
                        // under the pointer do not all show guides.
                        break;
                    }
                    break;
                }
            }

            // Guides from the previous call are hidden when this pass found none, so they do not
            // stay on screen after the pointer leaves.
            if (!hasEdgeGuides)
                this.SetActiveDockHost(null, null);
            if (!hasCrossGuide)
                this.SetActiveElement(null, null);

            // Host edge guides are checked before the cross. A Content answer from the host
            // overlay is ignored, so a centre drop falls through to the active element.
            if (dockHost != null) {
                Direction hostDirection = elementOverlays[dockHost].ResolveDirection(e);
                if (hostDirection != Direction.None && hostDirection != Direction.Content)
                    return new DropResult(dockHost, hostDirection);
            }

            // Unlike the host, the element overlay may return Content, which makes the result a
            // tabbed drop into that element.
            if (activeElement != null) {
                Direction elementDirection = elementOverlays[activeElement].ResolveDirection(e);
                if (elementDirection != Direction.None)
                    return new DropResult(activeElement as UIElement, elementDirection);
            }

            return DropResult.None;
        }

        /// <summary>
        /// Compared by reference, so repeated calls for the same element leave its overlay
        /// untouched. An element that is not a UIElement is still stored, but no overlay is shown
        /// for it.
        /// </summary>
        private void SetActiveElement(DependencyObject element, UIElement guide) {
            if ((object)activeElement == (object)element)
                return;

            if (activeElement != null)
                elementOverlays[activeElement].SetGuideVisible(false);

            UIElement uiElement = element as UIElement;
            if (uiElement != null) {
                DockGuideManager manager = this.GetElementOverlay(uiElement);
                if (!manager.HasGuide())
                    manager.SetGuide(guide);
                manager.SetGuideVisible(true);
            }

            activeElement = element;
        }

        /// <summary>
        /// Follows the same pattern as SetActiveElement, for the host's edge guides. Passing null
        /// hides the current host's guides and clears dockHost. A host passed with no guides is
        /// stored without any overlay being shown.
        /// </summary>
        private void SetActiveDockHost(DockHost host, UIElement[] guides) {
            if ((object)dockHost == (object)host)
                return;

            if (dockHost != null)
                elementOverlays[dockHost].SetEdgeGuidesVisible(false);

            if (host != null && guides != null && guides.Length > 0) {
                DockGuideManager manager = this.GetElementOverlay(host);
                if (!manager.HasEdgeGuides())
                    manager.SetEdgeGuides(guides);
                manager.SetEdgeGuidesVisible(true);
            }

            dockHost = host;
        }

        /// <summary>
        /// Called on each drag move. It returns the same result ResolveDropTarget produced, after
        /// bringing the preview in line with it.
        /// </summary>
        internal DropResult UpdateDropTarget(DependencyObject draggedObject, DropTargetBase dropTarget, MouseEventArgs e) {
            DropResult result = this.ResolveDropTarget(draggedObject, dropTarget, e);
            // The preview is rebuilt only when the target or direction changes. A change to None
            // only clears the selection, which also resets the stored target and direction.
            if ((object)dropTargetElement != (object)result.GetElement() || dockDirection != result.GetDirection()) {
                this.ClearSelection();
                if (result.GetDirection() != Direction.None) {
                    dropTargetElement = result.GetElement();
                    dockDirection = result.GetDirection();
                    DockGuideManager manager = this.GetElementOverlay(dropTargetElement);
                    // The preview is placed using bounds worked out from the dragged object and
                    // the full result.
                    manager.ShowPreview(dropTarget.CreateDropPreview(dropTargetElement, dockDirection), this.GetPlacementBounds(draggedObject, result));
                }
            }
            return result;
        }

        /// <summary>
        /// Both collections route their changes into the same HandleCollectionChanged method.
        /// </summary>
        private void InitializeCollections() {
            documentWindows = new DocumentWindowCollection();
            documentWindows.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnDocumentWindowsChanged);
            toolWindows = new ToolWindowCollection();
            toolWindows.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnToolWindowsChanged);
        }

        /// <summary>
        /// Dropping the cache makes the next EnsureWindowCache call rebuild it from
        /// readOnlyWindows.
        /// </summary>
        internal void ResetWindowCache() => cachedWindows = null;

        internal List<DependencyObject> FindDockTargets(Predicate<DependencyObject> filter, bool inOrder) {
            List<DependencyObject> targets = new List<DependencyObject>();
            // With inOrder the hosts are walked first to last, otherwise last to first, and the
            // bounds check covers both directions. An empty host list gives an empty result,
            // because the start index fails the condition either way.
            int step = inOrder ? 1 : -1;
            for (int index = inOrder ? 0 : dockHosts.Count - 1; index >= 0 && index < dockHosts.Count; index += step)
                targets.AddRange(CollectDockTargets(dockHosts[index], filter, inOrder));
            return targets;
        }

        /// <summary>
        /// Depth-first walk with an explicit stack instead of recursion. Each non-null node is
        /// tested with the filter before its children are queued, so parents always come before
        /// their descendants. With inOrder, children are pushed in reverse so they pop in their own
        /// order: a split with children A and B pushes B then A, giving the split, A and A's
        /// subtree, then B. Without inOrder, siblings come out last first. Nodes of other types are
        /// leaves, and a null Content is popped, skipped by the filter and matches no branch.
        /// </summary>
        internal static List<DependencyObject> CollectDockTargets(DependencyObject root, Predicate<DependencyObject> filter, bool inOrder) {
            Stack<DependencyObject> pending = new Stack<DependencyObject>();
            List<DependencyObject> targets = new List<DependencyObject>();
            pending.Push(root);

            while (pending.Count > 0) {
                DependencyObject node = pending.Pop();
                if (node != null && filter(node))
                    targets.Add(node);

                DockHost host = node as DockHost;
                if (host != null) {
                    pending.Push(host.Content as DependencyObject);
                    continue;
                }

                SplitContainer splitContainer = node as SplitContainer;
                if (splitContainer != null) {
                    List<FrameworkElement> children = new List<FrameworkElement>(splitContainer.Children);
                    if (inOrder)
                        children.Reverse();
                    foreach (FrameworkElement child in children)
                        pending.Push(child);
                    continue;
                }

                DockingWindowContainer container = node as DockingWindowContainer;
                if (container != null) {
                    ArrayList items = new ArrayList(container.Items);
                    if (inOrder)
                        items.Reverse();
                    foreach (DependencyObject item in items)
                        pending.Push(item);
                    continue;
                }

                Workspace workspace = node as Workspace;
                if (workspace != null) {
                    pending.Push(workspace.Content as DependencyObject);
                    continue;
                }

                TabbedMdiHost tabbedMdiHost = node as TabbedMdiHost;
                if (tabbedMdiHost != null)
                    pending.Push(tabbedMdiHost.Content as DependencyObject);
            }

            return targets;
        }

        internal DockHost[] DockHosts { get => dockHosts.ToArray(); }

        /// <summary>
        /// Built once and reused until ResetWindowCache clears it.
        /// </summary>
        internal void EnsureWindowCache() {
            if (cachedWindows != null)
                return;
            cachedWindows = new DockingWindowCollection();
            cachedWindows.AddRange(readOnlyWindows.ToArray(true));
        }

        /// <summary>
        /// Returns null instead of throwing when there are no windows; GetLastWindow behaves the
        /// same way.
        /// </summary>
        internal DockingWindow GetFirstWindow() {
            EnsureWindowCache();
            if (cachedWindows.Count > 0) return cachedWindows[0];
            else return null;
        }

        internal DockingWindow GetLastWindow() {
            EnsureWindowCache();
            if (cachedWindows.Count > 0) return cachedWindows[cachedWindows.Count - 1];
            else return null;
        }

        /// <summary>
        /// Only rafting hosts that currently have a window contribute, and they are listed in
        /// dockHosts order.
        /// </summary>
        internal IFloatingWindow[] GetRaftingWindows() {
            List<IFloatingWindow> windows = new List<IFloatingWindow>();
            foreach (DockHost host in dockHosts) {
                RaftingHost raftingHost = host as RaftingHost;
                if (raftingHost != null && raftingHost.RaftingWindow != null)
                    windows.Add(raftingHost.RaftingWindow);
            }
            return windows.ToArray();
        }

        internal IDockingWindowHost MdiHost { get => mdiHost; }

        private void OnDocumentWindowsChanged(object sender, NotifyCollectionChangedEventArgs e) => this.HandleCollectionChanged(e);

        /// <summary>
        /// The sender must be a RaftingHost or the cast throws. Moving it to index 0 makes
        /// ResolveDropTarget and a forward FindDockTargets examine it before other hosts, so the
        /// host brought to the front wins the hit test where hosts overlap.
        /// </summary>
        private void BringHostToFront(object sender, EventArgs e) {
            RaftingHost host = (RaftingHost)sender;
            dockHosts.Remove(host);
            dockHosts.Insert(0, host);
        }

        private void OnToolWindowsChanged(object sender, NotifyCollectionChangedEventArgs e) => this.HandleCollectionChanged(e);
    }
}
