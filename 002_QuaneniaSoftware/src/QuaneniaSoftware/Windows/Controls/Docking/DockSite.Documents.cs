using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.ComponentModel;
using System.Collections.Generic;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a container control that can host docked and floating tool and document windows.
	/// </summary>
	public partial class DockSite : System.Windows.Controls.Control, IDockTarget {

		#region Private Members

		// Cached predicates for CollectDockTargets and FindDockTargets, created on first use.
		private static Predicate<DependencyObject> isDockingWindow, isToolWindow, isDocumentWindow, fullScreenFilter, isAutoHideHost,
			isDockHost, dockWindowFilter, isPreviewWindow, isContainer, containerPredicate, dockTargetFilter;

		private static bool IsDocumentOrWorkspace(DependencyObject element) => element is DocumentWindow || element is Workspace;
		private static bool IsDockingWindowOrWorkspace(DependencyObject element) => element is DockingWindow || element is Workspace;
		private static bool IsSplitContainer(DependencyObject element) => element is SplitContainer;
		private static bool IsDockingWindowHost(DependencyObject element) => element is DockingWindow;
		private static bool IsDockingWindowItem(DependencyObject element) => element is DockingWindow;
		private static bool IsDockingWindowChild(DependencyObject element) => element is DockingWindow;
		private static bool IsDockingWindowElement(DependencyObject element) => element is DockingWindow;
		private static bool IsWindowHostChild(DependencyObject element) => element is ControlSizeTarget;
		private static bool IsWindowHostElement(DependencyObject element) => element is ControlSizeTarget;
		private static bool IsDockingWindowNode(DependencyObject element) => element is DockingWindow;
		private static bool IsHierarchyNode(DependencyObject element) => element is IHierarchyNode;
		private static bool IsRafted(DependencyObject element) => GetIsRafted(element);

		/// <summary>
		/// Activates the next <see cref="DockingWindow"/> with document-like docking capabilities in the <see cref="DockSite"/> to the last active window with document-like docking capabilities.
		/// </summary>
		/// <returns><see langword="true"/> if a docking window was activated; otherwise, <see langword="false"/>.</returns>
		public bool ActivateNextDocument() {
			return this.ActivateNextDocument(LastActiveDocument);
		}

		/// <summary>
		/// Activates the next <see cref="DockingWindow"/> with document-like docking capabilities in the <see cref="DockSite"/> to the specified window.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> with document-like docking capabilities to use as the starting point.</param>
		/// <returns><see langword="true"/> if a docking window was activated; otherwise, <see langword="false"/>.</returns>
		public bool ActivateNextDocument(DockingWindow window) {
			// Wraps around: past the last cached window, or from a window not in the cache
			// (including null), the first window is used.
			window = this.FindNextDocument(window);
			if (window == null) window = this.GetFirstWindow();

			return this.ActivateWindow(window);
		}

		/// <summary>
		/// Activates the previous <see cref="DockingWindow"/> with document-like docking capabilities in the <see cref="DockSite"/> to the last active window with document-like docking capabilities.
		/// </summary>
		/// <returns><see langword="true"/> if a docking window was activated; otherwise, <see langword="false"/>.</returns>
		public bool ActivatePreviousDocument() {
			return this.ActivatePreviousDocument(LastActiveDocument);
		}

		/// <summary>
		/// Activates the previous <see cref="DockingWindow"/> with document-like docking capabilities in the <see cref="DockSite"/> to the specified window.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> with document-like docking capabilities to use as the starting point.</param>
		/// <returns><see langword="true"/> if a docking window was activated; otherwise, <see langword="false"/>.</returns>
		public bool ActivatePreviousDocument(DockingWindow window) {
			// Wraps around the other way: before the first window, or from an unknown start, the
			// last window is used.
			window = this.FindPreviousDocument(window);
			if (window == null) window = this.GetLastWindow();

			return this.ActivateWindow(window);
		}

		/// <summary>
		/// Activates the primary document-like <see cref="DockingWindow"/> in the <see cref="DockSite"/>.
		/// </summary>
		/// <returns><see langword="true"/> if a docking window was activated; otherwise, <see langword="false"/>.</returns>
		public bool ActivatePrimaryDocument() {
			var window = this.LastActiveDocument;
			if (window == null) window = this.GetFirstWindow();
			// The workspace only gets keyboard focus when no document window could be activated,
			// so an open document always wins.
			if (this.ActivateWindow(window)) return true;

			if (this.workspace != null)
				return this.workspace.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));

			return false;
		}

		/// <summary>
		/// Closes the primary document-like <see cref="DockingWindow"/>.
		/// </summary>
		public bool ClosePrimaryDocument() {
			// Uses the last active document, falling back to the first window, so this closes the
			// same window that ActivatePrimaryDocument would pick.
			var window = this.LastActiveDocument;
			if (window == null) window = this.GetFirstWindow();
			return this.CloseWindow(window, DisplayMode.Hidden, false);
		}

		/// <summary>
		/// Runs the duplicate-ID check before any add or remove is applied, so a collision found in
		/// the tool or document collections throws before any window is registered or closed.
		/// </summary>
		private void HandleCollectionChanged(NotifyCollectionChangedEventArgs e) {
			this.ValidateUniqueIds();
			
			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
					// Items that are not DockingWindow instances are skipped; only docking windows
					// are bound to this dock site.
					foreach (var item in e.NewItems) {
						var window = item as DockingWindow;
						if (window != null)
							this.SetRegisteredDockSite(window, true);
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					// An open window is closed first and then unregistered, so it leaves this site
					// in a closed state.
					foreach (var item in e.OldItems) {
						var window = item as DockingWindow;
						if (window != null) {
							if (window.IsOpen)
								window.Close();
							this.SetRegisteredDockSite(window, false);
						}
					}
					break;
				// Reordering changes neither membership nor registration, so there is nothing to
				// do.
				case NotifyCollectionChangedAction.Move:
					break;
				// Bulk replace or reset is rejected at run time because old and new items cannot
				// be registered or unregistered one by one; in the designer it is ignored so the
				// surface still loads.
				case NotifyCollectionChangedAction.Replace:
				case NotifyCollectionChangedAction.Reset:
					if (DesignerProperties.GetIsInDesignMode(this))
						return;
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Registration comes first, so a window already owned by another dock site throws before
		/// either collection is changed.
		/// </summary>
		private void TrackWindow(DockingWindow window) {
			this.SetRegisteredDockSite(window, true);

			// Update the tool and document window collections
			var tool = window as ToolWindow;
			if (tool != null) {
				// Already-tracked windows are skipped, so repeated attach calls never produce
				// duplicate entries.
				if (toolWindows.Contains(tool)) return;

				toolWindows.Add(tool);
				return;
			}

			var document = window as DocumentWindow;
			if (document != null) {
				if (documentWindows.Contains(document)) return;

				documentWindows.Add(document);
			}
		}

		/// <summary>
		/// Each child is handled by the first type it matches, in this order, so a DockingWindow is
		/// never also treated as a host or workspace.
		/// </summary>
		private void AttachChild(DependencyObject element) {
			var window = element as DockingWindow;
			if (window != null) {
				// Windows that serve as item containers are not tracked from here.
				if (!window.IsContainerForItem)
					this.TrackWindow(window);
				return;
			}

			var dockHost = element as DockHost;
			if (dockHost != null) {
				var raftingHost = dockHost as RaftingHost;
				dockHosts.Add(dockHost);
				dockHost.LayoutChanged += this.HandleDockHostLayoutChanged;
				if (raftingHost != null)
					raftingHost.Activated += this.BringHostToFront;
				return;
			}

			// Ensure this is only the first workspace
			var newWorkspace = element as Workspace;
			// Only one workspace is allowed per dock site; a second one throws instead of
			// replacing the first.
			if (newWorkspace != null) {
				if (this.workspace != null)
					throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteMultipleWorkspaces));

				this.workspace = newWorkspace;
				return;
			}

			// The last IDockingWindowHost attached becomes the MDI host and drives HasMdi.
			var host = element as IDockingWindowHost;
			if (host != null)
				this.mdiHost = host;
		}

		/// <summary>
		/// Unregistration comes first; the Contains checks make removing an untracked window do
		/// nothing.
		/// </summary>
		internal void RemoveTrackedWindow(DockingWindow window) {
			this.SetRegisteredDockSite(window, false);

			var tool = window as ToolWindow;
			if (tool != null) {
				if (toolWindows.Contains(tool))
					toolWindows.Remove(tool);
				return;
			}

			var document = window as DocumentWindow;
			if (document != null) {
				if (documentWindows.Contains(document))
					documentWindows.Remove(document);
			}
		}

		/// <summary>
		/// The handlers removed here are the same ones AttachChild adds, so a detached host raises
		/// no more events into this site.
		/// </summary>
		private void DetachChild(DependencyObject element) {
			var dockHost = element as DockHost;
			if (dockHost != null) {
				var raftingHost = dockHost as RaftingHost;
				dockHosts.Remove(dockHost);
				dockHost.LayoutChanged -= this.HandleDockHostLayoutChanged;
				if (raftingHost != null)
					raftingHost.Activated -= this.BringHostToFront;
				return;
			}

			if (element is Workspace) {
				this.workspace = null;
				return;
			}

			var host = element as IDockingWindowHost;
			// The MDI host is cleared only if it is this same host, so detaching some other host
			// keeps the current one.
			if (host != null && this.mdiHost == host)
				this.mdiHost = null;
		}

		private void SetRegisteredDockSite(DockingWindow window, Boolean register) {
			if (register) {
				// Registering with the site that already owns the window does nothing, so repeated
				// registration calls are allowed.
				if (window.RegisteredDockSite == this) return;

				// A window may belong to only one dock site at a time.
				if (window.RegisteredDockSite != null)
					throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteDockingWindowAlreadyRegistered, window.Title));

				window.RegisteredDockSite = this;
			}
			else if (window.RegisteredDockSite == this) window.RegisteredDockSite = null;
		}

		/// <summary>
		/// Tool and document windows share one ID space; for example, a tool window and a document
		/// window with the same Guid throw on the second one.
		/// </summary>
		private void ValidateUniqueIds() {
			// Ensure unique Ids
			var uniqueIds = new Dictionary<Guid, Boolean>();
			foreach (var window in toolWindows) {
				if (uniqueIds.ContainsKey(window.UniqueId)) throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteRegistryAlreadyContainsDockingWindow, window.UniqueId));
				uniqueIds[window.UniqueId] = true;
			}
			foreach (var window in documentWindows) {
				if (uniqueIds.ContainsKey(window.UniqueId)) throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteRegistryAlreadyContainsDockingWindow, window.UniqueId));
				uniqueIds[window.UniqueId] = true;
			}
		}

		#endregion

		/// <summary>
		/// Finds the next document-like <see cref="DockingWindow"/> moving forward in the <see cref="DockSite"/> from the specified window.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> with document-like docking capabilities to use as the starting point.</param>
		/// <returns>The next document-like <see cref="DockingWindow"/> if one is found; otherwise, <c>null</c>.</returns>
		public DockingWindow FindNextDocument(DockingWindow window) {
			this.EnsureWindowCache();
			// The cache is rebuilt before the lookup; a window not in the cache (including null)
			// gives -1 and so null.
			var index = cachedWindows.IndexOf(window);

			if (index == -1) return null;
			// No wrap here: the last window has no next and gives null, which callers turn into a
			// wrap.
			if (index < cachedWindows.Count - 1) return cachedWindows[index + 1];

			return null;
		}

		/// <summary>
		/// Finds the previous document-like <see cref="DockingWindow"/> moving backward in the <see cref="DockSite"/> from the specified window.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> with document-like docking capabilities to use as the starting point.</param>
		/// <returns>The previous document-like <see cref="DockingWindow"/> if one is found; otherwise, <c>null</c>.</returns>
		public DockingWindow FindPreviousDocument(DockingWindow window) {
			this.EnsureWindowCache();
			var index = cachedWindows.IndexOf(window);

			if (index == -1) return null;
			// The first window has no previous and gives null.
			if (index > 0) return cachedWindows[index - 1];

			return null;
		}

		/// <summary>
		/// Returns the <see cref="DockingWindow"/> that has the specified unique identifier.
		/// </summary>
		/// <param name="uniqueId">The <see cref="Guid"/> of the <see cref="DockingWindow"/> to get.</param>
		/// <returns>The specified <see cref="DockingWindow"/> instance or <c>null</c> if no match was found.</returns>
		public DockingWindow GetDockingWindow(Guid uniqueId) {
			// Tool windows are searched before documents, so on a shared ID the tool window is
			// returned.
			DockingWindow window = this.toolWindows[uniqueId];
			if (window == null) window = this.documentWindows[uniqueId];
			return window;
		}

		/// <summary>
		/// Returns the <see cref="DockingWindow"/> that has the specified name.
		/// </summary>
		/// <param name="name">The name of the <see cref="DockingWindow"/> to get.</param>
		/// <returns>The specified <see cref="DockingWindow"/> instance or <c>null</c> if no match was found.</returns>
		public DockingWindow GetDockingWindow(String name) {
			// As with the ID lookup, a tool window wins over a document window that has the same
			// name.
			DockingWindow window = this.toolWindows[name];
			if (window == null) window = this.documentWindows[name];
			return window;
		}

		/// <summary>
		/// Gets whether the <see cref="DockSite"/> contains a host which is configured to support MDI windows.
		/// </summary>
		/// <value><c>true</c> if the <see cref="DockSite"/> contains a host which is configured to support MDI windows; otherwise, <c>false</c>.</value>
		public Boolean HasMdi => this.mdiHost != null;

		/// <summary>
		/// Gets the collection of <see cref="DockingWindow"/> instances with document-like docking capabilities in the <see cref="DockSite"/>.
		/// </summary>
		/// <value>A <see cref="DocumentWindowCollection"/> containing the <see cref="DockingWindow"/> instances with document-like docking capabilities in the <see cref="DockSite"/>.</value>
		public DocumentWindowCollection DocumentWindows => this.documentWindows;

		/// <summary>
		/// Gets the first <see cref="Workspace"/> that was encountered in the tree structure of the <see cref="DockSite"/>.
		/// </summary>
		/// <value>The first <see cref="Workspace"/> or <c>null</c> if one was not found.</value>
		public Workspace Workspace => this.workspace;

		/// <summary>
		/// Gets the collection of <see cref="ToolWindow"/> instances.
		/// </summary>
		/// <value>A <see cref="ToolWindowCollection"/> containing the <see cref="ToolWindow"/> instances.</value>
		public ToolWindowCollection ToolWindows => this.toolWindows;

		#region Internal Members

		/// <summary>
		/// Validator that accepts only values of 2 or more.
		/// </summary>
		private static bool IsValueAtLeastTwo(object value) => ValidationHelper.ValidateDoubleIsGreaterThanOrEqual(value, 2);

		private object ActivateOrDefer(object value) {
			// Windows are shown right away only while this site is not visible and hosted rafting
			// windows are not in use; the return value is always null.
			if (!this.IsVisible && !this.UseHostedRaftingWindowsResolved)
				this.ProcessAllTargets(DisplayMode.Shown);

			return null;
		}

		private DependencyObject ResolveSplitParent(FrameworkElement element) {
			// The resolved element takes over the preferred split size of the element it was
			// resolved from, so replacing it keeps the layout.
			var target = DispatchByType(element);
			if (target != null)
				SplitContainer.SetPreferredSize(target, SplitContainer.GetPreferredSize(element));
			return target;
		}

		private object ResolveDependencyObject(object value) => DispatchByType(value as DependencyObject);

		#endregion
	}
}
