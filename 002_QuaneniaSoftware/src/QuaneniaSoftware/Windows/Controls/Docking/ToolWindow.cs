using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
    /// <summary>
    /// Represents a tool window.
    /// </summary>
    public class ToolWindow : DockingWindow, IDockTarget {

        private static readonly DependencyPropertyKey CanAutoHideResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanAutoHideResolved", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(true));
        private static readonly DependencyPropertyKey CanBecomeDocumentResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanBecomeDocumentResolved", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(true));
        private static readonly DependencyPropertyKey CanRaftResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanRaftResolved", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(true));
        private static readonly DependencyPropertyKey HasTitleBarResolvedPropertyKey = DependencyProperty.RegisterReadOnly("HasTitleBarResolved", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifies the <see cref="CanAutoHide"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanAutoHideProperty = DependencyProperty.Register("CanAutoHide", typeof(bool?), typeof(ToolWindow), new FrameworkPropertyMetadata(null, OnCanAutoHideChanged));

        /// <summary>
        /// Identifies the <see cref="CanAutoHideResolved"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanAutoHideResolvedProperty = CanAutoHideResolvedPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the <see cref="CanBecomeDocument"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanBecomeDocumentProperty = DependencyProperty.Register("CanBecomeDocument", typeof(bool?), typeof(ToolWindow), new FrameworkPropertyMetadata(null, OnCanBecomeDocumentChanged));

        /// <summary>
        /// Identifies the <see cref="CanBecomeDocumentResolved"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanBecomeDocumentResolvedProperty = CanBecomeDocumentResolvedPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the <see cref="CanRaft"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanRaftProperty = DependencyProperty.Register("CanRaft", typeof(bool?), typeof(ToolWindow), new FrameworkPropertyMetadata(null, OnCanRaftChanged));

        /// <summary>
        /// Identifies the <see cref="CanRaftResolved"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanRaftResolvedProperty = CanRaftResolvedPropertyKey.DependencyProperty;

        internal static readonly DependencyProperty DefaultDockProperty = DependencyProperty.Register("DefaultDock", typeof(Dock), typeof(ToolWindow), new FrameworkPropertyMetadata(System.Windows.Controls.Dock.Right));

        /// <summary>
        /// Identifies the <see cref="HasTitleBar"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HasTitleBarProperty = DependencyProperty.Register("HasTitleBar", typeof(bool?), typeof(ToolWindow), new FrameworkPropertyMetadata(null, OnHasTitleBarChanged));

        /// <summary>
        /// Identifies the <see cref="HasTitleBarResolved"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HasTitleBarResolvedProperty = HasTitleBarResolvedPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the <see cref="IsTitleTruncated"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsTitleTruncatedProperty = DependencyProperty.Register("IsTitleTruncated", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifies the <see cref="RaftingLocation"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RaftingLocationProperty = DependencyProperty.Register("RaftingLocation", typeof(Point?), typeof(ToolWindow), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Initializes static members of the <see cref="ToolWindow"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ToolWindow() {
            DockSite.CanToolWindowsAutoHideProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata(true, OnCanAutoHideChanged));
            DockSite.CanToolWindowsBecomeDocumentsProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata(true, OnCanBecomeDocumentChanged));
            DockSite.CanToolWindowsRaftProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata(true, OnCanRaftChanged));
            DockSite.ToolWindowsHaveOptionsProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata(true, DockingWindow.OnContainerOptionsChanged));
            DockSite.ToolWindowsHaveTitleBarsProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata(true, OnHasTitleBarChanged));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata(typeof(ToolWindow)));

            ToolWindowContainer.AllowsTitleBarProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata(true, OnAllowsTitleBarChanged));
            CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding(DockingCommands.MakeDockable, OnMakeDockableExecuted, OnMakeDockableCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding(DockingCommands.MakeDocument, OnMakeDocumentExecuted, OnMakeDocumentCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding(DockingCommands.MakeFloating, OnMakeFloatingExecuted, OnMakeFloatingCanExecute));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolWindow"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ToolWindow() : this(null) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolWindow"/> class.
        /// </summary>
        /// <param name="dockSite">The <see cref="DockSite"/> for the <see cref="ToolWindow"/>.</param>
        public ToolWindow(DockSite dockSite) : this(dockSite, null, null, null, null) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolWindow"/> class.
        /// </summary>
        /// <param name="dockSite">The <see cref="DockSite"/> for the <see cref="ToolWindow"/>.</param>
        /// <param name="name">The unique name.</param>
        /// <param name="title">The title.</param>
        /// <param name="imageSource">The image source.</param>
        /// <param name="content">The content.</param>
        public ToolWindow(DockSite dockSite, string name, string title, ImageSource imageSource, object content) : this(false) {
            this.Name = name;
            Title = title;
            ImageSource = imageSource;
            Content = content;

            if (dockSite != null)
                dockSite.ToolWindows.Add(this);
        }

        internal ToolWindow(bool isContainerForItem) : base(isContainerForItem) {
        }

        private static void OnMakeDockableCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            var toolWindow = (ToolWindow)sender;

            switch (toolWindow.State) {

                case DockingWindowState.Floating:
                    e.CanExecute = toolWindow.CanRaftResolved;
                    break;

                case DockingWindowState.Document:
                case DockingWindowState.AutoHide:
                    e.CanExecute = (toolWindow.CanDockLeftResolved || toolWindow.CanDockTopResolved || toolWindow.CanDockRightResolved || toolWindow.CanDockBottomResolved);
                    break;

                default:
                    e.CanExecute = true;
                    break;

            }
        }

        private static void OnMakeDockableExecuted(object sender, ExecutedRoutedEventArgs e) {
            var toolWindow = (ToolWindow)sender;

            switch (toolWindow.State) {

                case DockingWindowState.Document:
                case DockingWindowState.AutoHide:
                    toolWindow.Dock();
                    toolWindow.Activate(true);
                    break;

                case DockingWindowState.Floating:
                    toolWindow.Undock();
                    toolWindow.Activate(true);
                    break;

                default:
                    break;

            }
        }

        private static void OnMakeDocumentCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            var toolWindow = (ToolWindow)sender;
            e.CanExecute = toolWindow.CanBecomeDocumentResolved;
        }

        private static void OnMakeDocumentExecuted(object sender, ExecutedRoutedEventArgs e) {
            var toolWindow = (ToolWindow)sender;
            switch (toolWindow.State) {
                case DockingWindowState.Docked:
                case DockingWindowState.Undocked:
                case DockingWindowState.Floating:
                case DockingWindowState.AutoHide:
                    toolWindow.MoveToMdi();
                    toolWindow.Activate(true);
                    break;
                default:
                    break;
            }
        }

        private static void OnMakeFloatingCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            var toolWindow = (ToolWindow)sender;
            e.CanExecute = toolWindow.CanRaftResolved;
        }

        private static void OnMakeFloatingExecuted(object sender, ExecutedRoutedEventArgs e) {
            var toolWindow = (ToolWindow)sender;
            switch (toolWindow.State) {
                case DockingWindowState.Docked:
                case DockingWindowState.Undocked:
                case DockingWindowState.Document:
                case DockingWindowState.AutoHide:
                    toolWindow.Float();
                    toolWindow.Activate(true);
                    break;
                default:
                    break;
            }
        }

        private void OnPreviewEnterMove(object sender, DockingPreviewEventArgs e) {
            var previewWindow = (IPreviewWindow)sender;
            this.AddPreviewWindow(previewWindow, e);
            Context.DockAdapter = DockSite.CreateToolWindowAdapter(this);
        }

        private void OnPreviewMoving(object sender, DockingPreviewEventArgs e) {
            var previewWindow = (IPreviewWindow)sender;

            if (DockingLayoutHelper.IsControlKeyDown() || !VisualTreeHelperExtended.IsMouseOver(this.Context.SourceElement, e.MouseEventArgs)) {
                DropResult dropResult = this.DockSite.UpdateDropTarget(this, Context.DockAdapter, e.MouseEventArgs);
                previewWindow.IsActive = (dropResult.GetDirection() == Direction.None);
                return;
            }

            this.UpdatePreviewWindow(previewWindow, e);
        }

        private void OnPreviewExitMove(object sender, DockingPreviewEventArgs e) {
            var previewWindow = (IPreviewWindow)sender;
            if (!e.Cancel && !VisualTreeHelperExtended.IsMouseOver(this.Context.SourceElement, e.MouseEventArgs)) {
                QuaneniaSoftware.Windows.Controls.Docking.DockSite.MoveWindowToIndex(this, Context.OriginalIndex);

                DropResult dropResult = this.DockSite.UpdateDropTarget(this, Context.DockAdapter, e.MouseEventArgs);
                IDockTarget dockTarget = dropResult.GetTarget() as IDockTarget;
                if (dropResult.GetDirection() != Direction.None && dockTarget != null)
                    this.DockSite.DockInto(this, dockTarget, dropResult.GetDirection());
                else if (CanRaftResolved)
                    this.DockSite.Float(this, true, previewWindow.Location, true);
            }

            this.RemovePreviewWindow(previewWindow, e);
        }

        /// <summary>
        /// Gets or sets the default <see cref="Dock"/> value.
        /// </summary>
        internal Dock DefaultDock {
            get { return (Dock)this.GetValue(ToolWindow.DefaultDockProperty); }
            set { this.SetValue(ToolWindow.DefaultDockProperty, value); }
        }

        private static void OnCanAutoHideChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var toolWindow = (ToolWindow)d;
            toolWindow.ProcessCanAutoHideChanged();
        }

        private static void OnCanBecomeDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var toolWindow = (ToolWindow)d;
            toolWindow.ProcessCanBecomeDocumentChanged();
        }

        private static void OnCanRaftChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var toolWindow = (ToolWindow)d;
            toolWindow.ProcessCanRaftChanged();
        }

        private static void OnHasTitleBarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var toolWindow = (ToolWindow)d;
            toolWindow.ProcessHasTitleBarChanged();
        }

        private static void OnAllowsTitleBarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var toolWindow = (ToolWindow)d;
            toolWindow.ProcessHasTitleBarChanged();
        }

        private void ProcessCanAutoHideChanged() {
            var dockSite = this.DockSite;
            var state = this.State;
            if (state == DockingWindowState.Docked || state == DockingWindowState.AutoHide) {
                var canAutoHide = this.CanAutoHide;
                if (canAutoHide.HasValue)
                    this.CanAutoHideResolved = canAutoHide.Value;
                else if (dockSite != null)
                    this.CanAutoHideResolved = dockSite.CanToolWindowsAutoHide;
                else
                    this.CanAutoHideResolved = true;
            }
            else
                this.CanAutoHideResolved = false;
        }

        private void ProcessCanBecomeDocumentChanged() {
            var dockSite = this.DockSite;
            var canBecomeDocument = this.CanBecomeDocument;
            if (canBecomeDocument.HasValue) {
                this.CanBecomeDocumentResolved = canBecomeDocument.Value;
            }
            else if (dockSite != null)
                this.CanBecomeDocumentResolved = dockSite.CanToolWindowsBecomeDocuments;
            else
                this.CanBecomeDocumentResolved = true;
        }

        private void ProcessCanRaftChanged() {
            var dockSite = this.DockSite;
            var canRaft = this.CanRaft;
            if (canRaft.HasValue) {
                this.CanRaftResolved = canRaft.Value;
            }
            else if (dockSite != null)
                this.CanRaftResolved = dockSite.CanToolWindowsRaft;
            else
                this.CanRaftResolved = true;
        }

        private void ProcessHasTitleBarChanged() {
            var dockSite = this.DockSite;
            var hasTitleBar = this.HasTitleBar;

            bool allowsTitleBar = ToolWindowContainer.GetAllowsTitleBar(this);

            // Never show a title bar when the container does not allow one
            if (!allowsTitleBar) {
                this.HasTitleBarResolved = false;
                return;
            }

            if (hasTitleBar.HasValue) {
                this.HasTitleBarResolved = hasTitleBar.Value;
            }
            else if (dockSite != null)
                this.HasTitleBarResolved = dockSite.ToolWindowsHaveTitleBars;
            else
                this.HasTitleBarResolved = true;
        }

        /// <summary>
        /// Automatically hides the <see cref="ToolWindow"/>.
        /// </summary>
        public void AutoHide() {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.AutoHide(this);
        }

        /// <summary>
        /// Automatically hides the <see cref="ToolWindow"/>.
        /// </summary>
        /// <param name="dock">The <see cref="Dock"/> to use.</param>
        public void AutoHide(Dock dock) {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.AutoHide(this, dock);
        }

        /// <summary>
        /// Returns or sets whether the <see cref="ToolWindow"/> can be automatically hidden.
        /// </summary>
        /// <value><c>true</c> to allow automatically hiding; otherwise, <c>false</c>.</value>
        public bool? CanAutoHide {
            get { return (bool?)GetValue(ToolWindow.CanAutoHideProperty); }
            set { SetValue(ToolWindow.CanAutoHideProperty, value); }
        }

        /// <summary>
        /// Returns whether the <see cref="ToolWindow"/> can be automatically hidden.
        /// </summary>
        /// <value><c>true</c> to allow automatically hiding; otherwise, <c>false</c>.</value>
        public bool CanAutoHideResolved {
            get { return (bool)GetValue(ToolWindow.CanAutoHideResolvedProperty); }
            private set { SetValue(ToolWindow.CanAutoHideResolvedPropertyKey, value); }
        }

        /// <summary>
        /// Returns or sets whether this <see cref="DockingWindow"/> can be made to be a document.
        /// </summary>
        /// <value><c>true</c>if it can be made to be a document; otherwise, <c>false</c>.</value>
        public bool? CanBecomeDocument {
            get { return (bool?)GetValue(ToolWindow.CanBecomeDocumentProperty); }
            set { SetValue(ToolWindow.CanBecomeDocumentProperty, value); }
        }

        /// <summary>
        /// Returns whether this <see cref="DockingWindow"/> can be made to be a document.
        /// </summary>
        /// <value><c>true</c>if it can be made to be a document; otherwise, <c>false</c>.</value>
        public bool CanBecomeDocumentResolved {
            get { return (bool)GetValue(ToolWindow.CanBecomeDocumentResolvedProperty); }
            private set { SetValue(ToolWindow.CanBecomeDocumentResolvedPropertyKey, value); }
        }

        /// <summary>
        /// Returns or sets whether the <see cref="ToolWindow"/> can be floated (rafted).
        /// </summary>
        /// <value><c>true</c> to allow floating (rafting); otherwise, <c>false</c>.</value>
        public bool? CanRaft {
            get { return (bool?)GetValue(ToolWindow.CanRaftProperty); }
            set { SetValue(ToolWindow.CanRaftProperty, value); }
        }

        /// <summary>
        /// Returns whether the <see cref="ToolWindow"/> can be floated (rafted).
        /// </summary>
        /// <value><c>true</c> to allow floating (rafting); otherwise, <c>false</c>.</value>
        public bool CanRaftResolved {
            get { return (bool)GetValue(ToolWindow.CanRaftResolvedProperty); }
            private set { SetValue(ToolWindow.CanRaftResolvedPropertyKey, value); }
        }

        /// <summary>
        /// Docks the <see cref="ToolWindow"/>.
        /// </summary>
        public void Dock() {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.DockWithState(this, DockingWindowState.Docked);
        }

        /// <summary>
        /// Docks the <see cref="ToolWindow"/>.
        /// </summary>
        /// <param name="target">The <see cref="IDockTarget"/>.</param>
        /// <param name="direction">The direction.</param>
        public void Dock(IDockTarget target, Direction direction) {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.DockInto(this, target, direction);
        }

        /// <summary>
        /// Floats the <see cref="ToolWindow"/>.
        /// </summary>
        public void Float() {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.Float(this, false, RaftingLocation, false);
        }

        /// <summary>
        /// Floats the <see cref="ToolWindow"/>.
        /// </summary>
        /// <param name="position">The starting <see cref="Point"/> at which to start rafting.</param>
        public void Float(Point position) {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.Float(this, false, position, false);
        }

        /// <summary>
        /// Returns or sets whether the <see cref="ToolWindow"/> has a title bar.
        /// </summary>
        /// <value><c>true</c> if the tool window has a title bar; otherwise, <c>false</c>.</value>
        public bool? HasTitleBar {
            get { return (bool?)GetValue(ToolWindow.HasTitleBarProperty); }
            set { SetValue(ToolWindow.HasTitleBarProperty, value); }
        }

        /// <summary>
        /// Returns whether the tool window has a title bar.
        /// </summary>
        public bool HasTitleBarResolved {
            get { return (bool)GetValue(ToolWindow.HasTitleBarResolvedProperty); }
            private set { SetValue(ToolWindow.HasTitleBarResolvedPropertyKey, value); }
        }

        /// <summary>
        /// Returns the <see cref="Direction"/> of a given this window relative to its owning workspace.
        /// </summary>
        /// <returns>A <see cref="Direction"/> value of <see cref="Direction.Left"/>, <see cref="Direction.Right"/>, <see cref="Direction.Top"/> or <see cref="Direction.Bottom"/>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public Direction GetDirectionRelativeToWorkspace() {

            // Verify that the item is open
            if (!IsOpen)
                return Direction.None;

            DockSite dockSite;
            DockingWindowState state = this.State;
            switch (state) {

                // Auto-hidden windows report the side they are attached to
                case DockingWindowState.AutoHide:
                    dockSite = this.DockSite;
                    if (dockSite == null)
                        return Direction.None;
                    Dock dock;
                    if (dockSite.AutoHideHost.TryGetDock(this, out dock))
                        return DockingLayoutHelper.ToDockDirection(dock);
                    return Direction.None;

                // The content window should report the direction of the entire workspace.
                case DockingWindowState.Document:
                    return Direction.Content;

                case DockingWindowState.Docked:
                    break;

                default:
                    return Direction.None;
            }

            dockSite = this.DockSite;
            if (dockSite == null || ParentContainer == null)
                return Direction.None;

            Workspace workspace = dockSite.Workspace;
            if (workspace == null)
                return Direction.None;

            // Find the split container shared by the workspace and the window, then determine
            // which of its children hold the workspace and the window.
            SplitContainer splitContainer = ParentContainer.FindCommonVisualAncestor(workspace) as SplitContainer;
            if (splitContainer == null)
                return Direction.None;

            int workspaceIndex = -1;
            int containerIndex = -1;

            for (int childIndex = 0; childIndex < splitContainer.Children.Count; childIndex++) {
                var child = splitContainer.Children[childIndex];

                if (workspaceIndex == -1 && (child == workspace || child.IsAncestorOf(workspace)))
                    workspaceIndex = childIndex;

                if (containerIndex == -1 && child.IsAncestorOf(ParentContainer))
                    containerIndex = childIndex;

                if (workspaceIndex != -1 && containerIndex != -1)
                    break;
            }

            if (workspaceIndex == -1 || containerIndex == -1 || workspaceIndex == containerIndex)
                return Direction.None;

            // Determine direction based on the orientation and the relative indexes
            if (splitContainer.Orientation == Orientation.Horizontal) {
                if (workspaceIndex > containerIndex)
                    return Direction.Left;
                return Direction.Right;
            }
            else {
                if (workspaceIndex > containerIndex)
                    return Direction.Top;
                return Direction.Bottom;
            }
        }

        /// <summary>
        /// Returns or sets whether the <see cref="ToolWindow"/> title is truncated.
        /// </summary>
        /// <value><c>true</c> if the tool window title is truncated; otherwise, <c>false</c>.</value>
        public bool IsTitleTruncated {
            get { return (bool)GetValue(ToolWindow.IsTitleTruncatedProperty); }
            set { SetValue(ToolWindow.IsTitleTruncatedProperty, value); }
        }

        /// <summary>
        /// Moves the <see cref="ToolWindow"/> to the <see cref="TabbedMdiContainer"/>.
        /// </summary>
        public void MoveToMdi() {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.DockWithState(this, DockingWindowState.Document);
        }

        /// <summary>
        /// Moves the <see cref="ToolWindow"/> to the <see cref="TabbedMdiContainer"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public void MoveToMdi(TabbedMdiContainer target, Direction direction) {
            Dock(target, direction);
        }

        /// <summary>
        /// Invoked whenever an unhandled <see cref="MouseLeftButtonDown"/> event reaches this element in its route.
        /// </summary>
        /// <param name="e">The event data for the event.</param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonDown(e);
            if (e.Handled)
                return;

            if (e.Source != this)
                return;

            if (ParentContainer == null)
                return;

            var state = DockingWindow.GetState(this);
            switch (state) {
                case DockingWindowState.Docked:
                case DockingWindowState.Undocked:
                    break;

                case DockingWindowState.Document:
                    if (!(this.Parent is TabbedMdiContainer))
                        return;
                    break;

                default:
                    return;
            }

            var dockSite = this.DockSite;
            if (dockSite != null) {
                if (state == DockingWindowState.Document) {
                    if (e.ClickCount == 1 && CanDragResolved) {

                        // Start a raft preview
                        var raftPreviewWindow = dockSite.CreatePreviewWindow(this);
                        raftPreviewWindow.EnterMove += new EventHandler<DockingPreviewEventArgs>(this.OnRaftPreviewEnterMove);
                        raftPreviewWindow.Moving += new EventHandler<DockingPreviewEventArgs>(this.OnRaftPreviewMoving);
                        raftPreviewWindow.ExitMove += new EventHandler<DockingPreviewEventArgs>(this.OnRaftPreviewExitMove);
                        raftPreviewWindow.SetupByControl(this, new DocumentRaftingDropTarget());
                        raftPreviewWindow.StartPreview();
                    }
                }
                else if (e.ClickCount == 1 && CanDragResolved) {

                    // Start a tool window preview
                    var previewWindow = dockSite.CreatePreviewWindow(this);
                    previewWindow.EnterMove += new EventHandler<DockingPreviewEventArgs>(this.OnPreviewEnterMove);
                    previewWindow.Moving += new EventHandler<DockingPreviewEventArgs>(this.OnPreviewMoving);
                    previewWindow.ExitMove += new EventHandler<DockingPreviewEventArgs>(this.OnPreviewExitMove);
                    previewWindow.SetupByControl(this, new ToolWindowRaftingDropTarget());
                    previewWindow.StartPreview();
                }
                else if (e.ClickCount == 2) {

                    // Toggle between docked and floating
                    if (State == DockingWindowState.Docked) {
                        if (CanRaftResolved)
                            Undock();
                    }
                    else if (CanDockLeftResolved && CanDockTopResolved && CanDockRightResolved && CanDockBottomResolved)
                        Dock();

                    dockSite.ActivateWindow(this);
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Called when the <see cref="DockingWindow.State"/> property value has changed.
        /// </summary>
        protected override void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue) {
            base.OnStateChanged(oldValue, newValue);
            ProcessCanAutoHideChanged();
        }

        /// <summary>
        /// Returns or sets the last user specified raft location.
        /// </summary>
        public Point? RaftingLocation {
            get { return (Point?)GetValue(ToolWindow.RaftingLocationProperty); }
            set { SetValue(ToolWindow.RaftingLocationProperty, value); }
        }

        /// <summary>
        /// Undocks the <see cref="ToolWindow"/>.
        /// </summary>
        public void Undock() {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.Float(this, true, RaftingLocation, false);
        }

        /// <summary>
        /// Undocks the <see cref="ToolWindow"/>.
        /// </summary>
        /// <param name="position">The starting <see cref="Point"/> at which to start rafting.</param>
        public void Undock(Point position) {
            var dockSite = this.DockSite;
            if (dockSite != null)
                dockSite.Float(this, true, position, false);
        }

    }
}
