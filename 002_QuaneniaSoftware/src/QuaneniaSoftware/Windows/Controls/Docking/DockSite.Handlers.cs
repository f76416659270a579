/*
 * Builds the context menu for docking windows, reacts to dependency property changes, lifecycle
 * and routed events, and carries out the docking commands for `DockSite`. It also exposes CLR
 * wrappers over its dependency properties. The static event and command handlers cast `sender` to
 * `DockSite` or `DockingWindow` and forward to instance members, so each handler only works when
 * registered on that type. `Loaded` creates a `LicenseToken` and `Unloaded` disposes it, so a site
 * that is loaded again gets a new token. The move commands find their target through
 * `FindMoveTarget`, and the auto-hide commands go through `FindAutoHideItem` and
 * `FindAutoHideWindow`.
 */
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;

namespace QuaneniaSoftware.Windows.Controls.Docking {
  /// <summary>
  /// Represents a collection of dockable panes.
  /// </summary>
  public partial class DockSite : Control, IDockTarget {
    /// <summary>
    /// Fills the menu only when none was supplied and a window is given, but raises the event in
    /// every case. Tool windows get float, dockable, document (only with MDI) and auto-hide items,
    /// every window gets Close, and tabbed documents also get move items. Example: a tool window in
    /// Document state under a `TabbedMdiHost` whose tab group shows 3 items gets 5 items.
    /// `separatorIndex` is then 5, the split items make 7, and a separator goes in at 5.
    /// </summary>
    internal void PopulateWindowContextMenu(DockingWindowContextMenuEventArgs e, FrameworkElement target) {
      if (e.ContextMenu == null && e.Window != null) {
        // A standard MDI host gives false here, so its documents get no move items.
        bool isTabbedDocument = e.Window.State == DockingWindowState.Document && mdiHost is TabbedMdiHost;
        if (isTabbedDocument && e.ContextMenu == null)
          e.ContextMenu = new ContextMenu();
        // Non-tool windows, such as documents, skip the state items and go straight to Close.
        ToolWindow toolWindow = e.Window as ToolWindow;
        if (toolWindow != null) {
          if (e.ContextMenu == null)
            e.ContextMenu = new ContextMenu();
          MenuItem floatingItem = new MenuItem();
          floatingItem.Command = DockingCommands.MakeFloating;
          floatingItem.CommandTarget = toolWindow;
          floatingItem.IsCheckable = true;
          // Each item is checkable and checked from the current state. Dockable counts both
          // `Docked` and `Undocked`, so exactly one state item can be checked for the common
          // states.
          floatingItem.IsChecked = toolWindow.State == DockingWindowState.Floating;
          e.ContextMenu.Items.Add(floatingItem);
          MenuItem dockableItem = new MenuItem();
          dockableItem.Command = DockingCommands.MakeDockable;
          dockableItem.CommandTarget = toolWindow;
          dockableItem.IsCheckable = true;
          dockableItem.IsChecked = toolWindow.State == DockingWindowState.Docked || toolWindow.State == DockingWindowState.Undocked;
          e.ContextMenu.Items.Add(dockableItem);
          // The document choice appears only when the site has an MDI host.
          if (HasMdi) {
            MenuItem documentItem = new MenuItem();
            documentItem.Command = DockingCommands.MakeDocument;
            documentItem.CommandTarget = toolWindow;
            documentItem.IsCheckable = true;
            documentItem.IsChecked = toolWindow.State == DockingWindowState.Document;
            e.ContextMenu.Items.Add(documentItem);
          }
          MenuItem autoHideItem = new MenuItem();
          autoHideItem.Command = DockingCommands.ToggleWindowAutoHideState;
          // A supplied `target` (for example a container) takes priority over the tool window. The
          // command handler then resolves it through `FindAutoHideItem`, which can auto-hide a
          // whole container.
          FrameworkElement autoHideTarget = toolWindow;
          if (target != null)
            autoHideTarget = target;
          autoHideItem.CommandTarget = autoHideTarget;
          autoHideItem.IsCheckable = true;
          autoHideItem.IsChecked = toolWindow.State == DockingWindowState.AutoHide;
          e.ContextMenu.Items.Add(autoHideItem);
        }
        if (e.ContextMenu == null)
          e.ContextMenu = new ContextMenu();
        MenuItem closeItem = new MenuItem();
        closeItem.Command = DockingCommands.CloseWindow;
        // For a non-tool window with no `target`, `element` stays null and the Close item gets no
        // explicit command target.
        FrameworkElement element = toolWindow;
        if (target != null)
          element = target;
        closeItem.CommandTarget = element;
        e.ContextMenu.Items.Add(closeItem);
        if (isTabbedDocument) {
          // The count is taken before any move item is added, so a separator inserted here lands
          // between Close and the move items.
          int separatorIndex = e.ContextMenu.Items.Count;
          // The split items need more than one visual item in the group, the same test
          // `OnMoveToNewContainerCanExecute` applies.
          if (e.Window.ParentContainer != null && e.Window.ParentContainer.VisualItems.Length > 1) {
            MenuItem horizontalItem = new MenuItem();
            horizontalItem.Command = DockingCommands.MoveToNewHorizontalContainer;
            horizontalItem.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(horizontalItem);
            MenuItem verticalItem = new MenuItem();
            verticalItem.Command = DockingCommands.MoveToNewVerticalContainer;
            verticalItem.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(verticalItem);
          }
          // These checks look up neighbours from `target`. The command handlers look them up from
          // the window's parent container through `FindMoveTarget`.
          if (target != null && FindPreviousMdiContainer(target) != null) {
            MenuItem previousItem = new MenuItem();
            previousItem.Command = DockingCommands.MoveToPreviousContainer;
            previousItem.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(previousItem);
          }
          if (target != null && FindNextMdiContainer(target) != null) {
            MenuItem nextItem = new MenuItem();
            nextItem.Command = DockingCommands.MoveToNextContainer;
            nextItem.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(nextItem);
          }
          // The separator goes in only if at least one move item was added after the index was
          // taken.
          if (separatorIndex > 0 && e.ContextMenu.Items.Count != separatorIndex)
            e.ContextMenu.Items.Insert(separatorIndex, new Separator());
        }
      }
      // Raised even when the menu was already set, so listeners can change the prepared menu or
      // one supplied earlier.
      this.RaiseEvent(e);
    }

    /// <summary>
    /// Throws `ArgumentNullException` for null. Otherwise it reads
    /// `IsFloatingWindowDragEnabledProperty` and unboxes it as `bool`, so the stored value must be
    /// a bool.
    /// </summary>
    internal static bool GetIsHosted(DependencyObject obj) {
      int stringIndex = 2;
      if (obj == null)
        throw new ArgumentNullException(Module.DecryptString("", stringIndex));
      return (bool) obj.GetValue(IsFloatingWindowDragEnabledProperty);
    }

    /// <summary>
    /// Throws `ArgumentNullException` for null. Otherwise it writes
    /// `IsFloatingWindowDragEnabledProperty` on `obj`.
    /// </summary>
    internal static void SetIsHosted(DependencyObject obj, bool value) {
      int stringIndex = 0;
      if (obj == null)
        throw new ArgumentNullException(Module.DecryptString("", stringIndex));
      obj.SetValue(IsFloatingWindowDragEnabledProperty, value);
    }

    /// <summary>
    /// Throws `ArgumentNullException` for null. Otherwise it reads
    /// `IsHostedRaftingWindowsDisabledProperty` and unboxes it as `bool`.
    /// </summary>
    internal static bool GetIsRafted(DependencyObject obj) {
      int stringIndex = 11;
      if (obj == null)
        throw new ArgumentNullException(Module.DecryptString("", stringIndex));
      return (bool) obj.GetValue(IsHostedRaftingWindowsDisabledProperty);
    }

    /// <summary>
    /// Throws `ArgumentNullException` for null. Otherwise it writes
    /// `IsHostedRaftingWindowsDisabledProperty` on `obj`.
    /// </summary>
    internal static void SetIsRafted(DependencyObject obj, bool value) {
      int stringIndex = 3;
      if (obj == null)
        throw new ArgumentNullException(Module.DecryptString("", stringIndex));
      obj.SetValue(IsHostedRaftingWindowsDisabledProperty, value);
    }

    /// <summary>
    /// Collects targets that match the `IsRafted` predicate and returns true if there is at least
    /// one. The delegate is created on first use and kept in `isDockingWindow`, so later calls
    /// reuse it.
    /// </summary>
    internal static bool HasDockSiteAncestor(DependencyObject obj) {
      List<DependencyObject> matches = CollectDockTargets(obj, isDockingWindow ?? (isDockingWindow = new Predicate<DependencyObject>(IsRafted)), false);
      return matches.Count > 0;
    }

    /// <summary>
    /// Passes false, so the current full-screen mode decides which predicate is used.
    /// </summary>
    internal bool ContainsMatchingDockSite(DependencyObject obj) {
      return this.FindMatchingDockSites(obj, false);
    }

    /// <summary>
    /// In full screen, unless `ignoreFullScreen` is set, only `IsDocumentOrWorkspace` matches.
    /// Otherwise `IsDockingWindowOrWorkspace` matches. Each delegate is created once and cached in
    /// its own field.
    /// </summary>
    internal bool FindMatchingDockSites(DependencyObject obj, bool ignoreFullScreen) {
      Predicate<DependencyObject> predicate = FullScreen && !ignoreFullScreen
        ? isToolWindow ?? (isToolWindow = new Predicate<DependencyObject>(IsDocumentOrWorkspace))
        : isDocumentWindow ?? (isDocumentWindow = new Predicate<DependencyObject>(IsDockingWindowOrWorkspace));
      return CollectDockTargets(obj, predicate, false).Count > 0;
    }

    /// <summary>
    /// Old and new values are converted with `as`, so a value that is not a `DockingWindow` arrives
    /// as null.
    /// </summary>
    private static void OnActiveWindowPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      DockSite dockSite = (DockSite) obj;
      dockSite.OnActiveWindowChanged(e.OldValue as DockingWindow, e.NewValue as DockingWindow);
    }

    /// <summary>
    /// Any layout change in the auto-hide host recomputes the active windows.
    /// </summary>
    private void HandleAutoHideHostLayoutChanged(object sender, RoutedEventArgs e) {
      this.ResetActiveWindows();
    }

    /// <summary>
    /// `HandleRaftingHostChange` runs while the host is still attached. Only afterwards is a host
    /// left with no content detached from the site.
    /// </summary>
    private void HandleDockHostLayoutChanged(object sender, RoutedEventArgs e) {
      RaftingHost host = sender as RaftingHost;
      if (host != null) {
        this.HandleRaftingHostChange(host);
        if (host.Content == null)
          host.DockSite = null;
      }
      this.ResetActiveWindows();
    }

    /// <summary>
    /// When a child moves between sites it is detached from the old one before it is attached to
    /// the new one. Setting null only detaches.
    /// </summary>
    private static void OnDockSiteChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      DockSite oldDockSite = e.OldValue as DockSite;
      DockSite newDockSite = e.NewValue as DockSite;
      if (oldDockSite != null)
        oldDockSite.DetachChild(obj);
      if (newDockSite == null)
        return;
      newDockSite.AttachChild(obj);
    }

    private static void OnFullScreenPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      DockSite dockSite = (DockSite) obj;
      dockSite.OnFullScreenChanged();
    }

    /// <summary>
    /// Does nothing unless hosted rafting windows are in use. It then re-registers auto-close on
    /// each rafting window that is a `RaftingWindowControl` and skips other `IFloatingWindow`
    /// types.
    /// </summary>
    private static void RefreshRaftingWindows(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      DockSite dockSite = (DockSite) obj;
      if (!dockSite.UseHostedRaftingWindowsResolved)
        return;
      foreach (IFloatingWindow floatingWindow in dockSite.GetRaftingWindows()) {
        Primitives.RaftingWindowControl control = floatingWindow as Primitives.RaftingWindowControl;
        if (control != null)
          control.RegisterForAutoClose();
      }
    }

    /// <summary>
    /// Creates the license token, applies window states to documents and then to tool windows,
    /// refreshes the window collection and then sets the auto-hide defaults.
    /// </summary>
    private void OnDockSiteLoaded(object sender, RoutedEventArgs e) {
      LicenseToken = new DockingLicenseToken(this);
      SetWindowStates(DocumentWindows);
      SetWindowStates(ToolWindows);
      this.RefreshWindowCollection();
      this.SetAutoHideDockDefaults();
    }

    /// <summary>
    /// A replaced switcher that is still open is closed. The new switcher is left as it is.
    /// </summary>
    private static void OnSwitcherChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      Switching.Switcher oldSwitcher = e.OldValue as Switching.Switcher;
      if (oldSwitcher != null && oldSwitcher.IsOpen)
        oldSwitcher.Close();
    }

    /// <summary>
    /// The null check makes a repeated unload harmless, and clearing the token lets the next
    /// `Loaded` create a fresh one.
    /// </summary>
    private void OnDockSiteUnloaded(object sender, RoutedEventArgs e) {
      if (LicenseToken == null)
        return;
      LicenseToken.Dispose();
      LicenseToken = null;
    }

    /// <summary>
    /// Any change to hosted windows reprocesses every target in `Floating` display mode.
    /// </summary>
    private static void OnHostedWindowsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
      DockSite dockSite = (DockSite) obj;
      dockSite.ProcessAllTargets(DisplayMode.Floating);
    }

    /// <summary>
    /// Like the forwarders below it, this casts `sender` to `DockSite` and throws
    /// `InvalidCastException` if the handler is registered on another type.
    /// </summary>
    private static void HandleWindowActivated(object sender, DockingWindowEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowActivated(e);
    }

    private static void HandleWindowClosed(object sender, DockingWindowEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowClosed(e);
    }

    private static void HandleWindowClosing(object sender, DockingWindowEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowClosing(e);
    }

    private static void HandleWindowContextMenu(object sender, DockingWindowContextMenuEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowContextMenu(e);
    }

    private static void HandleWindowDeactivated(object sender, DockingWindowEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowDeactivated(e);
    }

    private static void HandleWindowDragged(object sender, RoutedEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowDragged(e);
    }

    private static void HandleWindowDragging(object sender, RoutedEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowDragging(e);
    }

    private static void HandleWindowOpened(object sender, DockingWindowEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowOpened(e);
    }

    private static void HandleWindowOpening(object sender, DockingWindowEventArgs e) {
      DockSite dockSite = (DockSite) sender;
      dockSite.OnWindowOpening(e);
    }

    /// <summary>
    /// Next and previous document commands are enabled only while the site has documents.
    /// </summary>
    private static void OnDocumentCommandCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      e.CanExecute = ((DockSite) sender).HasDocuments;
    }

    private static void OnActivateNextDocumentExecuted(object sender, ExecutedRoutedEventArgs e) {
      ((DockSite) sender).ActivateNextDocument();
    }

    private static void OnActivatePreviousDocumentExecuted(object sender, ExecutedRoutedEventArgs e) {
      ((DockSite) sender).ActivatePreviousDocument();
    }

    /// <summary>
    /// Activation needs an open window attached to a site. Open, below, needs a closed one, so the
    /// two are never enabled together.
    /// </summary>
    private static void OnActivateWindowCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      DockingWindow window = (DockingWindow) sender;
      e.CanExecute = window.IsOpen && (window.DockSite != null);
    }

    private static void OnActivateWindowExecuted(object sender, ExecutedRoutedEventArgs e) {
      DockingWindow window = (DockingWindow) sender;
      window.DockSite.ActivateWindow(window);
    }

    private static void OnOpenWindowCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      DockingWindow window = (DockingWindow) sender;
      e.CanExecute = !window.IsOpen && (window.DockSite != null);
    }

    private static void OnOpenWindowExecuted(object sender, ExecutedRoutedEventArgs e) {
      DockingWindow window = (DockingWindow) sender;
      window.DockSite.OpenWindow(window, true);
    }

    /// <summary>
    /// A closed window can always be destroyed. An open one only if it can close.
    /// </summary>
    private static void OnDestroyWindowCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      DockingWindow window = (DockingWindow) sender;
      e.CanExecute = (window.DockSite != null) && (!window.IsOpen || window.CanCloseResolved);
    }

    private static void OnDestroyWindowExecuted(object sender, ExecutedRoutedEventArgs e) {
      // A destroyed window is closed, then no longer tracked by the dock site
      DockingWindow window = (DockingWindow) sender;
      // Because `||` short-circuits, a closed window is removed at once. An open window is first
      // closed in `Hidden` mode and stays tracked if `CloseWindow` returns false.
      DockSite dockSite = window.DockSite;
      if (!window.IsOpen || dockSite.CloseWindow(window, DisplayMode.Hidden, false))
        dockSite.RemoveTrackedWindow(window);
    }

    /// <summary>
    /// Splitting needs a tabbed parent container with more than one visual item.
    /// </summary>
    private static void OnMoveToNewContainerCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      DockingWindow window = (DockingWindow) sender;
      TabbedMdiContainer container = window.ParentContainer as TabbedMdiContainer;
      e.CanExecute = (window.DockSite != null) && (container != null) && (container.VisualItems.Length > 1);
    }

    private static void OnMoveToNewContainerExecuted(object sender, ExecutedRoutedEventArgs e) {
      // A new horizontal tab group goes below the window's group, a new vertical one beside it
      DockingWindow window = (DockingWindow) sender;
      // Any command other than the horizontal one yields `Right`.
      Direction direction = (e.Command == DockingCommands.MoveToNewHorizontalContainer ? Direction.Bottom : Direction.Right);
      window.DockSite.DockInto(window, window.ParentContainer, direction);
      window.Activate();
    }

    private static void OnMoveToContainerCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      DockingWindow window = (DockingWindow) sender;
      // Enabled only when a previous or next tabbed container exists for the window's parent.
      e.CanExecute = (window.DockSite != null) && (FindMoveTarget(window, e.Command) != null);
    }

    private static void OnMoveToContainerExecuted(object sender, ExecutedRoutedEventArgs e) {
      DockingWindow window = (DockingWindow) sender;
      // Looks the target up again and returns quietly if there is none. The window is then docked
      // as content of the target group and activated.
      TabbedMdiContainer target = FindMoveTarget(window, e.Command);
      if (target == null)
        return;
      window.DockSite.DockInto(window, target, Direction.Content);
      window.Activate();
    }

    /// <summary>
    /// Returns null unless the parent is a `TabbedMdiContainer`. Any command other than
    /// `MoveToNextContainer` is treated as a move to the previous container.
    /// </summary>
    private static TabbedMdiContainer FindMoveTarget(DockingWindow window, ICommand command) {
      TabbedMdiContainer container = window.ParentContainer as TabbedMdiContainer;
      if (container == null)
        return null;
      return (command == DockingCommands.MoveToNextContainer ? FindNextMdiContainer(container) : FindPreviousMdiContainer(container));
    }

    /// <summary>
    /// A non-container sender yields itself if it is a `ToolWindow`, else null. A container whose
    /// selected window is not a tool window yields null.
    /// </summary>
    private static DependencyObject FindAutoHideItem(object sender) {
      // A container toggles as a whole when the dock site auto-hides per container, else its selected window does
      DockingWindowContainer container = sender as DockingWindowContainer;
      if (container == null)
        return sender as ToolWindow;
      DockSite dockSite = container.DockSite;
      if ((dockSite != null) && dockSite.AutoHidePerContainer && (container is ToolWindowContainer))
        return container;
      return container.SelectedWindow as ToolWindow;
    }

    /// <summary>
    /// Always resolves to a tool window, never a container. Its `DockSite` and
    /// `CanAutoHideResolved` decide whether the command runs.
    /// </summary>
    private static ToolWindow FindAutoHideWindow(object sender) {
      DockingWindowContainer container = sender as DockingWindowContainer;
      return (container != null ? container.SelectedWindow : sender) as ToolWindow;
    }

    private static void OnToggleWindowAutoHideStateCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      ToolWindow toolWindow = FindAutoHideWindow(sender);
      // Both the item to toggle and its tool window must resolve. The window must also be attached
      // and allowed to auto-hide.
      e.CanExecute = (FindAutoHideItem(sender) != null) && (toolWindow != null) && (toolWindow.DockSite != null) && toolWindow.CanAutoHideResolved;
    }

    private static void OnToggleWindowAutoHideStateExecuted(object sender, ExecutedRoutedEventArgs e) {
      // An auto-hidden item goes back to its docked place and is activated; a docked one goes to the nearest side
      DependencyObject item = FindAutoHideItem(sender);
      ToolWindow toolWindow = FindAutoHideWindow(sender);
      DockSite dockSite = (toolWindow != null ? toolWindow.DockSite : null);
      if ((item == null) || (dockSite == null))
        return;
      // The state is read from the item, which may be a whole container, while activation targets
      // the selected tool window.
      if (DockingWindow.GetState(item) == DockingWindowState.AutoHide) {
        dockSite.DockWithState(item, DockingWindowState.Docked);
        dockSite.ActivateWindow(toolWindow);
      }
      else
        dockSite.AutoHide(item);
      // Handled is set only when a toggle actually ran.
      e.Handled = true;
    }

    /// <summary>
    /// Keys go to the switcher only when focus is in this site or in no site. Since `&amp;&amp;`
    /// binds tighter than `||`, the method returns when focus belongs to another site or when
    /// `Switcher` is null. Example: focus inside a nested site B, with this site A, makes A return.
    /// </summary>
    internal void HandleKeyDown(KeyEventArgs e) {
      DependencyObject focusedElement = System.Windows.Input.Keyboard.FocusedElement as DependencyObject;
      if (focusedElement == null)
        return;
      DockSite focusedDockSite = GetDockSite(focusedElement);
      if (focusedDockSite != null && focusedDockSite != this || Switcher == null)
        return;
      Switcher.ProcessKeyDown(this, e);
    }

    /// <summary>
    /// With `immediate` set, it reopens tool windows that are closed, were last closed with reason
    /// `Shown`, and are `Floating` or `Undocked`. Otherwise it queues `ActivateOrDefer` with a null
    /// argument at `Send` priority and returns before that callback runs.
    /// </summary>
    private void OpenFloatingToolWindows(bool immediate) {
      if (immediate) {
        foreach (ToolWindow toolWindow in toolWindows) {
          if (toolWindow.LastCloseReason == DisplayMode.Shown && !toolWindow.IsOpen && (toolWindow.State == DockingWindowState.Floating || toolWindow.State == DockingWindowState.Undocked))
            toolWindow.Open();
        }
        return;
      }
      Dispatcher dispatcher = this.Dispatcher;
      DispatcherOperationCallback callback = new DispatcherOperationCallback(this.ActivateOrDefer);
      dispatcher.BeginInvoke(DispatcherPriority.Send, (Delegate) callback, (object) null);
    }

    /// <summary>
    /// True when `UseHostedRaftingWindows` is set. Otherwise it follows
    /// `BrowserInteropHelper.IsBrowserHosted`, so a browser-hosted app always uses hosted rafting
    /// windows.
    /// </summary>
    internal bool UseHostedRaftingWindowsResolved {
      get {
        if (!UseHostedRaftingWindows)
          return BrowserInteropHelper.IsBrowserHosted;
        return true;
      }
    }

    /// <summary>
    /// The setter goes through `ActiveWindowPropertyKey`, so outside code can read the property but
    /// only this assembly can set it.
    /// </summary>
    public DockingWindow ActiveWindow {
      get { return this.GetValue(ActiveWindowProperty) as DockingWindow; }
      internal set { this.SetValue(ActiveWindowPropertyKey, value); }
    }

    public bool AreDocumentWindowsDestroyedOnClose {
      get { return (bool) this.GetValue(AreDocumentWindowsDestroyedOnCloseProperty); }
      set { this.SetValue(AreDocumentWindowsDestroyedOnCloseProperty, value); }
    }

    /// <summary>
    /// Like the other side collections, this reads through `AutoHideHost` and throws
    /// `NullReferenceException` while that host is null.
    /// </summary>
    public ToolWindowContainerCollection AutoHideBottomContainers {
      get { return AutoHideHost.BottomContainers; }
    }

    public Primitives.AutoHideHost AutoHideHost {
      get { return (Primitives.AutoHideHost) this.GetValue(AutoHideHostProperty); }
      private set { this.SetValue(AutoHideHostPropertyKey, value); }
    }

    public ToolWindowContainerCollection AutoHideLeftContainers {
      get { return AutoHideHost.LeftContainers; }
    }

    /// <summary>
    /// `FindAutoHideItem` reads this to decide whether auto-hide acts on a whole
    /// `ToolWindowContainer` or on its selected window.
    /// </summary>
    public bool AutoHidePerContainer {
      get { return (bool) this.GetValue(AutoHidePerContainerProperty); }
      set { this.SetValue(AutoHidePerContainerProperty, value); }
    }

    public SlideAnimations AutoHidePopupCloseAnimation {
      get { return (SlideAnimations) this.GetValue(AutoHidePopupCloseAnimationProperty); }
      set { this.SetValue(AutoHidePopupCloseAnimationProperty, value); }
    }

    public Duration AutoHidePopupCloseAnimationDuration {
      get { return (Duration) this.GetValue(AutoHidePopupCloseAnimationDurationProperty); }
      set { this.SetValue(AutoHidePopupCloseAnimationDurationProperty, value); }
    }

    public Duration AutoHidePopupCloseDelay {
      get { return (Duration) this.GetValue(AutoHidePopupCloseDelayProperty); }
      set { this.SetValue(AutoHidePopupCloseDelayProperty, value); }
    }

    public SlideAnimations AutoHidePopupOpenAnimation {
      get { return (SlideAnimations) this.GetValue(AutoHidePopupOpenAnimationProperty); }
      set { this.SetValue(AutoHidePopupOpenAnimationProperty, value); }
    }

    public Duration AutoHidePopupOpenAnimationDuration {
      get { return (Duration) this.GetValue(AutoHidePopupOpenAnimationDurationProperty); }
      set { this.SetValue(AutoHidePopupOpenAnimationDurationProperty, value); }
    }

    public Duration AutoHidePopupOpenDelay {
      get { return (Duration) this.GetValue(AutoHidePopupOpenDelayProperty); }
      set { this.SetValue(AutoHidePopupOpenDelayProperty, value); }
    }

    public bool AutoHidePopupOpensOnMouseHover {
      get { return (bool) this.GetValue(AutoHidePopupOpensOnMouseHoverProperty); }
      set { this.SetValue(AutoHidePopupOpensOnMouseHoverProperty, value); }
    }

    public ToolWindowContainerCollection AutoHideRightContainers {
      get { return AutoHideHost.RightContainers; }
    }

    public ToolWindowContainerCollection AutoHideTopContainers {
      get { return AutoHideHost.TopContainers; }
    }

    public bool CanDocumentWindowsClose {
      get { return (bool) this.GetValue(CanDocumentWindowsCloseProperty); }
      set { this.SetValue(CanDocumentWindowsCloseProperty, value); }
    }

    public bool CanDocumentWindowsEditTitles {
      get { return (bool) this.GetValue(CanDocumentWindowsEditTitlesProperty); }
      set { this.SetValue(CanDocumentWindowsEditTitlesProperty, value); }
    }

    public bool CanToolWindowsAttach {
      get { return (bool) this.GetValue(CanToolWindowsAttachProperty); }
      set { this.SetValue(CanToolWindowsAttachProperty, value); }
    }

    public bool CanToolWindowsAutoHide {
      get { return (bool) this.GetValue(CanToolWindowsAutoHideProperty); }
      set { this.SetValue(CanToolWindowsAutoHideProperty, value); }
    }

    public bool CanToolWindowsBecomeDocuments {
      get { return (bool) this.GetValue(CanToolWindowsBecomeDocumentsProperty); }
      set { this.SetValue(CanToolWindowsBecomeDocumentsProperty, value); }
    }

    public bool CanToolWindowsClose {
      get { return (bool) this.GetValue(CanToolWindowsCloseProperty); }
      set { this.SetValue(CanToolWindowsCloseProperty, value); }
    }

    public bool CanToolWindowsDockBottom {
      get { return (bool) this.GetValue(CanToolWindowsDockBottomProperty); }
      set { this.SetValue(CanToolWindowsDockBottomProperty, value); }
    }

    public bool CanToolWindowsDockLeft {
      get { return (bool) this.GetValue(CanToolWindowsDockLeftProperty); }
      set { this.SetValue(CanToolWindowsDockLeftProperty, value); }
    }

    public bool CanToolWindowsDockRight {
      get { return (bool) this.GetValue(CanToolWindowsDockRightProperty); }
      set { this.SetValue(CanToolWindowsDockRightProperty, value); }
    }

    public bool CanToolWindowsDockTop {
      get { return (bool) this.GetValue(CanToolWindowsDockTopProperty); }
      set { this.SetValue(CanToolWindowsDockTopProperty, value); }
    }

    public bool CanToolWindowsDrag {
      get { return (bool) this.GetValue(CanToolWindowsDragProperty); }
      set { this.SetValue(CanToolWindowsDragProperty, value); }
    }

    public bool CanToolWindowsRaft {
      get { return (bool) this.GetValue(CanToolWindowsRaftProperty); }
      set { this.SetValue(CanToolWindowsRaftProperty, value); }
    }

    /// <summary>
    /// Only a `StandardMdiHost` can cascade. With a tabbed host or no host, the call does nothing.
    /// </summary>
    public void CascadeDocuments() {
      StandardMdiHost standardMdiHost = mdiHost as StandardMdiHost;
      if (standardMdiHost != null)
        standardMdiHost.Cascade();
    }

    public bool ClosePerContainer {
      get { return (bool) this.GetValue(ClosePerContainerProperty); }
      set { this.SetValue(ClosePerContainerProperty, value); }
    }

    public object Content {
      get { return this.GetValue(ContentProperty); }
      set { this.SetValue(ContentProperty, value); }
    }

    public DataTemplate ContentTemplate {
      get { return (DataTemplate) this.GetValue(ContentTemplateProperty); }
      set { this.SetValue(ContentTemplateProperty, value); }
    }

    public DataTemplateSelector ContentTemplateSelector {
      get { return (DataTemplateSelector) this.GetValue(ContentTemplateSelectorProperty); }
      set { this.SetValue(ContentTemplateSelectorProperty, value); }
    }

    /// <summary>
    /// The size is looked up for the object's current docking state, so after a state change the
    /// getter returns the size stored for the new state.
    /// </summary>
    public static Size GetControlSize(DependencyObject obj) {
      return GetControlSizeForState(obj, DockingWindow.GetState(obj));
    }

    /// <summary>
    /// Stores the size only for the current state. The sizes kept for other states stay as they
    /// were.
    /// </summary>
    public static void SetControlSize(DependencyObject obj, Size value) {
      SetControlSizeForState(obj, value, DockingWindow.GetState(obj));
    }
  }
}
