/*
 * Lets a DockSite store and look up per-state sizes on any dependency object, track which windows
 * were last active, and dock an element into a target. Sizes are kept in one property per docking
 * state plus a general ControlSizeProperty that acts as a fallback, and reads fall back further to
 * the site's DefaultControlSize or 200×200. Keyboard focus drives ActiveWindow, and
 * OnActiveWindowChanged turns that into deactivate/activate routed events and updates
 * LastActiveDocument or LastActiveToolWindow. DockInto records the layout in a DockHostRegistry
 * around ResolveDockTarget. ResolveDockTarget normalises the target, then chooses content
 * replacement, container regrouping, hierarchy-root recursion or relative docking.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking
{
	public partial class DockSite : global::System.Windows.Controls.Control, global::QuaneniaSoftware.Windows.Controls.Docking.IDockTarget
	{
		/// <summary>
		/// Copies the five size properties from source to target, skipping each one whose source
		/// value DockingLayoutHelper.IsZeroSize reports as zero, so the target keeps its existing
		/// value for that state. If either object is a ControlSizeTarget, nothing is copied at all.
		/// </summary>
		public static void CopyControlSize(global::System.Windows.DependencyObject source, global::System.Windows.DependencyObject target)
		{
			global::System.Windows.Size size = default;

			if (source is global::ControlSizeTarget)
			{
				return;
			}
			if (target is global::ControlSizeTarget)
			{
				return;
			}
			// The same read, zero test and write repeats for each property, and the order does not
			// matter because each write touches a different property.
			size = (global::System.Windows.Size)source.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.FloatingControlSizeProperty);
			if (!global::DockingLayoutHelper.IsZeroSize(size))
			{
				target.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.FloatingControlSizeProperty, size);
			}
			size = (global::System.Windows.Size)source.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DockedControlSizeProperty);
			if (!global::DockingLayoutHelper.IsZeroSize(size))
			{
				target.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DockedControlSizeProperty, size);
			}
			size = (global::System.Windows.Size)source.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.AutoHideControlSizeProperty);
			if (!global::DockingLayoutHelper.IsZeroSize(size))
			{
				target.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.AutoHideControlSizeProperty, size);
			}
			size = (global::System.Windows.Size)source.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DocumentControlSizeProperty);
			if (!global::DockingLayoutHelper.IsZeroSize(size))
			{
				target.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DocumentControlSizeProperty, size);
			}
			size = (global::System.Windows.Size)source.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ControlSizeProperty);
			if (!global::DockingLayoutHelper.IsZeroSize(size))
			{
				target.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ControlSizeProperty, size);
			}
		}
		/// <summary>
		/// Resolves a size for the given state in three steps: the state's own property, then the
		/// general ControlSizeProperty, then the DefaultControlSize of the DockSite attached to
		/// obj, or 200×200 when no site is attached. For example, a Docked query with a zero
		/// DockedControlSize and a ControlSize of 300×150 returns 300×150. A null obj throws
		/// ArgumentNullException.
		/// </summary>
		public static global::System.Windows.Size GetControlSizeForState(global::System.Windows.DependencyObject obj, global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState state)
		{
			global::QuaneniaSoftware.Windows.Controls.Docking.DockSite dockSite = default;
			global::System.Windows.Size size = default;
			
			if (obj != null)
			{
				dockSite = global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.GetDockSite(obj);
				size = default(global::System.Windows.Size);
				// Undocked and Floating share the floating property. A state not listed here
				// leaves size at default(Size) and goes straight to the fallbacks below.
				if (state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Undocked || state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Floating)
					size = (global::System.Windows.Size)obj.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.FloatingControlSizeProperty);
				else if (state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Docked)
					size = (global::System.Windows.Size)obj.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DockedControlSizeProperty);
				else if (state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Document)
					size = (global::System.Windows.Size)obj.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DocumentControlSizeProperty);
				else if (state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.AutoHide)
					size = (global::System.Windows.Size)obj.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.AutoHideControlSizeProperty);
				// Each fallback runs only when the previous lookup gave a size that IsZeroSize
				// treats as zero.
				if (global::DockingLayoutHelper.IsZeroSize(size))
				{
					size = (global::System.Windows.Size)obj.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ControlSizeProperty);
				}
				if (global::DockingLayoutHelper.IsZeroSize(size))
				{
					if (dockSite != null)
					{
						return dockSite.DefaultControlSize;
					}
					return new global::System.Windows.Size(200d, 200d);
				}
				return size;
			}
			throw new global::System.ArgumentNullException("obj");
		}
		/// <summary>
		/// Writes value both to the state's own property and to the general ControlSizeProperty. A
		/// ControlSizeTarget or a value that IsZeroSize reports as zero is silently ignored rather
		/// than stored. A null obj throws ArgumentNullException.
		/// </summary>
		public static void SetControlSizeForState(global::System.Windows.DependencyObject obj, global::System.Windows.Size value, global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState state)
		{
			if (obj != null)
			{
				if (obj is global::ControlSizeTarget)
				{
					return;
				}
				if (global::DockingLayoutHelper.IsZeroSize(value))
				{
					return;
				}
				// Undocked and Floating both write FloatingControlSizeProperty, matching how
				// GetControlSizeForState reads them.
				if (state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Undocked || state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Floating)
				{
					obj.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.FloatingControlSizeProperty, value);
				}
				else if (state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Docked)
				{
					obj.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DockedControlSizeProperty, value);
				}
				else if (state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Document)
				{
					obj.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DocumentControlSizeProperty, value);
				}
				else if (state == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.AutoHide)
				{
					obj.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.AutoHideControlSizeProperty, value);
				}
				// This write happens for every state, so the most recent size set for any state
				// becomes the fallback that GetControlSizeForState uses for states with no size of
				// their own.
				obj.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ControlSizeProperty, value);
				return;
			}
			throw new global::System.ArgumentNullException("obj");
		}
		public global::System.Windows.Size DefaultControlSize
		{
			get
				=> (global::System.Windows.Size)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DefaultControlSizeProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DefaultControlSizeProperty, value);
		}
		/// <summary>
		/// DockSiteProperty is read-only to outside callers. It can only be written through
		/// DockSitePropertyKey in SetDockSite, which is internal.
		/// </summary>
		public static global::QuaneniaSoftware.Windows.Controls.Docking.DockSite GetDockSite(global::System.Windows.DependencyObject obj)
		{
			if (obj == null) throw new global::System.ArgumentNullException("obj");
			return (global::QuaneniaSoftware.Windows.Controls.Docking.DockSite)obj.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DockSiteProperty);
		}
		internal static void SetDockSite(global::System.Windows.DependencyObject obj, global::QuaneniaSoftware.Windows.Controls.Docking.DockSite value)
		{
			if (obj == null) throw new global::System.ArgumentNullException("obj");
			obj.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.DockSitePropertyKey, value);
		}
		public bool FullScreen
		{
			get
				=> (bool)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.FullScreenProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.FullScreenProperty, value);
		}
		public global::System.Windows.Duration InactiveRaftingWindowFadeDelay
		{
			get
				=> (global::System.Windows.Duration)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.InactiveRaftingWindowFadeDelayProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.InactiveRaftingWindowFadeDelayProperty, value);
		}
		public global::System.Windows.Duration InactiveRaftingWindowFadeDuration
		{
			get
				=> (global::System.Windows.Duration)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.InactiveRaftingWindowFadeDurationProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.InactiveRaftingWindowFadeDurationProperty, value);
		}
		public double InactiveRaftingWindowFadeOpacity
		{
			get
				=> (double)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.InactiveRaftingWindowFadeOpacityProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.InactiveRaftingWindowFadeOpacityProperty, value);
		}
		public bool IsInactiveRaftingWindowFadeEnabled
		{
			get
				=> (bool)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.IsInactiveRaftingWindowFadeEnabledProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.IsInactiveRaftingWindowFadeEnabledProperty, value);
		}
		/// <summary>
		/// LastActiveDocument and LastActiveToolWindow are read-only dependency properties. Within
		/// this code they are only assigned by OnActiveWindowChanged.
		/// </summary>
		public global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow LastActiveDocument
		{
			get
				=> (global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.LastActiveDocumentProperty);
			internal set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.LastActiveDocumentPropertyKey, value);
		}
		public global::QuaneniaSoftware.Windows.Controls.Docking.ToolWindow LastActiveToolWindow
		{
			get
				=> (global::QuaneniaSoftware.Windows.Controls.Docking.ToolWindow)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.LastActiveToolWindowProperty);
			internal set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.LastActiveToolWindowPropertyKey, value);
		}
		/// <summary>
		/// Reports AutoHideHost and ContainerCanvas as logical children when they are non-null. A
		/// new list is built on each read, so the enumerator reflects the current fields.
		/// </summary>
		protected override global::System.Collections.IEnumerator LogicalChildren
		{
			get
			{
				global::System.Collections.ArrayList arrayList = new global::System.Collections.ArrayList();
				if (AutoHideHost != null)
				{
					arrayList.Add(AutoHideHost);
				}
				if (ContainerCanvas != null)
				{
					arrayList.Add(ContainerCanvas);
				}
				return arrayList.GetEnumerator();
			}
		}
		public global::System.Double MinimumSlot
		{
			get
				=> (double)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.MinimumSlotProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.MinimumSlotProperty, value);
		}
		/// <summary>
		/// Raises WindowDeactivatedEvent for the old window before it updates the last-active
		/// properties and raises WindowActivatedEvent for the new one, so handlers always see
		/// deactivation first.
		/// </summary>
		protected virtual void OnActiveWindowChanged(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow oldValue, global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow newValue)
		{
			if (oldValue != null)
			{
				RaiseEvent(new global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs(oldValue, global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.WindowDeactivatedEvent, this));
			}
			if (newValue != null)
			{
				// The Document state is tested before the ToolWindow type. A ToolWindow currently
				// in Document state therefore updates LastActiveDocument and leaves
				// LastActiveToolWindow unchanged.
				if (newValue.State == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Document)
					LastActiveDocument = newValue;
				else if (newValue is global::QuaneniaSoftware.Windows.Controls.Docking.ToolWindow)
					LastActiveToolWindow = (global::QuaneniaSoftware.Windows.Controls.Docking.ToolWindow)newValue;
				RaiseEvent(new global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs(newValue, global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.WindowActivatedEvent, this));
			}
		}
		protected override global::System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
		{
			return new global::QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers.DockSiteAutomationPeer(this);
		}
		/// <summary>
		/// Asks every split container found by FindDockTargets to measure again so layout reflects
		/// the new FullScreen value.
		/// </summary>
		protected virtual void OnFullScreenChanged()
		{
			if (fullScreenFilter == null)
			{
				// The predicate is created once and cached in the fullScreenFilter field, which
				// avoids a new delegate on every toggle.
				fullScreenFilter = new global::System.Predicate<global::System.Windows.DependencyObject>(IsSplitContainer);
			}
			global::System.Collections.Generic.List<global::System.Windows.DependencyObject> splitContainers = FindDockTargets(fullScreenFilter, false);
			foreach (global::System.Windows.DependencyObject item in splitContainers)
			{
				global::QuaneniaSoftware.Windows.Controls.Docking.SplitContainer splitContainer = (global::QuaneniaSoftware.Windows.Controls.Docking.SplitContainer)item;
				splitContainer.InvalidateMeasure();
			}
		}
		/// <summary>
		/// Makes the window shown in the nearest DockingWindowContainer at or above the newly
		/// focused element the active window. It runs in the preview phase, before the focused
		/// element itself handles the focus event.
		/// </summary>
		protected override void OnPreviewGotKeyboardFocus(global::System.Windows.Input.KeyboardFocusChangedEventArgs e)
		{
			base.OnPreviewGotKeyboardFocus(e);
			global::System.Windows.DependencyObject dependencyObject = global::QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetCurrentOrAncestor(e.NewFocus as global::System.Windows.DependencyObject, typeof(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer));
			global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer dockingWindowContainer = dependencyObject as global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer;
			global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow activeWindow;
			if (dockingWindowContainer != null)
			{
				activeWindow = dockingWindowContainer.SelectedWindow;
			}
			else
			{
				activeWindow = null;
			}
			// When focus lands outside any DockingWindowContainer, ActiveWindow is set to null,
			// which raises deactivation for the previous window.
			ActiveWindow = activeWindow;
		}
		/// <summary>
		/// HandleKeyDown runs before the base class, and the base class runs only if HandleKeyDown
		/// left the event unhandled.
		/// </summary>
		protected override void OnPreviewKeyDown(global::System.Windows.Input.KeyEventArgs e)
		{
			HandleKeyDown(e);
			if (e.Handled == false)
			{
				base.OnPreviewKeyDown(e);
			}
		}
		/// <summary>
		/// Every change of IsVisible passes the new visibility to OpenFloatingToolWindows, so
		/// floating tool windows follow the site's visibility.
		/// </summary>
		protected override void OnPropertyChanged(global::System.Windows.DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			if (e.Property == global::System.Windows.UIElement.IsVisibleProperty)
			{
				OpenFloatingToolWindows((bool)e.NewValue);
			}
		}
		protected virtual void OnWindowActivated(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs e)
		{
		}
		protected virtual void OnWindowClosed(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs e)
		{
		}
		protected virtual void OnWindowClosing(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs e)
		{
		}
		protected virtual void OnWindowContextMenu(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContextMenuEventArgs e)
		{
		}
		protected virtual void OnWindowDeactivated(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs e)
		{
		}
		protected virtual void OnWindowDragged(global::System.Windows.RoutedEventArgs e)
		{
		}
		protected virtual void OnWindowDragging(global::System.Windows.RoutedEventArgs e)
		{
		}
		protected virtual void OnWindowOpened(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs e)
		{
		}
		protected virtual void OnWindowOpening(global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs e)
		{
		}
		/// <summary>
		/// Does nothing when LicenseToken is null.
		/// </summary>
		public void ShowAboutWindow()
		{
			LicenseToken?.ShowAboutWindow();
		}
		public global::System.Double SplitterSize
		{
			get
				=> (double)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.SplitterSizeProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.SplitterSizeProperty, value);
		}
		public global::QuaneniaSoftware.Windows.Controls.Docking.Switching.Switcher Switcher
		{
			get
				=> (global::QuaneniaSoftware.Windows.Controls.Docking.Switching.Switcher)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.SwitcherProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.SwitcherProperty, value);
		}
		[global::System.Windows.Localizability(global::System.Windows.LocalizationCategory.NeverLocalize)]
		public global::System.String Theme
		{
			get
				=> (string)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ThemeProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ThemeProperty, value);
		}
		/// <summary>
		/// Tiling only applies when mdiHost is a StandardMdiHost. For any other host, or none, both
		/// tile methods do nothing.
		/// </summary>
		public void TileDocumentsHorizontally()
		{
			global::QuaneniaSoftware.Windows.Controls.Docking.StandardMdiHost standardMdiHost = mdiHost as global::QuaneniaSoftware.Windows.Controls.Docking.StandardMdiHost;
			if (standardMdiHost != null)
			{
				standardMdiHost.TileHorizontally();
			}
		}
		public void TileDocumentsVertically()
		{
			global::QuaneniaSoftware.Windows.Controls.Docking.StandardMdiHost standardMdiHost = mdiHost as global::QuaneniaSoftware.Windows.Controls.Docking.StandardMdiHost;
			if (standardMdiHost != null)
			{
				standardMdiHost.TileVertically();
			}
		}
		public global::System.Boolean ToolWindowsHaveOptions
		{
			get
				=> (bool)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindowsHaveOptionsProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindowsHaveOptionsProperty, value);
		}
		public bool ToolWindowsHaveTitleBars
		{
			get
				=> (bool)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindowsHaveTitleBarsProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindowsHaveTitleBarsProperty, value);
		}
		public global::QuaneniaSoftware.Windows.Media.Animation.TransitionSelector ToolWindowTransitionSelector
		{
			get
				=> (global::QuaneniaSoftware.Windows.Media.Animation.TransitionSelector)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindowTransitionSelectorProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindowTransitionSelectorProperty, value);
		}
		/// <summary>
		/// UniqueIdProperty is read-only outside this assembly and can be written only through
		/// SetUniqueId with UniqueIdPropertyKey.
		/// </summary>
		public static global::System.Guid GetUniqueId(global::System.Windows.DependencyObject obj)
		{
			if (obj == null) throw new global::System.ArgumentNullException("obj");
			return (global::System.Guid)obj.GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.UniqueIdProperty);
		}
		internal static void SetUniqueId(global::System.Windows.DependencyObject obj, global::System.Guid value)
		{
			if (obj == null) throw new global::System.ArgumentNullException("obj");
			obj.SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.UniqueIdPropertyKey, value);
		}
		public bool UseHostedRaftingWindows
		{
			get
				=> (global::System.Boolean)GetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.UseHostedRaftingWindowsProperty);
			set
				=> SetValue(global::QuaneniaSoftware.Windows.Controls.Docking.DockSite.UseHostedRaftingWindowsProperty, value);
		}
		/// <summary>
		/// Docks element against target in direction and returns the element that ended up docked.
		/// This may differ from the one passed in, or be null, because ResolveDockedWindow can
		/// replace it.
		/// </summary>
		internal global::System.Windows.DependencyObject DockInto(global::System.Windows.DependencyObject element, global::QuaneniaSoftware.Windows.Controls.Docking.IDockTarget target, global::QuaneniaSoftware.Windows.Controls.Docking.Direction direction)
		{
			// The target must also be a DependencyObject, because all the later tree work operates
			// on dependency objects. Otherwise ArgumentException is thrown.
			global::System.Windows.DependencyObject dependencyObject = target as global::System.Windows.DependencyObject;
			if (dependencyObject == null)
			{
				throw new global::System.ArgumentException(global::QuaneniaSoftware.Products.Docking.SR.GetString(global::QuaneniaSoftware.Products.Docking.SRName.ExDockSiteTargetMustBeDependencyObject, new object[] { target }));
			}
			// The element is registered before docking and the resolved element after it, so the
			// registry sees the hosts from both before and after the move.
			global::DockHostRegistry registry = new global::DockHostRegistry();
			registry.RegisterHost(element);
			element = ResolveDockTarget(element, dependencyObject, direction);
			// The layout is restored from the registry before the resolved element is registered
			// and the layout-changed notification is raised.
			RestoreWindowLayout(registry);
			registry.RegisterHost(element);
			registry.RaiseLayoutChanged();
			// State is applied last, after the element is in its final place in the tree.
			ApplyStateRecursively(element);
			return element;
		}
		/// <summary>
		/// Normalises the target, checks CanDockTo, and then places element using one of four
		/// paths. It returns the resolved element, or the original element unchanged when docking
		/// is refused.
		/// </summary>
		private global::System.Windows.DependencyObject ResolveDockTarget(global::System.Windows.DependencyObject element, global::System.Windows.DependencyObject target, global::QuaneniaSoftware.Windows.Controls.Docking.Direction direction)
		{
			// Docking onto a ToolWindow is redirected to its logical parent, which is the
			// container holding it.
			if (target is global::QuaneniaSoftware.Windows.Controls.Docking.ToolWindow)
			{
				target = global::System.Windows.LogicalTreeHelper.GetParent(target);
			}
			// Docking onto the site itself is redirected to DockHost.
			if (target == this)
			{
				target = DockHost;
			}
			// Any dock onto an auto-hide target is forced to Content, so the element joins that
			// target instead of being placed beside it.
			if (global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow.GetState(target) == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.AutoHide)
				direction = global::QuaneniaSoftware.Windows.Controls.Docking.Direction.Content;
			// When CanDockTo refuses, the element is returned without ResolveDockedWindow or any
			// tree change.
			if (!CanDockTo(element, target, direction))
			{
				return element;
			}
			// A null result from ResolveDockedWindow ends docking and is passed back to DockInto
			// as null.
			element = ResolveDockedWindow(element);
			if (element == null)
			{
				return element;
			}
			// Content docking supports only a RaftingHost, whose content is replaced, or a
			// DockingWindowContainer, whose windows are regrouped. Any other target type throws
			// InvalidOperationException.
			if (direction == global::QuaneniaSoftware.Windows.Controls.Docking.Direction.Content)
			{
				if (target is global::QuaneniaSoftware.Windows.Controls.Docking.RaftingHost)
				{
					SetRaftingContent(element, target);
				}
				else if (target is global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer)
				{
					RebuildWindowTree(element, target);
				}
				else
				{
					throw new global::System.InvalidOperationException(global::QuaneniaSoftware.Products.Docking.SR.GetString(global::QuaneniaSoftware.Products.Docking.SRName.ExDockSiteDockTargetNotSupportedForContent, new object[] { target.GetType() }));
				}
			}
			else if (target is global::QuaneniaSoftware.Windows.Controls.Docking.HierarchyRootContainer && GetIsHosted(target))
			{
				// A hosted HierarchyRootContainer is not docked against directly. Its inner
				// content is unwrapped and ResolveDockTarget runs again on that inner target.
				DockToHierarchyRoot(element, target, direction);
			}
			else
			{
				DockRelativeTo(element, target, direction);
			}
			// After any successful placement, a docked element in Document state refreshes the
			// window collection.
			if (global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow.GetState(element) == global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowState.Document)
			{
				RefreshWindowCollection();
			}
			return element;
		}
		/// <summary>
		/// Moves every window that CollectDockTargets finds under element out of its current
		/// container and into the target container, keeping the order in which they were collected.
		/// </summary>
		private static void RebuildWindowTree(global::System.Windows.DependencyObject element, global::System.Windows.DependencyObject target)
		{
			global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer dockingWindowContainer = (global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer)target;
			// The predicate is built once and cached in the static isAutoHideHost field.
			if (isAutoHideHost == null)
			{
				isAutoHideHost = new global::System.Predicate<global::System.Windows.DependencyObject>(IsDockingWindowHost);
			}
			// The collected items are cast to DockingWindow below, so the predicate is expected to
			// match only DockingWindow instances.
			global::System.Collections.Generic.List<global::System.Windows.DependencyObject> windows = CollectDockTargets(element, isAutoHideHost, true);
			global::System.Collections.Generic.Dictionary<global::System.Guid, global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer> parentContainers = new global::System.Collections.Generic.Dictionary<global::System.Guid, global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer>();
			foreach (global::System.Windows.DependencyObject dependencyObject in windows)
			{
				global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow dockingWindow = (global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow)dependencyObject;
				global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer parentContainer = dockingWindow.ParentContainer;
				// A window with no ParentContainer is not removed from anywhere, but it is still
				// added to the target below.
				if (parentContainer != null)
				{
					// Containers are grouped by UniqueId, so each source container gets exactly
					// one BeginInit no matter how many of its windows move. For example, three
					// windows from one container and one from another give two BeginInit calls and
					// two EndInit calls.
					if (!parentContainers.ContainsKey(parentContainer.UniqueId))
					{
						parentContainers[parentContainer.UniqueId] = parentContainer;
						parentContainer.BeginInit();
					}
					parentContainer.Items.Remove(dockingWindow);
				}
			}
			// EndInit runs for every source container once all removals are done.
			foreach (global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindowContainer parentContainer in parentContainers.Values)
			{
				parentContainer.EndInit();
			}
			// Adding starts only after every removal and EndInit, so no window is in two Items
			// collections at the same time.
			foreach (global::System.Windows.DependencyObject dependencyObject in windows)
			{
				global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow dockingWindow = (global::QuaneniaSoftware.Windows.Controls.Docking.DockingWindow)dependencyObject;
				dockingWindowContainer.Items.Add(dockingWindow);
			}
		}
		/// <summary>
		/// Unwraps the root's content for the given direction and docks into the result. The
		/// element returned by this recursive ResolveDockTarget call is not passed back to the
		/// caller.
		/// </summary>
		private void DockToHierarchyRoot(global::System.Windows.DependencyObject element, global::System.Windows.DependencyObject target, global::QuaneniaSoftware.Windows.Controls.Docking.Direction direction)
		{
			global::QuaneniaSoftware.Windows.Controls.Docking.HierarchyRootContainer hierarchyRootContainer = (global::QuaneniaSoftware.Windows.Controls.Docking.HierarchyRootContainer)target;
			global::System.Windows.DependencyObject innerTarget = UnwrapSplitContainer(hierarchyRootContainer.Content as global::System.Windows.FrameworkElement, direction);
			ResolveDockTarget(element, innerTarget, direction);
		}
		/// <summary>
		/// Replaces whatever the rafting host currently shows with element wrapped by
		/// WrapInContainer, passing false as its second argument.
		/// </summary>
		private static void SetRaftingContent(global::System.Windows.DependencyObject element, global::System.Windows.DependencyObject target)
		{
			global::QuaneniaSoftware.Windows.Controls.Docking.RaftingHost raftingHost = (global::QuaneniaSoftware.Windows.Controls.Docking.RaftingHost)target;
			raftingHost.Content = WrapInContainer(element, false);
		}
	}
}
