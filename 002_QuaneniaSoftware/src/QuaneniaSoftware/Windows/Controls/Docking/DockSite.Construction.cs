/*
 * Sets up DockSite: the static constructor registers its bubbling window events, its dependency
 * and attached properties, its default style and focus metadata, its class event handlers, and
 * command bindings for DockingWindow and DockingWindowContainer. The instance constructor then
 * builds the visual core in a fixed order: a StandardSwitcher, the overlay canvas, the window and
 * collection state, a DockHost whose content properties are two-way bound to the site's own, and
 * an AutoHideHost that wraps that DockHost as its content. The four private collections hold
 * per-instance state keyed by Guid, by element and by host. Loaded and Unloaded handlers are
 * attached last.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking.Switching;
using QuaneniaSoftware.Windows.Data;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a container for <see cref="DockingWindow"/> controls.
	/// </summary>
	public partial class DockSite : Control, IDockTarget {

		/// <summary>
		/// Initializes the <see cref="DockSite"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockSite() {
			// Register routed events
			WindowActivatedEvent = EventManager.RegisterRoutedEvent("WindowActivated", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			// Each window event bubbles, so when a window inside the site raises it, every
			// ancestor element up to and beyond the DockSite can see it. The handler type given
			// here is the delegate shape that AddHandler callers must match.
			WindowClosedEvent = EventManager.RegisterRoutedEvent("WindowClosed", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			WindowClosingEvent = EventManager.RegisterRoutedEvent("WindowClosing", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			WindowContextMenuEvent = EventManager.RegisterRoutedEvent("WindowContextMenu", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowContextMenuEventArgs>), typeof(DockSite));
			WindowDeactivatedEvent = EventManager.RegisterRoutedEvent("WindowDeactivated", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			// Unlike the other window events, the two drag events use plain RoutedEventHandler, so
			// their handlers receive only RoutedEventArgs and no DockingWindowEventArgs.
			WindowDraggedEvent = EventManager.RegisterRoutedEvent("WindowDragged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DockSite));
			WindowDraggingEvent = EventManager.RegisterRoutedEvent("WindowDragging", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DockSite));
			WindowOpenedEvent = EventManager.RegisterRoutedEvent("WindowOpened", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			WindowOpeningEvent = EventManager.RegisterRoutedEvent("WindowOpening", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));

			// Register dependency properties
			ActiveWindowPropertyKey = DependencyProperty.RegisterReadOnly("ActiveWindow", typeof(DockingWindow), typeof(DockSite), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(DockSite.OnActiveWindowPropertyChanged)));
			// Read-only registration returns a key, and only code holding that key can call
			// SetValue; the public DependencyProperty taken from the key further down is enough
			// for reading and binding.
			AutoHideHostPropertyKey = DependencyProperty.RegisterReadOnly("AutoHideHost", typeof(QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideHost), typeof(DockSite), new FrameworkPropertyMetadata(null));
			DockHostPropertyKey = DependencyProperty.RegisterReadOnly("DockHost", typeof(DockHost), typeof(DockSite), new FrameworkPropertyMetadata(null));
			// Because this read-only attached property inherits, setting it on the site gives
			// every descendant in the tree the same DockSite value, and OnDockSiteChanged runs for
			// each element whose inherited value changes.
			DockSitePropertyKey = DependencyProperty.RegisterAttachedReadOnly("DockSite", typeof(DockSite), typeof(DockSite), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(DockSite.OnDockSiteChanged)));
			LastActiveDocumentPropertyKey = DependencyProperty.RegisterReadOnly("LastActiveDocument", typeof(DockingWindow), typeof(DockSite), new FrameworkPropertyMetadata(null));
			LastActiveToolWindowPropertyKey = DependencyProperty.RegisterReadOnly("LastActiveToolWindow", typeof(ToolWindow), typeof(DockSite), new FrameworkPropertyMetadata(null));
			// Only code holding UniqueIdPropertyKey can assign the site's Guid.
			UniqueIdPropertyKey = DependencyProperty.RegisterReadOnly("UniqueId", typeof(Guid), typeof(DockSite), new FrameworkPropertyMetadata(Guid.Empty));

			// The key registrations above must run first, because each public read-only property
			// is read from a key's DependencyProperty and a null key would throw here.
			ActiveWindowProperty = DockSite.ActiveWindowPropertyKey.DependencyProperty;
			AreDocumentWindowsDestroyedOnCloseProperty = DependencyProperty.Register("AreDocumentWindowsDestroyedOnClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));
			AutoHideHostProperty = DockSite.AutoHideHostPropertyKey.DependencyProperty;
			// The property is registered under the name "AutoReClosingSize", not the field's name,
			// and XAML and name-based lookup use that string. Like the other size slots, it
			// defaults to an empty 0 by 0 Size.
			AutoHideControlSizeProperty = DependencyProperty.RegisterAttached("AutoReClosingSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));
			AutoHidePerContainerProperty = DependencyProperty.Register("AutoHidePerContainer", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));
			AutoHidePopupCloseAnimationProperty = DependencyProperty.Register("AutoHidePopupCloseAnimation", typeof(SlideAnimations), typeof(DockSite), new FrameworkPropertyMetadata(SlideAnimations.Slide | SlideAnimations.Fade));
			// WPF checks the default value against the validate callback when the property is
			// registered, so a new default must pass ValidateDurationIsPositiveTimeSpan. A later
			// value the callback rejects makes SetValue throw ArgumentException.
			AutoHidePopupCloseAnimationDurationProperty = DependencyProperty.Register("AutoHidePopupCloseAnimationDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(250))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));
			AutoHidePopupCloseDelayProperty = DependencyProperty.Register("AutoHidePopupCloseDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));
			AutoHidePopupOpenAnimationProperty = DependencyProperty.Register("AutoHidePopupOpenAnimation", typeof(SlideAnimations), typeof(DockSite), new FrameworkPropertyMetadata(SlideAnimations.Slide | SlideAnimations.Fade));
			AutoHidePopupOpenAnimationDurationProperty = DependencyProperty.Register("AutoHidePopupOpenAnimationDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(250))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));
			AutoHidePopupOpenDelayProperty = DependencyProperty.Register("AutoHidePopupOpenDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(200))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));
			AutoHidePopupOpensOnMouseHoverProperty = DependencyProperty.Register("AutoHidePopupOpensOnMouseHover", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));
			// The Can... flags are attached and inherited. A value set on the DockSite flows to
			// every descendant, and a value set on an inner element overrides it for that
			// element's subtree only.
			CanDocumentWindowsCloseProperty = DependencyProperty.RegisterAttached("CanDocumentWindowsClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			// Unlike the other capability flags, this one defaults to false, so title editing
			// stays off until it is turned on.
			CanDocumentWindowsEditTitlesProperty = DependencyProperty.RegisterAttached("CanDocumentWindowsEditTitles", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsAttachProperty = DependencyProperty.RegisterAttached("CanToolWindowsAttach", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsAutoHideProperty = DependencyProperty.RegisterAttached("CanToolWindowsAutoHide", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsBecomeDocumentsProperty = DependencyProperty.RegisterAttached("CanToolWindowsBecomeDocuments", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsCloseProperty = DependencyProperty.RegisterAttached("CanToolWindowsClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsDockBottomProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockBottom", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsDockLeftProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockLeft", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsDockRightProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockRight", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsDockTopProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockTop", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsDragProperty = DependencyProperty.RegisterAttached("CanToolWindowsDrag", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			CanToolWindowsRaftProperty = DependencyProperty.RegisterAttached("CanToolWindowsRaft", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			ClosePerContainerProperty = DependencyProperty.Register("ClosePerContainer", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false));
			// Content, ContentTemplate and ContentTemplateSelector have no callbacks of their own.
			// They reach the screen through the two-way bindings the instance constructor sets on
			// DockHost.
			ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(DockSite), new FrameworkPropertyMetadata(null));
			ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(DockSite), new FrameworkPropertyMetadata(null));
			ContentTemplateSelectorProperty = DependencyProperty.Register("ContentTemplateSelector", typeof(DataTemplateSelector), typeof(DockSite), new FrameworkPropertyMetadata(null));
			ControlSizeProperty = DependencyProperty.RegisterAttached("ControlSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));
			DefaultControlSizeProperty = DependencyProperty.Register("DefaultControlSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size(200, 200)));
			// This one is also registered under a different name from its field ("ReClosingSize"),
			// as are the document and floating size properties further down.
			DockedControlSizeProperty = DependencyProperty.RegisterAttached("ReClosingSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));
			DockHostProperty = DockSite.DockHostPropertyKey.DependencyProperty;
			DocumentControlSizeProperty = DependencyProperty.RegisterAttached("TransientReClosingSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));
			DockSiteProperty = DockSite.DockSitePropertyKey.DependencyProperty;
			// OnFullScreenPropertyChanged runs on every change of this value, including a change
			// made through a binding.
			FullScreenProperty = DependencyProperty.Register("FullScreen", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(DockSite.OnFullScreenPropertyChanged)));
			// This attached property and IsHostedRaftingWindowsDisabled do not inherit, so only
			// the element they are set on sees the value.
			IsFloatingWindowDragEnabledProperty = DependencyProperty.RegisterAttached("IsFloatingWindowDragEnabled", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));
			IsHostedRaftingWindowsDisabledProperty = DependencyProperty.RegisterAttached("IsHostedRaftingWindowsDisabled", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false));
			InactiveRaftingWindowFadeDelayProperty = DependencyProperty.Register("InactiveRaftingWindowFadeDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromSeconds(20))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));
			InactiveRaftingWindowFadeDurationProperty = DependencyProperty.Register("InactiveRaftingWindowFadeDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromSeconds(20))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));
			// The 0.25 default has to pass ValidateDoubleIsPercentage at registration, and any
			// value set later goes through the same check.
			InactiveRaftingWindowFadeOpacityProperty = DependencyProperty.Register("InactiveRaftingWindowFadeOpacity", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(0.25), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPercentage));
			// Toggling the fade calls RefreshRaftingWindows, so windows that are already open pick
			// up the new setting. Values set while the flag is unchanged trigger no refresh.
			IsInactiveRaftingWindowFadeEnabledProperty = DependencyProperty.Register("IsInactiveRaftingWindowFadeEnabled", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(DockSite.RefreshRaftingWindows)));
			LastActiveDocumentProperty = DockSite.LastActiveDocumentPropertyKey.DependencyProperty;
			LastActiveToolWindowProperty = DockSite.LastActiveToolWindowPropertyKey.DependencyProperty;
			MinimumSlotProperty = DependencyProperty.Register("MinimumSlot", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(42d));
			// AffectsMeasure makes every change re-run layout measurement, and Inherits lets
			// nested containers read the site's splitter width. IsValueAtLeastTwo must accept the
			// default of 4, or the static constructor throws.
			SplitterSizeProperty = DependencyProperty.RegisterAttached("SplitterSize", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(4d, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.Inherits), new ValidateValueCallback(DockSite.IsValueAtLeastTwo));
			// Switcher is attached but does not inherit, and OnSwitcherChanged runs whenever an
			// element's value changes, including the assignment made in the instance constructor.
			SwitcherProperty = DependencyProperty.RegisterAttached("Switcher", typeof(Switcher), typeof(DockSite), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(DockSite.OnSwitcherChanged)));
			// AddOwner shares ThemeManager's property identity, so a theme set on the DockSite is
			// the same property that ThemeManager reads and writes.
			ThemeProperty = ThemeManager.ThemeProperty.AddOwner(typeof(DockSite));
			ToolWindowsHaveOptionsProperty = DependencyProperty.RegisterAttached("ToolWindowsHaveOptions", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			ToolWindowsHaveTitleBarsProperty = DependencyProperty.RegisterAttached("ToolWindowsHaveTitleBars", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			// The transition selector inherits, so a single value on the site reaches every tool
			// window below it unless an inner element sets its own.
			ToolWindowTransitionSelectorProperty = DependencyProperty.RegisterAttached("ToolWindowTransitionSelector", typeof(QuaneniaSoftware.Windows.Media.Animation.TransitionSelector), typeof(DockSite), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
			FloatingControlSizeProperty = DependencyProperty.RegisterAttached("FloatingReClosingSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));
			UniqueIdProperty = DockSite.UniqueIdPropertyKey.DependencyProperty;
			// OnHostedWindowsChanged reacts when this flag flips between hosted and unhosted
			// rafting windows.
			UseHostedRaftingWindowsProperty = DependencyProperty.Register("UseHostedRaftingWindows", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(DockSite.OnHostedWindowsChanged)));

			// Override metadata
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(typeof(DockSite)));
			// With IsTabStop and Focusable both false, the site itself never takes keyboard focus,
			// and tabbing and focus go to the windows and controls inside it.
			IsTabStopProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(false));
			FocusableProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(false));

			// Register class handlers
			EventManager.RegisterClassHandler(typeof(DockSite), WindowActivatedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowActivated));
			// Class handlers on DockSite run before any instance handlers attached to a DockSite.
			// Because they are registered without handledEventsToo, they skip events that an
			// element nearer the source has already marked handled.
			EventManager.RegisterClassHandler(typeof(DockSite), WindowClosedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowClosed));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowClosingEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowClosing));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowContextMenuEvent, new EventHandler<DockingWindowContextMenuEventArgs>(DockSite.HandleWindowContextMenu));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowDeactivatedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowDeactivated));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowDraggedEvent, new RoutedEventHandler(DockSite.HandleWindowDragged));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowDraggingEvent, new RoutedEventHandler(DockSite.HandleWindowDragging));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowOpenedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowOpened));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowOpeningEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowOpening));

			// Bind the commands that the menus and title bars put on windows, containers and the dock site
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.ActivateNextDocument, DockSite.OnActivateNextDocumentExecuted, DockSite.OnDocumentCommandCanExecute));
			// Next and previous document activation share one CanExecute handler, so both commands
			// are enabled or disabled together.
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.ActivatePreviousDocument, DockSite.OnActivatePreviousDocumentExecuted, DockSite.OnDocumentCommandCanExecute));
			// These bindings are registered on DockingWindow, not on DockSite, so the commands are
			// handled when they are routed through a window. They take effect once DockSite's
			// static constructor has run.
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.ActivateWindow, DockSite.OnActivateWindowExecuted, DockSite.OnActivateWindowCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.OpenWindow, DockSite.OnOpenWindowExecuted, DockSite.OnOpenWindowCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.DestroyWindow, DockSite.OnDestroyWindowExecuted, DockSite.OnDestroyWindowCanExecute));
			// The horizontal and vertical variants share one pair of handlers, so any difference
			// between them has to come from the command carried in the event args. The same holds
			// for next and previous container.
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.MoveToNewHorizontalContainer, DockSite.OnMoveToNewContainerExecuted, DockSite.OnMoveToNewContainerCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.MoveToNewVerticalContainer, DockSite.OnMoveToNewContainerExecuted, DockSite.OnMoveToNewContainerCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.MoveToNextContainer, DockSite.OnMoveToContainerExecuted, DockSite.OnMoveToContainerCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.MoveToPreviousContainer, DockSite.OnMoveToContainerExecuted, DockSite.OnMoveToContainerCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.ToggleWindowAutoHideState, DockSite.OnToggleWindowAutoHideStateExecuted, DockSite.OnToggleWindowAutoHideStateCanExecute));
			// Registering auto-hide toggling on containers as well lets the command be handled
			// when it is routed through a container rather than a single window.
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindowContainer), new CommandBinding(DockingCommands.ToggleWindowAutoHideState, DockSite.OnToggleWindowAutoHideStateExecuted, DockSite.OnToggleWindowAutoHideStateCanExecute));
		}

		/// <summary>
		/// Each Guid holds at most one ControlSizeTarget, and a second Add with the same Guid
		/// throws. Use the indexer to overwrite an entry.
		/// </summary>
		private Dictionary<Guid, ControlSizeTarget> floatingWindows = new Dictionary<Guid, ControlSizeTarget>();

		/// <summary>
		/// This map is kept separate from floatingWindows, so a Guid can have one entry in each map
		/// at the same time.
		/// </summary>
		private Dictionary<Guid, ControlSizeTarget> dockedWindows = new Dictionary<Guid, ControlSizeTarget>();

		/// <summary>
		/// DependencyObject seals Equals and GetHashCode as reference identity, so each element
		/// instance gets its own DockGuideManager. Entries hold strong references until they are
		/// removed.
		/// </summary>
		private Dictionary<DependencyObject, DockGuideManager> elementOverlays = new Dictionary<DependencyObject, DockGuideManager>();

		/// <summary>
		/// A plain list, so unlike the dictionaries above it does not reject duplicate hosts.
		/// </summary>
		private List<DockHost> dockHosts = new List<DockHost>();

		/// <summary>
		/// Initializes a new instance of the <see cref="DockSite"/> class.
		/// </summary>
		public DockSite() {
			// The switcher is assigned first, so anything this assignment triggers runs before
			// DockHost and AutoHideHost exist.
			this.Switcher = new StandardSwitcher();

			this.InitializeOverlayCanvas();

			this.InitializeAllWindows();

			// Initialize the host
			this.InitializeCollections();
			// CreateDockHost builds the host and the private setter stores it through
			// DockHostPropertyKey, so outside code can read DockHost but cannot replace it.
			this.DockHost = this.CreateDockHost();
			// The host is given a back-reference to this site before its bindings are set and
			// before it is placed inside AutoHideHost.
			this.DockHost.DockSite = this;
			// The two-way bindings keep DockSite.Content and DockHost.Content in step in either
			// direction. The template and selector bindings below do the same for their
			// properties.
			this.DockHost.SetBinding(ContentControl.ContentProperty, DockingLayoutHelper.CreatePropertyBindingWithMode(this, DockSite.ContentProperty, BindingMode.TwoWay));
			this.DockHost.SetBinding(ContentControl.ContentTemplateProperty, DockingLayoutHelper.CreatePropertyBindingWithMode(this, DockSite.ContentTemplateProperty, BindingMode.TwoWay));
			this.DockHost.SetBinding(ContentControl.ContentTemplateSelectorProperty, DockingLayoutHelper.CreatePropertyBindingWithMode(this, DockSite.ContentTemplateSelectorProperty, BindingMode.TwoWay));

			// Create the AutoHideHost
			this.AutoHideHost = new QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideHost();
			// Adding AutoHideHost as a logical child puts it in the site's logical tree, so
			// inherited values such as DockSite and the Can... flags can flow to it and to its
			// content.
			this.AddLogicalChild(this.AutoHideHost);
			this.AutoHideHost.DockSite = this;
			// Nesting makes the tree DockSite, then AutoHideHost, then DockHost, so the docked
			// layout is shown inside the auto-hide layer.
			this.AutoHideHost.Content = this.DockHost;
			// Both the subscriber and the event source belong to this site, so the subscription
			// lasts as long as the AutoHideHost it is attached to.
			this.AutoHideHost.LayoutChanged += HandleAutoHideHostLayoutChanged;

			// Add event handlers
			this.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(this.OnDockSiteLoaded));
			// Loaded and Unloaded can fire more than once if the site is removed and re-added, so
			// both handlers run on each such change.
			this.AddHandler(FrameworkElement.UnloadedEvent, new RoutedEventHandler(this.OnDockSiteUnloaded));
		}

		/// <summary>
		/// Gets the <see cref="DockSite"/>.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		DockSite IDockTarget.DockSite {
			// The explicit implementation is reachable only through an IDockTarget reference, and
			// it makes the site its own dock target root.
			get { return this; }
		}

		#region DockHost

		/// <summary>
		/// Gets the <see cref="DockHost"/>.
		/// </summary>
		internal DockHost DockHost {
			// The cast returns null before the constructor assigns the host, or if a value of
			// another type is found.
			get { return this.GetValue(DockSite.DockHostProperty) as DockHost; }
			private set { this.SetValue(DockSite.DockHostPropertyKey, value); }
		}

		#endregion
	}
}
