#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

#if CODE_ANALYSIS
using System.Diagnostics.CodeAnalysis;
#endif

namespace QuaneniaSoftware.Windows.Controls.Docking {
    /// <summary>
    /// Represents a host for tabbed MDI containers.
    /// </summary>
    public class TabbedMdiHost : HierarchyRootContainer, IDockingWindowHost {

        #region Dependency Properties

        /// <summary>
        /// Identifies the <see cref="CanDocumentsAttach"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanDocumentsAttachProperty
            = DependencyProperty.RegisterAttached("CanDocumentsAttach", typeof(bool), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the <see cref="CanDocumentsDockBottom"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanDocumentsDockBottomProperty
            = DependencyProperty.RegisterAttached("CanDocumentsDockBottom", typeof(bool), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the <see cref="CanDocumentsDockLeft"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanDocumentsDockLeftProperty
            = DependencyProperty.RegisterAttached("CanDocumentsDockLeft", typeof(bool), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the <see cref="CanDocumentsDockRight"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanDocumentsDockRightProperty
            = DependencyProperty.RegisterAttached("CanDocumentsDockRight", typeof(bool), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the <see cref="CanDocumentsDockTop"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanDocumentsDockTopProperty
            = DependencyProperty.RegisterAttached("CanDocumentsDockTop", typeof(bool), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the <see cref="CanDocumentsDrag"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanDocumentsDragProperty
            = DependencyProperty.RegisterAttached("CanDocumentsDrag", typeof(bool), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the <see cref="IsCloseButtonOnTab"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCloseButtonOnTabProperty
            = DependencyProperty.RegisterAttached("IsCloseButtonOnTab", typeof(bool), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the <see cref="IsImageOnTab"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsImageOnTabProperty
            = DependencyProperty.RegisterAttached("IsImageOnTab", typeof(bool), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the <see cref="TabPlacement"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TabPlacementProperty
            = DependencyProperty.RegisterAttached("TabPlacement", typeof(TabPlacement), typeof(TabbedMdiHost),
            new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.Inherits));

        #endregion

        #region Static Constructor

        /// <summary>
        /// Initializes the static members of the <see cref="TabbedMdiHost"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static TabbedMdiHost() {
            DockSite.IsHostedRaftingWindowsDisabledProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true));
            DockSite.IsFloatingWindowDragEnabledProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(false));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(typeof(TabbedMdiHost)));
            VisibilityProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(Visibility.Hidden));
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedMdiHost"/> class.
        /// </summary>
        public TabbedMdiHost() {
            return;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating if a user can attach documents.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if a user can attach documents; otherwise, <see langword="false"/>. The default value is <see langword="true"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public bool CanDocumentsAttach {
            get { return (bool)GetValue(CanDocumentsAttachProperty); }
            set { SetValue(CanDocumentsAttachProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating if documents can be dropped on the bottom of the host.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if documents can be dropped on the bottom of the host; otherwise, <see langword="false"/>. The default value is <see langword="true"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public bool CanDocumentsDockBottom {
            get { return (bool)GetValue(CanDocumentsDockBottomProperty); }
            set { SetValue(CanDocumentsDockBottomProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating if documents can be dropped on the left of the host.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if documents can be dropped on the left of the host; otherwise, <see langword="false"/>. The default value is <see langword="true"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public bool CanDocumentsDockLeft {
            get { return (bool)GetValue(CanDocumentsDockLeftProperty); }
            set { SetValue(CanDocumentsDockLeftProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating if documents can be dropped on the right of the host.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if documents can be dropped on the right of the host; otherwise, <see langword="false"/>. The default value is <see langword="true"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public bool CanDocumentsDockRight {
            get { return (bool)GetValue(CanDocumentsDockRightProperty); }
            set { SetValue(CanDocumentsDockRightProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating if documents can be dropped on the top of the host.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if documents can be dropped on the top of the host; otherwise, <see langword="false"/>. The default value is <see langword="true"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public bool CanDocumentsDockTop {
            get { return (bool)GetValue(CanDocumentsDockTopProperty); }
            set { SetValue(CanDocumentsDockTopProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating if documents can be dragged.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if documents can be dragged; otherwise, <see langword="false"/>. The default value is <see langword="true"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public bool CanDocumentsDrag {
            get { return (bool)GetValue(CanDocumentsDragProperty); }
            set { SetValue(CanDocumentsDragProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the close button should be on the tab.
        /// </summary>
        /// <value>
        /// <see langword="True"/> if the close button should be on the tab; otherwise, <see langword="false"/>. The default value is <see langword="false"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public bool IsCloseButtonOnTab {
            get { return (bool)GetValue(IsCloseButtonOnTabProperty); }
            set { SetValue(IsCloseButtonOnTabProperty, value); }
        }

        /// <summary>
        /// Gets a value indicating whether the close button should be on the tab.
        /// </summary>
        /// <param name="obj">The element from which the property value is read.</param>
        /// <returns><see langword="True"/> if the close button should be on the tab; otherwise, <see langword="false"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
        /// <remarks>
        /// This attached dependency property inherits its value.
        /// </remarks>
        public static bool GetIsCloseButtonOnTab(DependencyObject obj) {
            if (obj == null) throw new ArgumentNullException("obj");
            return (bool)obj.GetValue(IsCloseButtonOnTabProperty);
        }

        /// <summary>
        /// Sets a value indicating whether the close button should be on the tab.
        /// </summary>
        /// <param name="obj">The element to which the property value is written.</param>
        /// <param name="value">The new property value.</param>
        /// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
        /// <remarks>
        /// This attached dependency property inherits its value.
        /// </remarks>
        public static void SetIsCloseButtonOnTab(DependencyObject obj, bool value) {
            if (obj == null) throw new ArgumentNullException("obj");
            obj.SetValue(IsCloseButtonOnTabProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating if the image that has been bound to <see cref="DocumentWindow"/> objects will be shown on the tabs.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the image that has been bound to <see cref="DocumentWindow"/> objects will be shown on the tabs; otherwise, <see langword="false"/>. The default value is <see langword="false"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public bool IsImageOnTab {
            get { return (bool)GetValue(IsImageOnTabProperty); }
            set { SetValue(IsImageOnTabProperty, value); }
        }

        /// <summary>
        /// Gets a value indicating if the image that has been bound to <see cref="DocumentWindow"/> objects will be shown on the tabs.
        /// </summary>
        /// <param name="obj">The element from which the property value is read.</param>
        /// <returns><see langword="True"/> if the image that has been bound to <see cref="DocumentWindow"/> objects will be shown on the tabs; otherwise, <see langword="false"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
        /// <remarks>
        /// This attached dependency property inherits its value.
        /// </remarks>
        public static bool GetIsImageOnTab(DependencyObject obj) {
            if (obj == null) throw new ArgumentNullException("obj");
            return (bool)obj.GetValue(IsImageOnTabProperty);
        }

        /// <summary>
        /// Sets a value indicating if the image that has been bound to <see cref="DocumentWindow"/> objects will be shown on the tabs.
        /// </summary>
        /// <param name="obj">The element to which the property value is written.</param>
        /// <param name="value">The new property value.</param>
        /// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
        /// <remarks>
        /// This attached dependency property inherits its value.
        /// </remarks>
        public static void SetIsImageOnTab(DependencyObject obj, bool value) {
            if (obj == null) throw new ArgumentNullException("obj");
            obj.SetValue(IsImageOnTabProperty, value);
        }

        /// <summary>
        /// Called when the new <see cref="DependencyProperty">Content</see> value is about to change.
        /// </summary>
        /// <param name="oldContent">The old content.</param>
        /// <param name="newContent">The new content.</param>
        protected override void OnContentChanged(object oldContent, object newContent) {
            base.OnContentChanged(oldContent, newContent);
            Visibility = (newContent == null ? Visibility.Hidden : Visibility.Visible);
        }

        /// <summary>
        /// Gets or sets the placement of document tabs.
        /// </summary>
        /// <value>
        /// A <see cref="TabPlacement"/> enumeration value indicating where document tabs are placed. The default value is <see cref="TabPlacement.Top"/>.
        /// </value>
        /// <remarks>
        /// This dependency property inherits its value.
        /// </remarks>
        public TabPlacement TabPlacement {
            get { return (TabPlacement)GetValue(TabPlacementProperty); }
            set { SetValue(TabPlacementProperty, value); }
        }

        /// <summary>
        /// Gets a value indicating the placement of document tabs.
        /// </summary>
        /// <param name="obj">The element from which the property value is read.</param>
        /// <returns>A <see cref="TabPlacement"/> enumeration value indicating where document tabs are placed.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
        /// <remarks>
        /// This attached dependency property inherits its value.
        /// </remarks>
        public static TabPlacement GetTabPlacement(DependencyObject obj) {
            if (obj == null) throw new ArgumentNullException("obj");
            return (TabPlacement)obj.GetValue(TabPlacementProperty);
        }

        /// <summary>
        /// Sets a value indicating the placement of document tabs.
        /// </summary>
        /// <param name="obj">The element to which the property value is written.</param>
        /// <param name="value">The new property value.</param>
        /// <exception cref="ArgumentNullException"><paramref name="obj"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
        /// <remarks>
        /// This attached dependency property inherits its value.
        /// </remarks>
        public static void SetTabPlacement(DependencyObject obj, TabPlacement value) {
            if (obj == null) throw new ArgumentNullException("obj");
            obj.SetValue(TabPlacementProperty, value);
        }

        /// <summary>
        /// Gets the <see cref="Workspace"/> to which the container belongs.
        /// </summary>
        /// <value>The <see cref="Workspace"/> to which the container belongs, if any.</value>
        /// <remarks>This property will return <see langword="null"/> (<see langword="Nothing"/> in Visual Basic) if the container does not belong to the visual tree for a docking session.</remarks>
        public Workspace Workspace {
            get { return Workspace.GetWorkspace(this); }
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// Returns an array of all <see cref="TabbedMdiContainer"/> instances within the host.
        /// </summary>
        /// <value>
        /// An array of all <see cref="TabbedMdiContainer"/> instances within the host.
        /// </value>
        private IDockingWindowGroup[] Containers {
            get {
                List<DependencyObject> list = DockSite.CollectDockTargets(this, delegate(DependencyObject obj) { return obj is TabbedMdiContainer; }, true);
                IDockingWindowGroup[] result = new IDockingWindowGroup[list.Count];
                for (int i = 0; i < result.Length; i++) {
                    result[i] = (IDockingWindowGroup)list[i];
                }
                return result;
            }
        }

        /// <summary>
        /// Gets whether the host contains any <see cref="TabbedMdiContainer"/> instances.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the host contains at least one container; otherwise, <see langword="false"/>.
        /// </value>
        private bool HasContainers {
            get {
                IDockingWindowGroup[] containers = Containers;
                if (containers != null) return containers.Length > 0;
                return false;
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Ensures the specified <see cref="DockingWindow"/> is within a compatible container.
        /// </summary>
        /// <param name="window">A <see cref="DockingWindow" />.</param>
        private void EnsureWindowInCompatibleContainer(DockingWindow window) {
            IDockingWindowGroup[] tabbedMdiContainers = Containers;

            #region Already In Container?

            if (window.IsOpen) {
                TabbedMdiContainer alreadyInContainer = window.ParentContainer as TabbedMdiContainer;
                if ((alreadyInContainer != null) && (Array.IndexOf(tabbedMdiContainers, alreadyInContainer) != -1)) return;
                throw new ArgumentException(SR.GetString(SRName.ExTabbedMdiHostCannotOpenDockingWindow, window.Title));
            }

            #endregion

            DockSite dockSite = DockSite.GetDockSite(this);
            if (dockSite == null) return;

            if (tabbedMdiContainers.Length > 0) {

                #region Move to Active TabbedMdiContainer?

                Workspace workspace = QuaneniaSoftware.Windows.Controls.Docking.Workspace.GetWorkspace(this);
                TabbedMdiContainer lastActiveTabbedMdiContainer = ((workspace != null) ? (workspace.ActiveContainer as TabbedMdiContainer) : null);
                if (lastActiveTabbedMdiContainer != null)
                    dockSite.DockInto(window, lastActiveTabbedMdiContainer, Direction.Content);
                else
                    dockSite.DockInto(window, (TabbedMdiContainer)tabbedMdiContainers[0], Direction.Content);

                #endregion
            }
            else {

                #region Move to New TabbedMdiContainer

                TabbedMdiContainer containerControl = new TabbedMdiContainer();
                this.Content = containerControl;
                dockSite.DockInto(window, containerControl, Direction.Content);

                #endregion
            }

            dockSite.RefreshWindowCollection();
        }

        /// <summary>
        /// Selects the specified <see cref="DockingWindow"/> and optionally focuses it.
        /// </summary>
        /// <param name="window">The <see cref="DockingWindow"/> to select.</param>
        /// <param name="focus">Whether to focus the window.</param>
        /// <returns>
        /// <see langword="true"/> if the window was selected (and focused, if requested); otherwise, <see langword="false"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool SelectWindow(DockingWindow window, bool focus) {
            if ((window == null) || (!window.IsOpen)) return false;

            window.IsSelected = true;
            if (!focus) return true;

            if (window.ParentContainer == null) return false;
            return window.ParentContainer.FocusSelectedWindow();
        }

        /// <summary>
        /// Refreshes the window collection of the dock site when the specified window resolves to itself.
        /// </summary>
        /// <param name="window">A <see cref="DockingWindow"/>.</param>
        /// <returns>Always <see langword="false"/>.</returns>
        private bool RefreshDockSiteWindows(DockingWindow window) {
            DockSite dockSite = DockSite.GetDockSite(this);
            if (dockSite == null) return false;
            if (!object.ReferenceEquals(dockSite.DetachFromParent(window), window)) return false;

            dockSite.RefreshWindowCollection();
            return false;
        }

        /// <summary>
        /// Activates another window when the specified selected <see cref="DockingWindow"/> is removed.
        /// </summary>
        /// <param name="window">The <see cref="DockingWindow"/> being removed.</param>
        private void OnWindowRemoving(DockingWindow window) {
            if (!window.IsSelected) return;

            DockSite dockSite = DockSite.GetDockSite(this);
            if (dockSite == null) return;

            if (dockSite.ActivateWindow(dockSite.FindNextDocument(window))) return;
            if (dockSite.ActivateWindow(dockSite.FindPreviousDocument(window))) return;
            dockSite.ActivateWindow(dockSite.LastActiveToolWindow);
        }

        #endregion

        #region IDockingWindowHost Interface Implementation

        bool IDockingWindowHost.ActivateWindow(DockingWindow window, bool focus) {
            return SelectWindow(window, focus);
        }

        bool IDockingWindowHost.RemoveWindow(DockingWindow window) {
            return RefreshDockSiteWindows(window);
        }

        IDockingWindowGroup[] IDockingWindowHost.GetWindowGroups() {
            return Containers;
        }

        void IDockingWindowHost.OnWindowRemoving(DockingWindow window) {
            OnWindowRemoving(window);
        }

        bool IDockingWindowHost.HasWindowGroups() {
            return HasContainers;
        }

        void IDockingWindowHost.AddWindow(DockingWindow window) {
            EnsureWindowInCompatibleContainer(window);
        }

        #endregion
    }
}
