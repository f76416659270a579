/*
 * Docking-window state and layout helpers for the dock site. TrackWindowState records each window
 * host by unique id in the docked or floating dictionary that GetWindowsForState picks, and
 * RestoreWindowLayout later removes any host whose id is missing from the dictionary for its
 * current state. Other methods wrap windows in containers, reorder a window inside its container,
 * and build floating and preview windows whose kind depends on UseHostedRaftingWindowsResolved.
 * One DockGuideManager is cached per element in elementOverlays: ClearSelection deactivates the
 * one for the current drop target, and ClearElementOverlays detaches and discards them all.
 */
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Themes;
using System.Windows.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System.Windows.Markup;
using System.Windows;
using QuaneniaSoftware.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a container for <see cref="DockingWindow"/>s added as children and which hosts the collection of <see cref="DockHost"/> children.
	/// </summary>
	public partial class DockSite : Control, IDockTarget {

	    // Methods
        private static TabbedMdiContainer FindLastMdiContainer(FrameworkElement element, Orientation orientation) {
            // Returns null at once unless the element is a SplitContainer; otherwise it looks for
            // a child TabbedMdiContainer that holds windows.
            SplitContainer splitContainer = element as SplitContainer;
            if (splitContainer == null)
                return null;

            // Counts the child TabbedMdiContainers that currently hold windows; the scan direction
            // does not affect the count.
            int count = 0;
            for (int index = splitContainer.Children.Count - 1; index >= 0; index--) {
                TabbedMdiContainer container = splitContainer.Children[index] as TabbedMdiContainer;
                if ((container != null) && container.HasWindows)
                    count++;
            }

            // A split whose orientation differs from the requested one is accepted only when
            // exactly one such container exists. For example, a vertical split holding two MDI
            // containers with windows gives null for a horizontal request, while one holding a
            // single container gives that container.
            if ((splitContainer.Orientation != orientation) && (count != 1))
                return null;

            // Scans from the last child backwards, so the highest-index container with windows is
            // returned. A matching split with no such container falls through to null.
            for (int index = splitContainer.Children.Count - 1; index >= 0; index--) {
                TabbedMdiContainer container = splitContainer.Children[index] as TabbedMdiContainer;
                if ((container != null) && container.HasWindows)
                    return container;
            }
            return null;
        }

        private static DependencyObject WrapInContainer(DependencyObject obj, bool isDocument) {
            DockingWindowContainer container;
            // Objects that are not DockingWindows are returned unchanged, so a caller can pass a
            // container that was already built.
            DockingWindow window = obj as DockingWindow;
            if (window == null)
            {
                return obj;
            }
            // Documents are wrapped in a TabbedMdiContainer and tool windows in a
            // ToolWindowContainer.
            if (isDocument)
            {
                container = new TabbedMdiContainer();
            }
            else
            {
                container = new ToolWindowContainer();
            }
            // The window's size is copied onto the new container before the window is added, so
            // the container starts at the window's size.
            CopyControlSize(window, container);
            container.Items.Add(window);
            return container;
        }

        private Dictionary<Guid, ControlSizeTarget> GetWindowsForState(DockingWindowState state) {
            // Undocked and Floating share the floating dictionary. Any other state yields null,
            // which the callers treat as a state that is not tracked.
            switch (state)
            {
                case DockingWindowState.Docked:
                    return this.dockedWindows;

                case DockingWindowState.Undocked:
                case DockingWindowState.Floating:
                    return this.floatingWindows;
            }
            return null;
        }

        internal static void MoveWindowToIndex(DockingWindow window, int newIndex) {
            // The window's host is registered before the change so that RaiseLayoutChanged can
            // report it once the move is done.
            DockHostRegistry registry = new DockHostRegistry();
            registry.RegisterHost(window);
            DockingWindowContainer parentContainer = window.ParentContainer;
            int index = parentContainer.Items.IndexOf(window);
            if ((index < 0) || (index >= parentContainer.Items.Count))
            {
                throw new ArgumentOutOfRangeException("newIndex");
            }
            // newIndex must lie within the current item count. The item is removed and then
            // inserted at newIndex. For example, with items [a,b,c], moving a from 0 to 2 leaves
            // [b,c] and then gives [b,c,a].
            if ((newIndex < 0) || (newIndex >= parentContainer.Items.Count))
            {
                throw new ArgumentOutOfRangeException("newIndex");
            }
            // Moving to the same index does nothing and raises no layout change.
            if (index == newIndex)
            {
                return;
            }
            try {
                // BeginInit and EndInit bracket the removal and insertion as one batch, and the
                // finally block ensures EndInit runs even if either step throws.
                parentContainer.BeginInit();
                // IsSelected is saved before the removal and restored after the insertion, so the
                // window keeps its selection state through the move.
                bool isSelected = window.IsSelected;
                parentContainer.Items.RemoveAt(index);
                parentContainer.Items.Insert(newIndex, window);
                window.IsSelected = isSelected;
            }
            finally {
                parentContainer.EndInit();
            }
            // Raised only after EndInit, and only when the window actually moved.
            registry.RaiseLayoutChanged();
        }

        private void RestoreWindowLayout(DockHostRegistry registry) {
            // The predicate is created on first use and kept in a static field for later calls.
            if (isContainer == null)
            {
                isContainer = new Predicate<DependencyObject>(DockSite.IsWindowHostElement);
            }
            // Each host element found is checked against the tracking dictionary for its own
            // state. Hosts whose id is absent are registered and removed from their container.
            // Hosts whose state has no dictionary are left in place.
            foreach (DependencyObject item in this.FindDockTargets(isContainer, false)) {
                ControlSizeTarget target = (ControlSizeTarget)item;
                DockingWindowState state = DockingWindow.GetState(target);
                Dictionary<Guid, ControlSizeTarget> dictionary = this.GetWindowsForState(state);
                if ((dictionary != null) && !dictionary.ContainsKey(target.GetUniqueId()))
                {
                    registry.RegisterHost(target);
                    RemoveFromContainer(target);
                }
            }
        }

        private static void ApplyStateRecursively(DependencyObject obj) {
            // A null root makes this a no-op.
            if (obj == null)
            {
                return;
            }
            if (containerPredicate == null)
            {
                containerPredicate = new Predicate<DependencyObject>(DockSite.IsDockingWindowNode);
            }
            // Gathers the docking-window nodes under obj and then syncs their State properties.
            List<DependencyObject> objects = CollectDockTargets(obj, containerPredicate, true);
            SetWindowStates(objects);
        }

        private static void SetWindowStates(IList windows) {
            if (windows == null)
            {
                return;
            }
            // The foreach casts every item to DockingWindow, so the list must contain only
            // DockingWindows.
            foreach (DockingWindow current in windows) {
                DockingWindowState windowState = DockingWindow.GetState(current);
                // Only open windows are updated, and only when State differs from the attached
                // state read by GetState, which avoids redundant sets.
                if (current.IsOpen && (current.State != windowState))
                {
                    current.State = windowState;
                }
            }
        }

        internal void TrackWindowState(DependencyObject obj, DockingWindowState state) {
            // States that have no tracking dictionary are ignored.
            Dictionary<Guid, ControlSizeTarget> dictionary = this.GetWindowsForState(state);
            if (dictionary == null)
            {
                return;
            }
            ControlSizeTarget target = obj as ControlSizeTarget;
            if (target != null)
            {
                // The indexer adds or overwrites by id, so tracking the same target twice keeps a
                // single entry.
                dictionary[target.GetUniqueId()] = target;
                return;
            }
            // A hierarchy node that is not a ControlSizeTarget has its id removed from the state's
            // dictionary instead. Removing an id that is absent leaves the dictionary unchanged.
            if (obj is IHierarchyNode)
            {
                dictionary.Remove(GetUniqueId(obj));
            }
        }

        internal DockHost CreateDockHost() {
            return new DockHost();
        }

        internal static DropTargetBase CreateWindowAdapter(DependencyObject target, bool canDockToSelf) {
            return new DocumentDropTarget(target, canDockToSelf);
        }

        internal IPreviewWindow CreatePreviewWindow(DependencyObject target) {
            // With hosted rafting windows the preview is a PreviewOverlay; otherwise a
            // DefaultPreviewWindow is used.
            if (this.UseHostedRaftingWindowsResolved)
            {
                return new PreviewOverlay(target);
            }
            return CreateDefaultPreviewWindow(target);
        }

        private static IPreviewWindow CreateDefaultPreviewWindow(DependencyObject target) {
            return new DefaultPreviewWindow(target);
        }

        internal RaftingHost CreateRaftingHost() {
            RaftingHost host = new RaftingHost();
            // The host is handed this site before it is returned.
            host.DockSite = this;
            return host;
        }

        internal IFloatingWindow CreateRaftingWindow(RaftingHost host) {
            if (this.UseHostedRaftingWindowsResolved)
            {
                // Hosted mode gives a RaftingWindowControl; otherwise a FloatingHostWindow is used
                // whose settings are bound to this site.
                return new RaftingWindowControl(host);
            }
            return this.CreateBoundRaftingWindow(host);
        }

        private IFloatingWindow CreateBoundRaftingWindow(RaftingHost host) {
            FloatingHostWindow control = new FloatingHostWindow(host);
            // Each binding makes the floating window follow this site's value for that property,
            // and the last one carries over the theme from ThemeManager.
            control.SetBinding(CanToolWindowsAttachProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsAttachProperty));
            control.SetBinding(CanToolWindowsAutoHideProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsAutoHideProperty));
            control.SetBinding(CanToolWindowsBecomeDocumentsProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsBecomeDocumentsProperty));
            control.SetBinding(CanToolWindowsCloseProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsCloseProperty));
            control.SetBinding(CanToolWindowsDockBottomProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsDockBottomProperty));
            control.SetBinding(CanToolWindowsDockLeftProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsDockLeftProperty));
            control.SetBinding(CanToolWindowsDockRightProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsDockRightProperty));
            control.SetBinding(CanToolWindowsDockTopProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsDockTopProperty));
            control.SetBinding(CanToolWindowsDragProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsDragProperty));
            control.SetBinding(CanToolWindowsRaftProperty, DockingLayoutHelper.CreatePropertyBinding(this, CanToolWindowsRaftProperty));
            control.SetBinding(SplitterSizeProperty, DockingLayoutHelper.CreatePropertyBinding(this, SplitterSizeProperty));
            control.SetBinding(ToolWindowsHaveOptionsProperty, DockingLayoutHelper.CreatePropertyBinding(this, ToolWindowsHaveOptionsProperty));
            control.SetBinding(ToolWindowsHaveTitleBarsProperty, DockingLayoutHelper.CreatePropertyBinding(this, ToolWindowsHaveTitleBarsProperty));
            control.SetBinding(ToolWindowTransitionSelectorProperty, DockingLayoutHelper.CreatePropertyBinding(this, ToolWindowTransitionSelectorProperty));
            control.SetBinding(ThemeManager.ThemeProperty, DockingLayoutHelper.CreatePropertyBinding(this, ThemeManager.ThemeProperty));
            return control;
        }

        internal static DropTargetBase CreateToolWindowAdapter(DependencyObject target) {
            return new DockTargetFilter(target);
        }

        internal void ClearElementOverlays() {
            // ClearSelection runs first so that the drop-target overlay is deactivated while it is
            // still in the dictionary; after Clear that lookup would find nothing.
            this.ClearSelection();
            foreach (DockGuideManager overlay in this.elementOverlays.Values) {
                overlay.Detach();
            }
            // The cached dock host and active element references are dropped together with the
            // overlays.
            this.dockHost = null;
            this.activeElement = null;
            this.elementOverlays.Clear();
        }

        private DockGuideManager GetElementOverlay(UIElement element) {
            DockGuideManager overlay;
            // Creates and caches at most one DockGuideManager per element.
            if (!this.elementOverlays.TryGetValue(element, out overlay))
            {
                overlay = new DockGuideManager(element);
                this.elementOverlays[element] = overlay;
            }
            return overlay;
        }

        private Rect GetPlacementBounds(DependencyObject window, DropResult result) {
            Rect rect = new Rect();
            // Left and Right count as horizontal, and Top and Bottom as vertical. Any other
            // direction makes the preview fill the container.
            bool isHorizontal = (result.GetDirection() == Direction.Left) || (result.GetDirection() == Direction.Right);
            bool isVertical = (result.GetDirection() == Direction.Top) || (result.GetDirection() == Direction.Bottom);

            UIElement element = result.GetControl();
            // If the drop control's logical parent is a SplitContainer whose orientation matches
            // the drop direction, the preview is sized against the whole split instead of the
            // single control.
            SplitContainer splitContainer = LogicalTreeHelper.GetParent(element) as SplitContainer;
            if (splitContainer != null)
            {
                if ((splitContainer.Orientation == Orientation.Horizontal) && isHorizontal)
                    element = splitContainer;
                else if ((splitContainer.Orientation == Orientation.Vertical) && isVertical)
                    element = splitContainer;
            }

            // A Workspace target is treated as Docked; any other target uses its attached state,
            // which selects the window's stored size.
            DockingWindowState windowState = (result.GetControl() is Workspace) ? DockingWindowState.Docked : DockingWindow.GetState(result.GetControl());
            // RenderSize is used when the arrange pass is valid; otherwise the stored control size
            // stands in.
            Size targetSize = result.GetControl().IsArrangeValid ? result.GetControl().RenderSize : GetControlSize(result.GetControl());
            Size containerSize = element.IsArrangeValid ? element.RenderSize : GetControlSize(element);
            Size stateSize = GetControlSizeForState(window, windowState);
            double extent = 0.0;

            // The extent is capped at half the container. For example, a stored width of 300 in a
            // container 400 wide gives min(300, 200) = 200, so the rect is 200 wide by the
            // container's height.
            if (isHorizontal)
            {
                extent = Math.Min(stateSize.Width, containerSize.Width / 2.0);
                rect.Size = new Size(extent, containerSize.Height);
            }
            else if (isVertical)
            {
                extent = Math.Min(stateSize.Height, containerSize.Height / 2.0);
                rect.Size = new Size(containerSize.Width, extent);
            }
            else
            {
                rect.Size = containerSize;
            }

            // Right and Bottom drops move the rect to the far edge of the target. For example, a
            // target 400 wide with an extent of 200 gives X = 200. Left and Top keep the origin at
            // 0.
            if (result.GetDirection() == Direction.Right)
                rect.X = targetSize.Width - extent;
            else if (result.GetDirection() == Direction.Bottom)
                rect.Y = targetSize.Height - extent;
            return rect;
        }

        internal void ResetDockState() {
            // Clears the active dock host and the active element together.
            this.SetActiveDockHost(null, null);
            this.SetActiveElement(null, null);
        }

        internal void ResetDockSite() {
            // Does the same as ResetDockState and also clears the drop-target selection.
            this.ResetDockState();
            this.ClearSelection();
        }

        private void ClearSelection() {
            DockGuideManager overlay;
            // Turns off the overlay for the current drop target if one is cached, then forgets the
            // target and resets the direction to None.
            if ((this.dropTargetElement != null) && this.elementOverlays.TryGetValue(this.dropTargetElement, out overlay))
            {
                overlay.SetIsActive(false);
            }
            this.dropTargetElement = null;
            this.dockDirection = Direction.None;
        }
	}
}
