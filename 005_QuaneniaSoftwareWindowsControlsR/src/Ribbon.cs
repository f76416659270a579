/*
 * Keeps a list of visible tabs built from the tabs plus the tabs of active contextual tab groups;
 * that list feeds the tab strip, and the selected tab's items feed the group presenter. Changes to
 * tabs, groups, size, minimization and arrangement all end in RequestTitleBarArrange, which merges
 * into one TitleBarArrangeRequested event per dispatcher pass. On Loaded it hooks the window's
 * preview input and activation events and forwards them to the key tip, screen tip and mini
 * toolbar services, then unhooks them on Unloaded. The Quick Access Toolbar items live in one
 * collection that is shown by either the upper or the lower template toolbar, and can be saved to
 * and loaded from a string of control paths. When minimized, the group host's child moves into the
 * popup host.
 */
namespace QuaneniaSoftware.Windows.Controls.Ribbon {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.Linq;
	using System.Windows;
	using System.Windows.Automation.Peers;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Markup;
	using System.Windows.Threading;
	using QuaneniaSoftware.Products.Ribbon;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Customization;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
	using ContextMenu = QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ContextMenu;
	using MenuItem = System.Windows.Controls.MenuItem;
	using Popup = System.Windows.Controls.Primitives.Popup;
	using Thumb = System.Windows.Controls.Primitives.Thumb;

	/// <summary>
	/// Represents the Ribbon: the application button and menu, the tabs and contextual tab groups,
	/// the groups of the selected tab, and the Quick Access Toolbar. It hands its window the title
	/// bar measures, feeds the window's keyboard and mouse input to the key tip, screen tip and
	/// mini toolbar services, and, when minimized, shows the groups in a popup.
	/// </summary>
	[ContentProperty("Tabs")]
	[TemplatePart(Name = PART_ApplicationButton, Type = typeof(ApplicationButton))]
	[TemplatePart(Name = PART_GroupHost, Type = typeof(Decorator))]
	[TemplatePart(Name = PART_GroupPresenter, Type = typeof(GroupPresenter))]
	[TemplatePart(Name = PART_Popup, Type = typeof(Popup))]
	[TemplatePart(Name = PART_PopupGroupHost, Type = typeof(Decorator))]
	[TemplatePart(Name = PART_QuickAccessToolBarAbove, Type = typeof(QuickAccessToolBar))]
	[TemplatePart(Name = PART_QuickAccessToolBarBelow, Type = typeof(QuickAccessToolBar))]
	[TemplatePart(Name = PART_TabStrip, Type = typeof(TabStrip))]
	public class Ribbon : Control, IPopupControl, IPopupHost, ILogicalParent {

		/// <summary>
		/// The template must use these part names; when a part is missing, the properties that look
		/// it up return null and the methods that use them skip that part of their work.
		/// </summary>
		private const string PART_ApplicationButton = "PART_ApplicationButton";
		private const string PART_GroupHost = "PART_GroupHost";
		private const string PART_GroupPresenter = "PART_GroupPresenter";
		private const string PART_Popup = "PART_Popup";
		private const string PART_PopupGroupHost = "PART_PopupGroupHost";
		private const string PART_QuickAccessToolBarAbove = "PART_QuickAccessToolBarAbove";
		private const string PART_QuickAccessToolBarBelow = "PART_QuickAccessToolBarBelow";
		private const string PART_TabStrip = "PART_TabStrip";
		/// <summary>
		/// Any render width below this collapses the Ribbon: a width of 299.5 sets IsCollapsed,
		/// while exactly 300 does not.
		/// </summary>
		private const double CollapseWidth = 300;

		/// <summary>
		/// Only the private IsCollapsed setter, which OnRenderSizeChanged calls, can write this
		/// read-only property.
		/// </summary>
		private static readonly DependencyPropertyKey IsCollapsedPropertyKey = DependencyProperty.RegisterReadOnly("IsCollapsed", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="ApplicationMenu"/> dependency property.</summary>
		public static readonly DependencyProperty ApplicationMenuProperty = DependencyProperty.Register("ApplicationMenu", typeof(ApplicationMenu), typeof(Ribbon), new FrameworkPropertyMetadata(null, OnLogicalChildPropertyChanged));
		/// <summary>Identifies the <see cref="IsApplicationButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty IsApplicationButtonVisibleProperty = DependencyProperty.Register("IsApplicationButtonVisible", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="IsCollapsed"/> dependency property.</summary>
		public static readonly DependencyProperty IsCollapsedProperty = IsCollapsedPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="IsGlassActive"/> dependency property.</summary>
		public static readonly DependencyProperty IsGlassActiveProperty = DependencyProperty.Register("IsGlassActive", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(false, OnGlowChanged));
		/// <summary>Identifies the <see cref="IsKeyTipModeActive"/> dependency property.</summary>
		public static readonly DependencyProperty IsKeyTipModeActiveProperty = KeyTipService.IsKeyTipModeActiveProperty.AddOwner(typeof(Ribbon));
		/// <summary>Identifies the <see cref="IsMinimized"/> dependency property.</summary>
		public static readonly DependencyProperty IsMinimizedProperty = DependencyProperty.Register("IsMinimized", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(false, OnIsMinimizedChanged));
		/// <summary>Identifies the <see cref="IsMinimizedPopupOpen"/> dependency property.</summary>
		public static readonly DependencyProperty IsMinimizedPopupOpenProperty = PopupControlService.IsPopupOpenProperty.AddOwner(typeof(Ribbon), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>Identifies the <see cref="IsRibbonWindowMaximized"/> dependency property.</summary>
		public static readonly DependencyProperty IsRibbonWindowMaximizedProperty = DependencyProperty.Register("IsRibbonWindowMaximized", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(false, OnGlowChanged));
		/// <summary>Identifies the <see cref="IsWindowActive"/> dependency property.</summary>
		public static readonly DependencyProperty IsWindowActiveProperty = DependencyProperty.Register("IsWindowActive", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(true));
		/// <summary>Identifies the <see cref="QuickAccessToolBarLocation"/> dependency property.</summary>
		public static readonly DependencyProperty QuickAccessToolBarLocationProperty = DependencyProperty.Register("QuickAccessToolBarLocation", typeof(QuickAccessToolBarLocation), typeof(Ribbon), new FrameworkPropertyMetadata(QuickAccessToolBarLocation.Above, OnQuickAccessToolBarLocationChanged));
		/// <summary>Identifies the <see cref="SelectedTab"/> dependency property.</summary>
		public static readonly DependencyProperty SelectedTabProperty = DependencyProperty.Register("SelectedTab", typeof(Tab), typeof(Ribbon), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedTabChanged, CoerceSelectedTab));
		/// <summary>Identifies the <see cref="SelectedTabChanged"/> routed event.</summary>
		public static readonly RoutedEvent SelectedTabChangedEvent = EventManager.RegisterRoutedEvent("SelectedTabChanged", RoutingStrategy.Bubble, typeof(EventHandler<TabPropertyChangedRoutedEventArgs>), typeof(Ribbon));
		/// <summary>Identifies the <see cref="SelectedTabChanging"/> routed event.</summary>
		public static readonly RoutedEvent SelectedTabChangingEvent = EventManager.RegisterRoutedEvent("SelectedTabChanging", RoutingStrategy.Bubble, typeof(EventHandler<TabPropertyChangingRoutedEventArgs>), typeof(Ribbon));
		/// <summary>Identifies the <see cref="TitleBarArrangeRequested"/> routed event.</summary>
		public static readonly RoutedEvent TitleBarArrangeRequestedEvent = EventManager.RegisterRoutedEvent("TitleBarArrangeRequested", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(Ribbon));

		/// <summary>
		/// Shared by all Ribbons; it stays null until SystemHasSegoeUIFont is first read, so the
		/// system fonts are enumerated once per process.
		/// </summary>
		private static bool? systemHasSegoeUIFont;

		/// <summary>
		/// Serves as the tab strip's ItemsSource and is rebuilt only by UpdateTabLayout;
		/// CoerceSelectedTab accepts only tabs found in this list.
		/// </summary>
		private readonly ObservableCollection<Tab> visibleTabs = new ObservableCollection<Tab>();
		/// <summary>
		/// Mirrors the children added through ILogicalParent, because LogicalChildren must
		/// enumerate them; the two ILogicalParent methods keep it in step with the framework's own
		/// logical tree.
		/// </summary>
		private readonly List<object> logicalChildren = new List<object>();
		/// <summary>
		/// The four collections below are created on first access by their properties.
		/// </summary>
		private ContextualTabGroupCollection contextualTabGroups;
		private RibbonControlCollection<UIElement> quickAccessToolBarCommonItems;
		private RibbonControlCollection<UIElement> quickAccessToolBarItems;
		private RibbonControlCollection<UIElement> tabPanelItems;
		private RibbonControlCollection<Tab> tabs;
		/// <summary>
		/// The window that OnLoaded hooked; OnUnloaded needs this same instance to unhook the
		/// handlers, even if the Ribbon has already left that window's tree.
		/// </summary>
		private Window window;
		/// <summary>
		/// True only between a key down that is Alt by itself and the next key event;
		/// OnWindowPreviewKeyUp reads it once and then clears it.
		/// </summary>
		private bool isAltKeyDownAlone;
		/// <summary>
		/// Set while a title bar arrange is queued on the dispatcher, so that further requests in
		/// the same pass add nothing.
		/// </summary>
		private bool isTitleBarArrangeRequested;
		/// <summary>
		/// These fields, through useExtendedPopupMode and popupCloseReason, back the explicit
		/// IPopupControl members at the end of the class and are read and written only through that
		/// interface.
		/// </summary>
		private bool isHandlingMouseLeftButtonDown;
		private bool isHandlingMouseUp;
		private bool useExtendedPopupMode;
		private PopupCloseReason popupCloseReason;
		/// <summary>
		/// Created only when the window is not a RibbonWindow, and disposed and cleared on
		/// Unloaded.
		/// </summary>
		private RibbonLicenseToken licenseToken;

		/// <summary>
		/// The Ribbon cannot take focus itself, but as a focus scope it keeps its own focused
		/// element apart from the window's; Tab navigation cycles within it, and it bounds the
		/// scope of its key tips.
		/// </summary>
		static Ribbon() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(typeof(Ribbon)));
			FocusableProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(false));
			FocusManager.IsFocusScopeProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(true));
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
			KeyTipService.IsKeyTipScopeProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(true));
		}

		/// <summary>Initializes a new instance of the <see cref="Ribbon"/> class.</summary>
		public Ribbon() {
			// Any change to the tabs or the contextual groups rebuilds the visible tabs and fixes
			// the selection.
			this.Tabs.CollectionChanged += (sender, e) => this.UpdateTabLayout();
			this.ContextualTabGroups.CollectionChanged += (sender, e) => this.UpdateTabLayout();
			// Reading QuickAccessToolBarItems here creates the collection; each change remeasures
			// the upper toolbar and rearranges the title bar.
			this.QuickAccessToolBarItems.CollectionChanged += (sender, e) => this.EnsureSmallIconQuickAccessToolBarVisible(false);
			// The final true makes this handler run even for clicks that the tab or another
			// handler already marked as handled.
			this.AddHandler(ButtonBase.ClickEvent, new EventHandler<ExecuteRoutedEventArgs>(this.OnTabClick), true);
			this.AddHandler(PopupControlService.PopupOpenedEvent, new RoutedEventHandler(this.OnPopupOpened));
			// Menu items from CreateMenuItem use this Ribbon as their CommandTarget, so these
			// bindings receive their commands whatever element has focus.
			this.CommandBindings.Add(new CommandBinding(RibbonCommands.AddToQuickAccessToolBar, this.OnAddToQuickAccessToolBarExecuted, this.OnAddToQuickAccessToolBarCanExecute));
			this.CommandBindings.Add(new CommandBinding(RibbonCommands.RemoveFromQuickAccessToolBar, this.OnRemoveFromQuickAccessToolBarExecuted, this.OnRemoveFromQuickAccessToolBarCanExecute));
			// Flipping IsMinimized runs OnIsMinimizedChanged, which closes the popup and moves the
			// groups.
			this.CommandBindings.Add(new CommandBinding(RibbonCommands.ToggleMinimization, (sender, e) => { this.IsMinimized = !this.IsMinimized; e.Handled = true; }));
			this.CommandBindings.Add(new CommandBinding(RibbonCommands.ToggleQuickAccessToolBarLocation, (sender, e) => {
				this.QuickAccessToolBarLocation = (this.QuickAccessToolBarLocation == QuickAccessToolBarLocation.Below) ? QuickAccessToolBarLocation.Above : QuickAccessToolBarLocation.Below;
				e.Handled = true;
			}));
			// Hooking the window waits for Loaded, because Window.GetWindow gives no window before
			// the Ribbon is in a window's tree.
			this.Loaded += this.OnLoaded;
			this.Unloaded += this.OnUnloaded;
		}

		/// <summary>Occurs after the selected tab changed.</summary>
		public event EventHandler<TabPropertyChangedRoutedEventArgs> SelectedTabChanged { add { this.AddHandler(SelectedTabChangedEvent, value); } remove { this.RemoveHandler(SelectedTabChangedEvent, value); } }

		/// <summary>Occurs before the selected tab changes; a handler may cancel the change.</summary>
		public event EventHandler<TabPropertyChangingRoutedEventArgs> SelectedTabChanging { add { this.AddHandler(SelectedTabChangingEvent, value); } remove { this.RemoveHandler(SelectedTabChangingEvent, value); } }

		/// <summary>Occurs when the title bar of the window should be arranged again.</summary>
		public event RoutedEventHandler TitleBarArrangeRequested { add { this.AddHandler(TitleBarArrangeRequestedEvent, value); } remove { this.RemoveHandler(TitleBarArrangeRequestedEvent, value); } }

		/// <summary>Gets the application button.</summary>
		internal ApplicationButton ApplicationButton { get { return this.GetTemplateChild(PART_ApplicationButton) as ApplicationButton; } }

		/// <summary>Gets or sets the application menu.</summary>
		public ApplicationMenu ApplicationMenu { get { return (ApplicationMenu)this.GetValue(ApplicationMenuProperty); } set { this.SetValue(ApplicationMenuProperty, value); } }

		/// <summary>Gets the left and right of the active contextual tab groups (X and Y), relative to the Ribbon.</summary>
		internal Point ContextualTabGroupLocation { get; private set; }

		/// <summary>Gets the contextual tab groups.</summary>
		public ContextualTabGroupCollection ContextualTabGroups { get { return this.contextualTabGroups ?? (this.contextualTabGroups = new ContextualTabGroupCollection(this)); } }

		/// <summary>
		/// Returns null until a template holding this part has been applied.
		/// </summary>
		private GroupPresenter GroupPresenter { get { return this.GetTemplateChild(PART_GroupPresenter) as GroupPresenter; } }

		/// <summary>Gets or sets whether the application button is visible.</summary>
		public bool IsApplicationButtonVisible { get { return (bool)this.GetValue(IsApplicationButtonVisibleProperty); } set { this.SetValue(IsApplicationButtonVisibleProperty, value); } }

		/// <summary>Gets whether the Ribbon is too narrow to show and is collapsed.</summary>
		public bool IsCollapsed { get { return (bool)this.GetValue(IsCollapsedProperty); } private set { this.SetValue(IsCollapsedPropertyKey, value); } }

		/// <summary>Gets or sets whether the window of the Ribbon shows glass.</summary>
		public bool IsGlassActive { get { return (bool)this.GetValue(IsGlassActiveProperty); } set { this.SetValue(IsGlassActiveProperty, value); } }

		/// <summary>Gets or sets whether key tips are shown.</summary>
		public bool IsKeyTipModeActive { get { return (bool)this.GetValue(IsKeyTipModeActiveProperty); } set { this.SetValue(IsKeyTipModeActiveProperty, value); } }

		/// <summary>Gets or sets whether the Ribbon is minimized to its tabs.</summary>
		public bool IsMinimized { get { return (bool)this.GetValue(IsMinimizedProperty); } set { this.SetValue(IsMinimizedProperty, value); } }

		/// <summary>Gets or sets whether the popup with the groups of a minimized Ribbon is open.</summary>
		public bool IsMinimizedPopupOpen { get { return (bool)this.GetValue(IsMinimizedPopupOpenProperty); } set { this.SetValue(IsMinimizedPopupOpenProperty, value); } }

		/// <summary>Gets or sets whether the window of the Ribbon is maximized.</summary>
		public bool IsRibbonWindowMaximized { get { return (bool)this.GetValue(IsRibbonWindowMaximizedProperty); } set { this.SetValue(IsRibbonWindowMaximizedProperty, value); } }

		/// <summary>Gets whether the selected tab is changing.</summary>
		internal bool IsSelectingTab { get; private set; }

		/// <summary>Gets or sets whether the window of the Ribbon is active.</summary>
		public bool IsWindowActive { get { return (bool)this.GetValue(IsWindowActiveProperty); } set { this.SetValue(IsWindowActiveProperty, value); } }

		/// <summary>Gets the logical children of the Ribbon.</summary>
		protected override IEnumerator LogicalChildren { get { return this.logicalChildren.ToList().GetEnumerator(); } }

		/// <summary>Gets the Quick Access Toolbar above the Ribbon.</summary>
		internal QuickAccessToolBar QatAbove { get { return this.GetTemplateChild(PART_QuickAccessToolBarAbove) as QuickAccessToolBar; } }

		/// <summary>
		/// Returns null until a template holding this part has been applied.
		/// </summary>
		private QuickAccessToolBar QatBelow { get { return this.GetTemplateChild(PART_QuickAccessToolBarBelow) as QuickAccessToolBar; } }

		/// <summary>Gets the controls offered in the Quick Access Toolbar customize menu.</summary>
		public RibbonControlCollection<UIElement> QuickAccessToolBarCommonItems { get { return this.quickAccessToolBarCommonItems ?? (this.quickAccessToolBarCommonItems = new RibbonControlCollection<UIElement>(this, ControlContext.None)); } }

		/// <summary>Gets the controls of the Quick Access Toolbar.</summary>
		public RibbonControlCollection<UIElement> QuickAccessToolBarItems { get { return this.quickAccessToolBarItems ?? (this.quickAccessToolBarItems = new RibbonControlCollection<UIElement>(this, ControlContext.QuickAccessToolBarItem, VariantSize.Small)); } }

		/// <summary>Gets or sets where the Quick Access Toolbar is shown.</summary>
		public QuickAccessToolBarLocation QuickAccessToolBarLocation { get { return (QuickAccessToolBarLocation)this.GetValue(QuickAccessToolBarLocationProperty); } set { this.SetValue(QuickAccessToolBarLocationProperty, value); } }

		/// <summary>Gets or sets the selected tab.</summary>
		public Tab SelectedTab { get { return (Tab)this.GetValue(SelectedTabProperty); } set { this.SetValue(SelectedTabProperty, value); } }

		/// <summary>Gets whether the system has the Segoe UI font.</summary>
		internal static bool SystemHasSegoeUIFont {
			get {
				// Matches the family's Source string exactly; the result is cached for every later
				// read.
				if (!systemHasSegoeUIFont.HasValue) systemHasSegoeUIFont = Fonts.SystemFontFamilies.Any(fontFamily => fontFamily.Source == "Segoe UI");
				return systemHasSegoeUIFont.Value;
			}
		}

		/// <summary>Gets the controls shown at the right of the tabs.</summary>
		public RibbonControlCollection<UIElement> TabPanelItems { get { return this.tabPanelItems ?? (this.tabPanelItems = new RibbonControlCollection<UIElement>(this, ControlContext.RibbonTabPanelItem, VariantSize.Small)); } }

		/// <summary>
		/// Returns null until a template holding this part has been applied;
		/// ForceTabLayoutIteration then does nothing.
		/// </summary>
		private TabStrip TabStrip { get { return this.GetTemplateChild(PART_TabStrip) as TabStrip; } }

		/// <summary>Gets the tabs, without those of the contextual tab groups.</summary>
		public RibbonControlCollection<Tab> Tabs { get { return this.tabs ?? (this.tabs = new RibbonControlCollection<Tab>(this, ControlContext.RibbonTab)); } }

		/// <summary>
		/// Replaces null, and any tab not in visibleTabs, with the first visible tab whose
		/// Visibility is Visible, or with null when there is none. A tab of an inactive contextual
		/// group therefore falls back to the first such tab, whereas a collapsed tab that is in
		/// visibleTabs is kept as given.
		/// </summary>
		private static object CoerceSelectedTab(DependencyObject d, object value) {
			Ribbon ribbon = (Ribbon)d;
			Tab tab = value as Tab;
			if ((tab == null) || !ribbon.visibleTabs.Contains(tab)) tab = ribbon.visibleTabs.FirstOrDefault(visibleTab => visibleTab.Visibility == Visibility.Visible);
			return tab;
		}

		/// <summary>
		/// Returns the Quick Access Toolbar customize context menu for a control of the Ribbon: the
		/// common items, checked when they are in the toolbar, then the commands for the control.
		/// </summary>
		internal ContextMenu CreateCustomizeContextMenu(UIElement target) {
			// The menu is built fresh on each call, so the checks and labels show the toolbar's
			// current state.
			ContextMenu menu = new ContextMenu();
			// With no common items, the header, the checked list and the first separator are all
			// left out.
			if (this.QuickAccessToolBarCommonItems.Count > 0) {
				menu.Items.Add(new MenuItem { Header = SR.GetString(SRName.UICustomizeQatMenuHeaderText), IsEnabled = false });
				foreach (UIElement commonItem in this.QuickAccessToolBarCommonItems) {
					// A common item counts as added when a clone of it is found in the toolbar,
					// and it is then offered for removal instead of addition.
					bool isCommonItemAdded = (CloneService.FindQuickAccessToolBarItem(this, commonItem) != null);
					// The resource header passed here is replaced on the next line with the
					// control's own label.
					MenuItem item = this.CreateMenuItem(SRName.UICustomizeQatMenuHeaderText, isCommonItemAdded ? RibbonCommands.RemoveFromQuickAccessToolBar : RibbonCommands.AddToQuickAccessToolBar, commonItem);
					item.Header = RibbonControlService.GetLabel(commonItem);
					item.IsChecked = isCommonItemAdded;
					menu.Items.Add(item);
				}
				menu.Items.Add(new System.Windows.Controls.Separator());
			}
			// Contains matches only the toolbar item itself, so this branch is taken for a clone
			// opened from within the toolbar, not for its source in a group.
			bool isInQuickAccessToolBar = this.QuickAccessToolBarItems.Contains(target);
			// A control that is neither in the toolbar nor cloneable gets neither item, but the
			// customize, location and minimize items are still added.
			if (isInQuickAccessToolBar) menu.Items.Add(this.CreateMenuItem(SRName.UICustomizeMenuItemRemoveFromQatText, RibbonCommands.RemoveFromQuickAccessToolBar, target));
			else if (CloneService.CanCloneToQuickAccessToolBar(target)) menu.Items.Add(this.CreateMenuItem(SRName.UICustomizeMenuItemAddToQatText, RibbonCommands.AddToQuickAccessToolBar, target));
			menu.Items.Add(this.CreateMenuItem(SRName.UICustomizeMenuItemCustomizeQatText, RibbonCommands.CustomizeQuickAccessToolBar, target));
			menu.Items.Add(new System.Windows.Controls.Separator());
			// The label names the opposite location: while the toolbar is below, the item offers
			// to show it above.
			menu.Items.Add(this.CreateMenuItem((this.QuickAccessToolBarLocation == QuickAccessToolBarLocation.Below) ? SRName.UICustomizeMenuItemShowQatAboveRibbonText : SRName.UICustomizeMenuItemShowQatBelowRibbonText, RibbonCommands.ToggleQuickAccessToolBarLocation, target));
			MenuItem minimizeItem = this.CreateMenuItem(SRName.UICustomizeMenuItemMinimizeRibbonText, RibbonCommands.ToggleMinimization, target);
			minimizeItem.IsChecked = this.IsMinimized;
			menu.Items.Add(minimizeItem);
			return menu;
		}

		/// <summary>
		/// Each item sends its command to this Ribbon with the target control as parameter, which
		/// the command handlers read from e.Parameter.
		/// </summary>
		private MenuItem CreateMenuItem(SRName header, ICommand command, UIElement target) {
			MenuItem item = new MenuItem();
			item.Header = SR.GetString(header);
			item.Command = command;
			item.CommandParameter = target;
			item.CommandTarget = this;
			return item;
		}

		/// <summary>Makes sure the Quick Access Toolbar above the Ribbon is measured again, and the title bar arranged again.</summary>
		internal void EnsureSmallIconQuickAccessToolBarVisible(bool updateLayout) {
			// Only the upper toolbar is remeasured; passing true also runs layout on it at once
			// instead of waiting for the next pass.
			QuickAccessToolBar qat = this.QatAbove;
			if (qat != null) {
				qat.InvalidateMeasure();
				if (updateLayout) qat.UpdateLayout();
			}
			this.RequestTitleBarArrange();
		}

		/// <summary>Returns the keyboard focus from the Ribbon to the document.</summary>
		internal static void FocusDocument(UIElement element) {
			// Returns keyboard focus to the window scope's focused element when that element lies
			// outside every Ribbon; in all other cases (no window, no element, or an element
			// inside a Ribbon) keyboard focus is cleared.
			Window window = Window.GetWindow(element);
			IInputElement documentElement = (window != null) ? FocusManager.GetFocusedElement(window) : null;
			if ((documentElement != null) && (GetAncestorRibbon(documentElement as DependencyObject) == null)) Keyboard.Focus(documentElement);
			else Keyboard.ClearFocus();
		}

		/// <summary>Keeps the keyboard focus in the Ribbon after a control in a closing popup was used.</summary>
		internal static void ForceKeyboardFocusInRibbon(UIElement element) {
			// Focuses the owner of the popup control that holds the element, or the element itself
			// when no owner is found.
			UIElement owner = PopupControlService.GetPopupControlOwner(element) as UIElement;
			Keyboard.Focus(owner ?? element);
		}

		/// <summary>Lays the tabs out again after a tab changed.</summary>
		internal void ForceTabLayoutIteration(bool updateLayout) {
			TabStrip tabStrip = this.TabStrip;
			if (tabStrip == null) return;
			// Both invalidations are needed so that tabs whose size did not change are still
			// repositioned.
			tabStrip.InvalidateMeasure();
			tabStrip.InvalidateArrange();
			if (updateLayout) tabStrip.UpdateLayout();
			this.RequestTitleBarArrange();
		}

		/// <summary>Returns the Ribbon an element is in, or null.</summary>
		internal static Ribbon GetAncestorRibbon(DependencyObject element) {
			// Climbs the visual parent first, then the logical parent, then the popup control
			// owner, so that an element in a popup whose visual root is outside the Ribbon still
			// finds it through its owner. A null input gives null.
			for (DependencyObject current = element; current != null; ) {
				Ribbon ribbon = current as Ribbon;
				if (ribbon != null) return ribbon;
				DependencyObject owner = PopupControlService.GetPopupControlOwner(current);
				// Non-visual objects such as content elements skip the visual tree and use only
				// the logical parent or owner.
				DependencyObject parent = (current is Visual) ? VisualTreeHelper.GetParent(current) : null;
				current = parent ?? LogicalTreeHelper.GetParent(current) ?? owner;
			}
			return null;
		}

		/// <summary>Measures and arranges the Ribbon and its tabs again, and the title bar of its window.</summary>
		internal void InvalidateMeasureAndArrange() {
			// Measures and arranges the Ribbon and the tab strip, and through
			// ForceTabLayoutIteration queues a title bar arrange.
			this.InvalidateMeasure();
			this.InvalidateArrange();
			this.ForceTabLayoutIteration(false);
		}

		/// <summary>Loads the Quick Access Toolbar from a string that <see cref="SaveQuickAccessToolBarCustomization"/> returned.</summary>
		public void LoadQuickAccessToolBarCustomization(string customization) {
			// Parsing happens before anything is removed, so if LoadFromString throws, the toolbar
			// is left unchanged.
			RibbonControlPathList paths = new RibbonControlPathList();
			paths.LoadFromString(customization);
			// BeginUpdate paired with EndUpdate in the finally block groups the removals and
			// additions into one update, and the update is ended even when a path throws.
			this.QuickAccessToolBarItems.BeginUpdate();
			try {
				// Iterates a snapshot so that removing items does not alter the collection being
				// enumerated.
				foreach (UIElement item in this.QuickAccessToolBarItems.ToList()) {
					CloneService.DisposeClone(item);
					this.QuickAccessToolBarItems.Remove(item);
				}
				foreach (RibbonControlPath path in paths) {
					UIElement control = path.GetControl(this) as UIElement;
					// Paths that no longer resolve to a control are skipped without error.
					if (control == null) continue;
					// A path to the item itself adds the resolved control directly, while a path
					// to a clone source adds a new clone, but only if that source can still be
					// cloned.
					if (!path.IsPathToCloneSource) this.QuickAccessToolBarItems.Add(control);
					else if (CloneService.CanClone(control)) this.QuickAccessToolBarItems.Add((UIElement)CloneService.CreateClone(control));
				}
			}
			finally {
				this.QuickAccessToolBarItems.EndUpdate();
			}
		}

		/// <summary>Returns the Quick Access Toolbar as a string: the path to the source of each clone, or the item itself.</summary>
		public string SaveQuickAccessToolBarCustomization() {
			// Items keep their toolbar order, and LoadQuickAccessToolBarCustomization restores
			// them in that order.
			RibbonControlPathList paths = new RibbonControlPathList();
			foreach (UIElement item in this.QuickAccessToolBarItems) {
				DependencyObject source = CloneService.GetCloneSource(item);
				RibbonControlPath path = (source != null) ? RibbonControlPath.GetPath(source) : null;
				// When an item has no clone source, or its source gives no path, a single-step
				// path holding the item itself is written.
				if (path == null) {
					path = new RibbonControlPath();
					RibbonControlPathItem pathItem = new RibbonControlPathItem(item);
					pathItem.Instance = item;
					path.Add(pathItem);
				}
				paths.Add(path);
			}
			return paths.SaveToString();
		}

		/// <summary>Applies the template: shows the visible tabs, and places the groups and the Quick Access Toolbar.</summary>
		public override void OnApplyTemplate() {
			// Binds the visible tabs, places the groups according to IsMinimized, shows the
			// selected tab's groups, then puts the toolbar items in the toolbar for the current
			// location.
			base.OnApplyTemplate();
			TabStrip tabStrip = this.TabStrip;
			if (tabStrip != null) tabStrip.ItemsSource = this.visibleTabs;
			this.UpdateGroupHost();
			this.UpdateGroupPresenter();
			this.Refresh();
		}

		/// <summary>Positions the active contextual tab groups over their tabs.</summary>
		protected override Size ArrangeOverride(Size arrangeBounds) {
			// Runs after the base arrange, so the tabs already have their final positions when
			// they are measured against the Ribbon.
			Size result = base.ArrangeOverride(arrangeBounds);
			// These start at the extremes so that the first group found sets both; when no group
			// qualifies, left stays greater than right.
			double left = double.MaxValue, right = double.MinValue;
			foreach (ContextualTabGroup group in this.ContextualTabGroups) {
				Tab firstTab = group.IsActive ? group.Items.OfType<Tab>().FirstOrDefault(tab => tab.IsVisible) : null;
				Tab lastTab = group.IsActive ? group.Items.OfType<Tab>().LastOrDefault(tab => tab.IsVisible) : null;
				// TransformToAncestor throws when this Ribbon is not an ancestor, so tabs outside
				// its visual tree skip their group.
				if ((firstTab == null) || (lastTab == null) || !this.IsAncestorOf(firstTab) || !this.IsAncestorOf(lastTab)) continue;
				// If the first tab starts at X = 120 and the last tab starts at X = 200 with a
				// width of 60, the group gets Canvas.Left 120 and Width 260 - 120 = 140.
				double groupLeft = firstTab.TransformToAncestor(this).Transform(new Point()).X;
				double groupRight = lastTab.TransformToAncestor(this).Transform(new Point(lastTab.ActualWidth, 0)).X;
				Canvas.SetLeft(group, groupLeft);
				group.Width = Math.Max(0, groupRight - groupLeft);
				left = Math.Min(left, groupLeft);
				right = Math.Max(right, groupRight);
			}
			// X and Y hold the leftmost and rightmost edges; with no active group, both are set to
			// the arrange width, which gives an empty span at the right edge.
			Point location = (left <= right) ? new Point(left, right) : new Point(arrangeBounds.Width, arrangeBounds.Width);
			// Only a real change requests a title bar arrange, so repeated arranges with the same
			// positions raise no further events.
			if (location != this.ContextualTabGroupLocation) {
				this.ContextualTabGroupLocation = location;
				this.RequestTitleBarArrange();
			}
			return result;
		}

		/// <summary>Returns the automation peer of the Ribbon.</summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new RibbonAutomationPeer(this);
		}

		/// <summary>Collapses the Ribbon when it is too narrow.</summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);
			// Recomputed on every resize, so widening the Ribbon past 300 clears the collapsed
			// state again.
			this.IsCollapsed = (sizeInfo.NewSize.Width < CollapseWidth);
			this.RequestTitleBarArrange();
		}

		/// <summary>Shows the Quick Access Toolbar items in the toolbar of the current location.</summary>
		internal void Refresh() {
			// Runs on template apply and whenever QuickAccessToolBarLocation changes.
			QuickAccessToolBar above = this.QatAbove, below = this.QatBelow;
			bool isBelow = (this.QuickAccessToolBarLocation == QuickAccessToolBarLocation.Below);
			// Empty the toolbar being left first: an item can have one visual parent only
			QuickAccessToolBar leaving = isBelow ? above : below, entering = isBelow ? below : above;
			if (leaving != null) leaving.ItemsSource = null;
			if (entering != null) entering.ItemsSource = this.QuickAccessToolBarItems;
			this.EnsureSmallIconQuickAccessToolBarVisible(false);
		}

		/// <summary>Sets a property unless it already has the value.</summary>
		internal static void SetPropertyValue(DependencyObject obj, DependencyProperty property, object value) {
			// object.Equals compares boxed values and handles null; skipping equal values avoids a
			// change notification and avoids a local value replacing a one-way binding when
			// nothing would change.
			if (!Equals(obj.GetValue(property), value)) obj.SetValue(property, value);
		}

		/// <summary>Moves the keyboard focus to an element of the Ribbon.</summary>
		internal static void SetFocusedElement(UIElement element) {
			// Sets the logical focus in the element's scope as well as the keyboard focus, so that
			// the scope still names the element when focus later returns to it.
			DependencyObject scope = FocusManager.GetFocusScope(element);
			if (scope != null) FocusManager.SetFocusedElement(scope, element);
			Keyboard.Focus(element);
		}

		/// <summary>Rebuilds the tabs shown from the tabs and the active contextual tab groups.</summary>
		internal void UpdateTabLayout() {
			// Order is fixed: the plain tabs first, then the tabs of each active contextual group,
			// in group order.
			List<Tab> tabs = new List<Tab>(this.Tabs);
			foreach (ContextualTabGroup group in this.ContextualTabGroups) {
				// An inactive group contributes no tabs, and its tabs get false for both the first
				// and last flags.
				List<Tab> groupTabs = group.IsActive ? group.Items.OfType<Tab>().ToList() : new List<Tab>();
				foreach (Tab tab in group.Items.OfType<Tab>()) {
					tab.IsContextualTab = true;
					// For an active group with tabs A, B and C, A is first, C is last and B is
					// neither; a group with one tab D makes D both first and last.
					tab.IsFirstTabInContextualTabGroup = (groupTabs.Count > 0) && (tab == groupTabs[0]);
					tab.IsLastTabInContextualTabGroup = (groupTabs.Count > 0) && (tab == groupTabs[groupTabs.Count - 1]);
				}
				tabs.AddRange(groupTabs);
			}
			// The shown list is replaced only when the sequence differs, so unrelated changes
			// leave the tab strip's items alone.
			if (!tabs.SequenceEqual(this.visibleTabs)) {
				this.visibleTabs.Clear();
				foreach (Tab tab in tabs) this.visibleTabs.Add(tab);
			}
			// Coercion runs after the rebuild, so a selected tab that just left the list moves to
			// the first visible tab.
			this.CoerceValue(SelectedTabProperty);
			this.InvalidateMeasure();
			this.InvalidateArrange();
			this.ForceTabLayoutIteration(false);
		}

		/// <summary>Moves the element that one of two template decorators holds into the one chosen.</summary>
		internal static void MoveHostedElement(Decorator host, Decorator popupHost, bool isInPopup) {
			// Nothing is moved when either decorator is missing or when the source decorator is
			// already empty, which happens when the element is already in the chosen host.
			if ((host == null) || (popupHost == null)) return;
			Decorator target = isInPopup ? popupHost : host, source = isInPopup ? host : popupHost;
			UIElement element = source.Child;
			if (element == null) return;
			// The child is detached before it is attached to the target, because an element can
			// have only one parent.
			source.Child = null;
			target.Child = element;
		}

		private void UpdateGroupHost() {
			MoveHostedElement(this.GetTemplateChild(PART_GroupHost) as Decorator, this.GetTemplateChild(PART_PopupGroupHost) as Decorator, this.IsMinimized);
		}

		private void UpdateGroupPresenter() {
			GroupPresenter presenter = this.GroupPresenter;
			// With no selected tab the presenter shows nothing.
			if (presenter != null) presenter.ItemsSource = (this.SelectedTab != null) ? this.SelectedTab.Items : null;
		}

		/// <summary>
		/// Three calls in one pass raise one event. Loaded priority is below Render, so the pending
		/// layout runs first and handlers see the updated sizes.
		/// </summary>
		private void RequestTitleBarArrange() {
			if (this.isTitleBarArrangeRequested) return;
			this.isTitleBarArrangeRequested = true;
			this.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(delegate {
				// The flag is cleared before the event is raised, so a handler that requests
				// another arrange queues a new one.
				this.isTitleBarArrangeRequested = false;
				this.RaiseEvent(new RoutedEventArgs(TitleBarArrangeRequestedEvent, this));
			}));
		}

		private static void OnGlowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Ribbon ribbon = (Ribbon)d;
			// Groups glow only while glass is active and the window is not maximized.
			foreach (ContextualTabGroup group in ribbon.ContextualTabGroups) group.UpdateGlow(ribbon.IsGlassActive && !ribbon.IsRibbonWindowMaximized, false);
		}

		private static void OnIsMinimizedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Ribbon ribbon = (Ribbon)d;
			// Closes the group popup on every change, so un-minimizing never leaves it open, then
			// moves the groups into the popup host or back.
			ribbon.IsMinimizedPopupOpen = false;
			ribbon.UpdateGroupHost();
			ribbon.RequestTitleBarArrange();
		}

		private static void OnLogicalChildPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ILogicalParent ribbon = (Ribbon)d;
			// The old value is removed before the new one is added, so replacing the menu with the
			// same instance still leaves it as a logical child.
			if (e.OldValue != null) ribbon.RemoveLogicalChild(e.OldValue);
			if (e.NewValue != null) ribbon.AddLogicalChild(e.NewValue);
		}

		private static void OnQuickAccessToolBarLocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((Ribbon)d).Refresh();
		}

		/// <summary>
		/// IsSelectingTab guards against re-entry: resetting the value on cancel calls this
		/// callback again, and that call returns at once.
		/// </summary>
		private static void OnSelectedTabChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Ribbon ribbon = (Ribbon)d;
			Tab oldTab = (Tab)e.OldValue, newTab = (Tab)e.NewValue;
			if (ribbon.IsSelectingTab) return;
			ribbon.IsSelectingTab = true;
			try {
				TabPropertyChangingRoutedEventArgs changing = new TabPropertyChangingRoutedEventArgs(SelectedTabChangingEvent, oldTab, newTab);
				ribbon.RaiseEvent(changing);
				if (changing.Cancel) {
					// SetCurrentValue restores the old tab without replacing a binding on
					// SelectedTab, and the IsSelected flags and the changed event are left
					// untouched.
					ribbon.SetCurrentValue(SelectedTabProperty, oldTab);
					return;
				}
				// Clears the old tab before marking the new one, then switches the groups shown
				// before announcing the change.
				if (oldTab != null) oldTab.IsSelected = false;
				if (newTab != null) newTab.IsSelected = true;
				ribbon.UpdateGroupPresenter();
				ribbon.RaiseEvent(new TabPropertyChangedRoutedEventArgs(SelectedTabChangedEvent, oldTab, newTab));
			}
			finally {
				// Cleared in finally so that an exception from a handler does not block later
				// selections.
				ribbon.IsSelectingTab = false;
			}
		}

		/// <summary>
		/// Adding is allowed only for a cloneable control that has no clone in the toolbar yet;
		/// marking the event handled ends its routing here.
		/// </summary>
		private void OnAddToQuickAccessToolBarCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			UIElement control = e.Parameter as UIElement;
			e.CanExecute = (control != null) && CloneService.CanCloneToQuickAccessToolBar(control) && (CloneService.FindQuickAccessToolBarItem(this, control) == null);
			e.Handled = true;
		}

		private void OnAddToQuickAccessToolBarExecuted(object sender, ExecutedRoutedEventArgs e) {
			UIElement control = e.Parameter as UIElement;
			// The same checks are repeated because Execute can be invoked without CanExecute being
			// queried first.
			if ((control == null) || !CloneService.CanCloneToQuickAccessToolBar(control) || (CloneService.FindQuickAccessToolBarItem(this, control) != null)) return;
			this.QuickAccessToolBarItems.Add((UIElement)CloneService.CreateClone(control));
			e.Handled = true;
		}

		/// <summary>
		/// The parameter may be the toolbar item itself or the source control of a clone; the
		/// second case is resolved through CloneService.
		/// </summary>
		private UIElement FindQuickAccessToolBarItem(object parameter) {
			UIElement control = parameter as UIElement;
			if (control == null) return null;
			return this.QuickAccessToolBarItems.Contains(control) ? control : CloneService.FindQuickAccessToolBarItem(this, control);
		}

		private void OnRemoveFromQuickAccessToolBarCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = (this.FindQuickAccessToolBarItem(e.Parameter) != null);
			e.Handled = true;
		}

		private void OnRemoveFromQuickAccessToolBarExecuted(object sender, ExecutedRoutedEventArgs e) {
			UIElement item = this.FindQuickAccessToolBarItem(e.Parameter);
			if (item == null) return;
			// The item is removed from the toolbar before its clone is disposed.
			this.QuickAccessToolBarItems.Remove(item);
			CloneService.DisposeClone(item);
			e.Handled = true;
		}

		private void OnPopupOpened(object sender, RoutedEventArgs e) {
			// Only a popup opened by the application button initializes the application menu with
			// that button.
			ApplicationButton applicationButton = e.OriginalSource as ApplicationButton;
			if ((applicationButton != null) && (this.ApplicationMenu != null)) this.ApplicationMenu.Initialize(applicationButton);
		}

		private void OnTabClick(object sender, ExecuteRoutedEventArgs e) {
			Tab tab = e.OriginalSource as Tab;
			// Clicking the already selected tab of a minimized Ribbon opens the group popup.
			if ((tab != null) && this.IsMinimized && (tab == this.SelectedTab)) this.IsMinimizedPopupOpen = true;
		}

		private void OnLoaded(object sender, RoutedEventArgs e) {
			// With no window nothing is hooked, and OnUnloaded then finds a null window and skips
			// unhooking.
			this.window = Window.GetWindow(this);
			if (this.window == null) return;
			RibbonWindow ribbonWindow = this.window as RibbonWindow;
			// A RibbonWindow gets this Ribbon assigned; any other window creates the license token
			// once.
			if (ribbonWindow != null) ribbonWindow.Ribbon = this;
			else if (this.licenseToken == null) this.licenseToken = new RibbonLicenseToken(this);
			this.window.PreviewKeyDown += this.OnWindowPreviewKeyDown;
			this.window.PreviewKeyUp += this.OnWindowPreviewKeyUp;
			this.window.PreviewMouseDown += this.OnWindowPreviewMouseDown;
			this.window.PreviewMouseMove += this.OnWindowPreviewMouseMove;
			this.window.PreviewMouseWheel += this.OnWindowPreviewMouseWheel;
			this.window.Activated += this.OnWindowActivated;
			this.window.Deactivated += this.OnWindowDeactivated;
			// Moving the window uses the same handler as deactivation, so key tips and screen tips
			// are hidden.
			this.window.LocationChanged += this.OnWindowDeactivated;
			// The tab layout is rebuilt now that the Ribbon is in a window.
			this.UpdateTabLayout();
		}

		private void OnUnloaded(object sender, RoutedEventArgs e) {
			// The token is disposed even when no window was found.
			if (this.licenseToken != null) {
				this.licenseToken.Dispose();
				this.licenseToken = null;
			}
			if (this.window == null) return;
			RibbonWindow ribbonWindow = this.window as RibbonWindow;
			// The window's Ribbon is cleared only if it is still this Ribbon, so another Ribbon
			// that has taken its place is kept.
			if ((ribbonWindow != null) && (ribbonWindow.Ribbon == this)) ribbonWindow.Ribbon = null;
			this.window.PreviewKeyDown -= this.OnWindowPreviewKeyDown;
			this.window.PreviewKeyUp -= this.OnWindowPreviewKeyUp;
			this.window.PreviewMouseDown -= this.OnWindowPreviewMouseDown;
			this.window.PreviewMouseMove -= this.OnWindowPreviewMouseMove;
			this.window.PreviewMouseWheel -= this.OnWindowPreviewMouseWheel;
			this.window.Activated -= this.OnWindowActivated;
			this.window.Deactivated -= this.OnWindowDeactivated;
			this.window.LocationChanged -= this.OnWindowDeactivated;
			this.window = null;
		}

		private void OnWindowActivated(object sender, EventArgs e) {
			MiniToolBarService.Current.OnActivated();
		}

		private void OnWindowDeactivated(object sender, EventArgs e) {
			KeyTipService.Current.HideKeyTips();
			ScreenTipService.Current.HideScreenTip();
		}

		private void OnWindowPreviewKeyDown(object sender, KeyEventArgs e) {
			// Alt combinations and F10 arrive as Key.System, with the real key in SystemKey; for
			// other keys systemKey stays None.
			Key systemKey = (e.Key == Key.System) ? e.SystemKey : Key.None;
			// Any key down other than Alt clears the flag, so pressing Alt then F leaves it false
			// when Alt is released.
			this.isAltKeyDownAlone = (systemKey == Key.LeftAlt) || (systemKey == Key.RightAlt);
			ScreenTipService.Current.ProcessKeyDown(e);
			MiniToolBarService.Current.OnKeyDown(e);
			// F10 is passed with this Ribbon as the key tip scope, while every other key is passed
			// without a scope.
			if (systemKey == Key.F10) KeyTipService.Current.ProcessKeyBinding(this, e);
			else KeyTipService.Current.ProcessKeyBinding(e);
		}

		private void OnWindowPreviewKeyUp(object sender, KeyEventArgs e) {
			Key systemKey = (e.Key == Key.System) ? e.SystemKey : Key.None;
			// Releasing Alt right after pressing it alone starts key tips for this Ribbon; the
			// flag is cleared on every key up.
			bool isAltKeyUpAlone = this.isAltKeyDownAlone && ((systemKey == Key.LeftAlt) || (systemKey == Key.RightAlt));
			this.isAltKeyDownAlone = false;
			if (isAltKeyUpAlone) KeyTipService.Current.ProcessKeyBinding(this, e);
		}

		private void OnWindowPreviewMouseDown(object sender, MouseButtonEventArgs e) {
			// Any mouse press in the window hides key tips and resets the screen tip before the
			// mini toolbar sees it.
			KeyTipService.Current.HideKeyTips();
			ScreenTipService.Current.HideScreenTipAndReset();
			MiniToolBarService.Current.OnMouseDown(e);
		}

		private void OnWindowPreviewMouseMove(object sender, MouseEventArgs e) {
			ScreenTipService.Current.ProcessMouseMove(e);
			MiniToolBarService.Current.OnMouseMove(e);
		}

		private void OnWindowPreviewMouseWheel(object sender, MouseWheelEventArgs e) {
			MiniToolBarService.Current.OnMouseWheel(e);
		}

		/// <summary>
		/// These flags are stored here only for the users of IPopupControl; the Ribbon itself does
		/// not read them elsewhere.
		/// </summary>
		bool IPopupControl.IsHandlingMouseLeftButtonDown { get { return this.isHandlingMouseLeftButtonDown; } set { this.isHandlingMouseLeftButtonDown = value; } }
		bool IPopupControl.IsHandlingMouseUp { get { return this.isHandlingMouseUp; } set { this.isHandlingMouseUp = value; } }
		/// <summary>
		/// The popup state of the interface is the IsMinimizedPopupOpen property, so any use of the
		/// interface also updates that bindable property.
		/// </summary>
		bool IPopupControl.IsPopupOpen { get { return this.IsMinimizedPopupOpen; } set { this.IsMinimizedPopupOpen = value; } }
		Popup IPopupControl.Popup { get { return this.GetTemplateChild(PART_Popup) as Popup; } }
		PopupCloseReason IPopupControl.PopupCloseReason { get { return this.popupCloseReason; } set { this.popupCloseReason = value; } }
		/// <summary>
		/// The group popup has no resize grip.
		/// </summary>
		Thumb IPopupControl.ResizeGrip { get { return null; } }
		bool IPopupControl.UseExtendedPopupMode { get { return this.useExtendedPopupMode; } set { this.useExtendedPopupMode = value; } }
		void IPopupControl.OnPopupClosed() { }
		void IPopupControl.OnPopupOpened() { }
		/// <summary>
		/// Returns true only while the Ribbon is minimized, the only state in which its groups live
		/// in the popup.
		/// </summary>
		bool IPopupControl.OnPopupOpening() { return this.IsMinimized; }
		Popup IPopupHost.GetPopup() { return this.GetTemplateChild(PART_Popup) as Popup; }
		bool IPopupHost.IsPopupOpen() { return this.IsMinimizedPopupOpen; }

		/// <summary>
		/// Both the mirror list and the framework's logical tree are updated, keeping
		/// LogicalChildren consistent with the tree.
		/// </summary>
		void ILogicalParent.AddLogicalChild(object child) {
			this.logicalChildren.Add(child);
			this.AddLogicalChild(child);
		}

		void ILogicalParent.RemoveLogicalChild(object child) {
			this.logicalChildren.Remove(child);
			this.RemoveLogicalChild(child);
		}
	}
}
