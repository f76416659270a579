namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
    using QuaneniaSoftware.Windows.Controls.Docking;
    using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
    using QuaneniaSoftware.Windows.Media;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Threading;

    /// <summary>
    /// Represents a tab strip for auto-hiding dockable windows.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class AutoHideTabStrip : ItemsControl
    {
        private DispatcherTimer popupOpenTimer;
        private ToolWindow popupOpenToolWindow;
        internal static readonly RoutedEvent ToolWindowSelectedEvent = EventManager.RegisterRoutedEvent("PopupOpened", RoutingStrategy.Bubble, typeof(EventHandler<ToolWindowEventArgs>), typeof(AutoHideTabStrip));

        /// <summary>
        /// Identifies the <see cref="P:AutoHideTabStrip.Dock"/> attached property.
        /// </summary>
        public static readonly DependencyProperty DockProperty = DependencyProperty.RegisterAttached("Dock", typeof(Dock), typeof(AutoHideTabStrip), new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.Inherits));

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static AutoHideTabStrip()
        {
            // Set to default style
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AutoHideTabStrip),
                new FrameworkPropertyMetadata(typeof(AutoHideTabStrip)));

            // Set to unfocusable
            UIElement.FocusableProperty.OverrideMetadata(
                typeof(AutoHideTabStrip),
                new FrameworkPropertyMetadata(false));
        }

        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            popupOpenTimer.Stop();
            this.RaiseEvent(new ToolWindowEventArgs(this.popupOpenToolWindow, AutoHideTabStrip.ToolWindowSelectedEvent, this));
        }

        /// <summary>
        /// Gets the popup open delay.
        /// </summary>
        private Duration PopupOpenDelay
        {
            get
            {
                DockSite dockSite = this.DockSite;
                if (dockSite != null)
                    return dockSite.AutoHidePopupOpenDelay;

                // Default value
                return new Duration(TimeSpan.FromMilliseconds(200));
            }
        }

        /// <summary>
        /// Gets whether the auto-hide popups open on mouse hover.
        /// </summary>
        private bool PopupOpensOnMouseHover
        {
            get
            {
                DockSite dockSite = this.DockSite;
                if (dockSite != null)
                    return dockSite.AutoHidePopupOpensOnMouseHover;

                // Default value
                return true;
            }
        }

        private void PrepareTimerForOpen()
        {
            if (!this.PopupOpensOnMouseHover)
                return;
            if (this.popupOpenTimer == null)
            {
                this.popupOpenTimer = new DispatcherTimer();
                this.popupOpenTimer.Tick += new EventHandler(this.DispatcherTimer_Tick);
            }

            this.popupOpenTimer.Interval = this.PopupOpenDelay.TimeSpan;
            this.popupOpenTimer.Start();
        }

        /// <summary>
        /// Gets or sets the <see cref="Dock"/> value of the specified element.
        /// </summary>
        /// <returns>The current <see cref="Dock"/> value of the specified element.</returns>
        public Dock Dock
        {
            get
            {
                return (Dock)this.GetValue(AutoHideTabStrip.DockProperty);
            }
            set
            {
                this.SetValue(AutoHideTabStrip.DockProperty, value);
            }
        }

        /// <summary>
        /// Gets the associated <see cref="DockSite"/>.
        /// </summary>
        public DockSite DockSite
        {
            get { return DockSite.GetDockSite(this); }
        }

        /// <summary>
        /// Returns a new instance of an element that serves as a container for a corresponding item in this control.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AutoHideTabGroup();
        }

        /// <summary>
        /// Determines if the specified item is (or is eligible to be) its own container.
        /// </summary>
        /// <param name="item">The item to check.</param>
        /// <returns>True if the item is (or is eligible to be) its own container; otherwise, false.</returns>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return (item is AutoHideTabGroup);
        }

        /// <summary>
        /// Returns class-specific <see cref="AutomationPeer"/> subclasses that hooks up the input events.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new AutoHideTabStripAutomationPeer(this);
        }

        /// <summary>
        /// Called before the MouseDown event is raised.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Input.MouseButtonEventArgs"/> that contains the event data.</param>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);

            if (e.Handled)
                return;
            if ((!BrowserInteropHelper.IsBrowserHosted) && (!DockingLayoutHelper.IsWindowActive(this)))
                return;

            if (this.popupOpenTimer != null)
                this.popupOpenTimer.Stop();

            // Popup any tool windows that are associated with the element
            HitTestResult hitTest = VisualTreeHelper.HitTest(this, e.GetPosition(this));
            if (hitTest != null)
            {
                // Determine if an item is being activated
                AutoHideTabItem item = (AutoHideTabItem)VisualTreeHelperExtended.GetCurrentOrAncestor(hitTest.VisualHit, typeof(AutoHideTabItem));
                ToolWindow pageToActivate = (item != null ? item.Content as ToolWindow : null);
                this.popupOpenToolWindow = pageToActivate;

                ToolWindowEventArgs args = new ToolWindowEventArgs(this.popupOpenToolWindow, AutoHideTabStrip.ToolWindowSelectedEvent, this);
                args.IsForced = true;
                this.RaiseEvent(args);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Called before the MouseMove event occurs.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Input.MouseEventArgs"/> that contains the event data.</param>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if ((!BrowserInteropHelper.IsBrowserHosted) && (!DockingLayoutHelper.IsWindowActive(this)))
                return;

            HitTestResult hitTest = VisualTreeHelper.HitTest(this, e.GetPosition(this));
            if (hitTest == null)
                return;
            AutoHideTabItem item = (AutoHideTabItem)VisualTreeHelperExtended.GetCurrentOrAncestor(hitTest.VisualHit, typeof(AutoHideTabItem));
            ToolWindow toolWindow = (item != null ? item.Content as ToolWindow : null);
            if (this.popupOpenToolWindow == toolWindow)
                return;

            this.popupOpenToolWindow = toolWindow;
            if (this.popupOpenTimer != null)
                this.popupOpenTimer.Stop();
            if (this.popupOpenToolWindow != null)
                this.PrepareTimerForOpen();
        }

        /// <summary>
        /// Raises the Control.MouseLeave attached event reporting that the mouse pointer has left the control.
        /// </summary>
        /// <param name="e">The event data for the Control.MouseLeave event.</param>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if ((!BrowserInteropHelper.IsBrowserHosted) && (!DockingLayoutHelper.IsWindowActive(this)))
                return;

            this.popupOpenToolWindow = null;
            if (this.popupOpenTimer == null)
                return;
            this.popupOpenTimer.Stop();
        }

        /// <summary>
        /// Prepares the specified element to display the specified item.
        /// </summary>
        /// <param name="element">Element used to display the specified item.</param>
        /// <param name="item">Specified item.</param>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            // Add each tool window to the group
            ToolWindowContainer toolBar = item as ToolWindowContainer;
            AutoHideTabGroup group = element as AutoHideTabGroup;
            if ((group != null) && (toolBar != null))
                group.ItemsSource = toolBar.Items;

            base.PrepareContainerForItemOverride(element, item);
        }
    }
}
