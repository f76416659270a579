/*
 * Drives ribbon screen tips for the mouse from a single shared instance: mouse moves are resolved
 * to the element under the pointer, a bubbling routed event finds the nearest element that can
 * show a tip, and a single timer first delays the tip, then limits how long it stays open. A tip
 * is built from attached properties set on the source element, with the element's label as a
 * fallback header. Weak references track the last checked element, the element directly under the
 * mouse and the tip's source, so tracking never keeps an element alive. After an open tip closes,
 * a short window lets the next tip appear with no delay.
 */
namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Media;
    ///<summary>Provides attached properties and methods related to screen tip functionality.</summary>
    public class ScreenTipService
    {
		/// <summary>
		/// Milliseconds after an open tip closes during which the next tip is shown at once instead
		/// of waiting for InitialShowDelay.
		/// </summary>
		internal const int QuickShowDuration = 100;
		/// <summary>
		/// Milliseconds the pointer must rest on a tip source before the tip opens.
		/// </summary>
		internal const int InitialShowDelay = 900;
		/// <summary>
		/// Milliseconds an open tip stays up before the show-duration tick hides it; that hide
		/// keeps LastChecked, so the same element does not reopen it.
		/// </summary>
		internal const int ShowDuration = 20000;

		/// <summary>
		/// The tip currently built and opened by ShowScreenTip, or null; HideScreenTip always
		/// clears it.
		/// </summary>
		private QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ScreenTip screenTip;
		/// <summary>
		/// Weak target of LastChecked: the element the pointer was over when the current source was
		/// chosen, before the routed search moved up to the source.
		/// </summary>
		private System.WeakReference lastChecked;
		private System.WeakReference lastMouseDirectlyOver;
		/// <summary>
		/// Weak target of LastMouseOverWithScreenTip, the element whose tip is pending or shown;
		/// its MouseLeave event is hooked while it is held here.
		/// </summary>
		private System.WeakReference lastMouseOverWithScreenTip;
		/// <summary>
		/// Set only when an open tip is closed; StopScreenTipTimer clears it, so it lasts only
		/// until the next timer stop or the QuickShowDuration tick.
		/// </summary>
		private bool quickShow;
		/// <summary>
		/// One timer serves three roles in turn: initial delay, show duration and quick-show
		/// window; always replace it through ScreenTipTimer so the previous one is stopped.
		/// </summary>
		private DispatcherTimer screenTipTimer;
		/// <summary>
		/// Backing field for Current, created on first access.
		/// </summary>
		private static ScreenTipService current;

		/// <summary>
		/// Bubbling event raised by FindScreenTipSource; each element on its route gets a chance to
		/// claim or suppress the tip.
		/// </summary>
		internal static readonly System.Windows.RoutedEvent FindScreenTipSourceEvent;

                                ///<summary>Identifies the ScreenTipClosing attached event.</summary>
		public static readonly System.Windows.RoutedEvent ScreenTipClosingEvent;

		///<summary>Identifies the ScreenTipOpening attached event.</summary>
		public static readonly System.Windows.RoutedEvent ScreenTipOpeningEvent;

        ///<summary>Identifies the IsScreenTipEnabled attached dependency property.</summary>
		internal static readonly System.Windows.DependencyProperty IsScreenTipServiceEnabledProperty;

		///<summary>Identifies the ScreenTipDescription attached dependency property.</summary>
		public static readonly System.Windows.DependencyProperty ScreenTipDescriptionProperty;

		///<summary>Identifies the ScreenTipFooter attached dependency property.</summary>
		public static readonly System.Windows.DependencyProperty ScreenTipFooterProperty;

		///<summary>Identifies the ScreenTipHeader attached dependency property.</summary>
		public static readonly System.Windows.DependencyProperty ScreenTipHeaderProperty;

		///<summary>Identifies the ScreenTipHelpUri attached dependency property.</summary>
		public static readonly System.Windows.DependencyProperty ScreenTipHelpUriProperty;

		///<summary>Identifies the ScreenTipImageSource attached dependency property.</summary>
		public static readonly System.Windows.DependencyProperty ScreenTipImageSourceProperty;

		///<summary>Identifies the ScreenTipIsEnabled attached dependency property.</summary>
		public static readonly System.Windows.DependencyProperty ScreenTipIsEnabledProperty;

		///<summary>Signals the CLR that it should not inline the type initializer.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")] static ScreenTipService()
        {
            int key = 0;
            // Bubble routing makes the search start at the pointed element and walk up through its
            // ancestors.
            FindScreenTipSourceEvent = EventManager.RegisterRoutedEvent(global::Module.Cw(key, 130881535921423872L), RoutingStrategy.Bubble, typeof(ScreenTipService.FindScreenTipSourceEventHandler), typeof(ScreenTipService));
            // The closing and opening events are Direct, so only the tip's source element receives
            // them.
            ScreenTipClosingEvent = EventManager.RegisterRoutedEvent(global::Module.Cw(key, 130881535921424128L), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(ScreenTipService));
            ScreenTipOpeningEvent = EventManager.RegisterRoutedEvent(global::Module.Cw(key, 130881535921424384L), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(ScreenTipService));
            // Both enable flags default to true, so tips and keyboard shortcut text are on unless
            // an element turns them off.
            IsScreenTipServiceEnabledProperty = DependencyProperty.RegisterAttached(global::Module.Cw(key, 130881535921424640L), typeof(bool), typeof(ScreenTipService), (PropertyMetadata)new FrameworkPropertyMetadata(true));
            // The content properties default to null and report changes to RibbonControlService.
            ScreenTipDescriptionProperty = DependencyProperty.RegisterAttached(global::Module.Cw(key, 130881535921424896L), typeof(object), typeof(ScreenTipService), (PropertyMetadata)new FrameworkPropertyMetadata(null, new PropertyChangedCallback(RibbonControlService.OnScreenTipDescriptionChanged)));
            ScreenTipFooterProperty = DependencyProperty.RegisterAttached(global::Module.Cw(key, 130881535921425152L), typeof(object), typeof(ScreenTipService), (PropertyMetadata)new FrameworkPropertyMetadata(null, new PropertyChangedCallback(RibbonControlService.OnScreenTipFooterChanged)));
            ScreenTipHeaderProperty = DependencyProperty.RegisterAttached(global::Module.Cw(key, 130881535921425408L), typeof(object), typeof(ScreenTipService), (PropertyMetadata)new FrameworkPropertyMetadata(null, new PropertyChangedCallback(RibbonControlService.OnScreenTipHeaderChanged)));
            ScreenTipHelpUriProperty = DependencyProperty.RegisterAttached(global::Module.Cw(key, 130881535921425664L), typeof(Uri), typeof(ScreenTipService), (PropertyMetadata)new FrameworkPropertyMetadata(null, new PropertyChangedCallback(RibbonControlService.OnScreenTipHelpUriChanged)));
            ScreenTipImageSourceProperty = DependencyProperty.RegisterAttached(global::Module.Cw(key, 130881535921425920L), typeof(ImageSource), typeof(ScreenTipService), (PropertyMetadata)new FrameworkPropertyMetadata(null, new PropertyChangedCallback(RibbonControlService.OnScreenTipImageSourceChanged)));
            ScreenTipIsEnabledProperty = DependencyProperty.RegisterAttached(global::Module.Cw(key, 130881535921426176L), typeof(bool), typeof(ScreenTipService), (PropertyMetadata)new FrameworkPropertyMetadata(true));
            // Registering the class handler on both UIElement and ContentElement makes every
            // element on the bubbling route run OnFindScreenTipSource until one marks the event
            // handled.
            EventManager.RegisterClassHandler(typeof(UIElement), FindScreenTipSourceEvent, new ScreenTipService.FindScreenTipSourceEventHandler(ScreenTipService.OnFindScreenTipSource));
            EventManager.RegisterClassHandler(typeof(ContentElement), FindScreenTipSourceEvent, new ScreenTipService.FindScreenTipSourceEventHandler(ScreenTipService.OnFindScreenTipSource));
            PopupControlService.Initialize();
        }

        public ScreenTipService()
        {
        }

        /// <summary>
        /// Read by GetKeyboardShortcut; false hides the shortcut text but not the tip itself.
        /// </summary>
        internal static bool IsScreenTipServiceEnabled(DependencyObject element)
        {
            if (element == null)
                throw new ArgumentNullException(global::Module.Cw(12, 130881535921426432L));
            return (bool)element.GetValue(IsScreenTipServiceEnabledProperty);
        }

        /// <summary>
        /// Writes the same property that IsScreenTipServiceEnabled reads, not
        /// ScreenTipIsEnabledProperty.
        /// </summary>
        internal static void SetIsScreenTipEnabled(DependencyObject element, bool value)
        {
            if (element == null)
                throw new ArgumentNullException(global::Module.Cw(4, 130881535921426688L));
            element.SetValue(IsScreenTipServiceEnabledProperty, value);
        }

        ///<summary>Gets the contextual <see cref="ScreenTip" />.</summary>
        public static QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ScreenTip CurrentScreenTip
        {
            get
            {
                // Null unless a tip has been created and not yet hidden, including when
                // CreateScreenTip found no content.
                return ScreenTipService.Current.screenTip;
            }
        }

        internal static ScreenTipService Current
        {
            get
            {
                // The instance is created lazily on first use, and every static entry point shares
                // it.
                if (ScreenTipService.current == null)
                    ScreenTipService.current = new ScreenTipService();
                return ScreenTipService.current;
            }
        }

        /// <summary>
        /// Builds a tip for the element, or returns null when it has no header, image, description
        /// or footer. When a ribbon Group is found, the tip is placed below the group and lined up
        /// with the element's left edge. For example, an element at x 120 inside a 300 by 90 target
        /// gives the placement rectangle (120, 0, 300, 90), so the tip opens under the group at x
        /// 120.
        /// </summary>
        internal static QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ScreenTip CreateScreenTip(DependencyObject element)
        {
            QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ScreenTip screenTip = new QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ScreenTip();
            // A Group that owns the element's popup is preferred; otherwise the nearest Group in
            // the visual tree is used.
            QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group group = PopupControlService.GetPopupControlOwner(element) as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group;
            if (group == null)
                group = (QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group)VisualTreeHelperExtended.GetCurrentOrAncestor(element, typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group));

            if (group != null)
            {
                // The target is looked up again in the visual tree, falling back to the visual
                // root when no such ancestor exists.
                UIElement placementTarget = (UIElement)VisualTreeHelperExtended.GetCurrentOrAncestor(element, typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group));
                if (placementTarget == null)
                    placementTarget = VisualTreeHelperExtended.GetRoot(element) as UIElement;

                if (placementTarget != null)
                {
                    UIElement preferredParent = (UIElement)VisualTreeHelperExtended.GetCurrentOrAncestor(element, typeof(UIElement));
                    // The bounds of the nearest UIElement are mapped into the target's
                    // coordinates, so only their left edge is used below.
                    Rect rect = new Rect(new Point(0.0, 0.0), preferredParent.RenderSize);
                    rect = preferredParent.TransformToAncestor(placementTarget).TransformBounds(rect);
                    screenTip.Placement = PlacementMode.Bottom;
                    screenTip.PlacementRectangle = new Rect(new Point(rect.Left, 0.0), placementTarget.RenderSize);
                    screenTip.PlacementTarget = placementTarget;
                    // With the group's popup open the tip sits flush below it; otherwise it is
                    // pushed down 5 units.
                    screenTip.VerticalOffset = group.IsPopupOpen ? 0 : 5;
                }
            }

            screenTip.Description = ScreenTipService.GetScreenTipDescription(element);
            screenTip.Footer = ScreenTipService.GetScreenTipFooter(element);
            screenTip.Header = ScreenTipService.GetScreenTipHeader(element);
            screenTip.HelpUri = ScreenTipService.GetScreenTipHelpUri(element);
            screenTip.ImageSource = ScreenTipService.GetScreenTipImageSource(element);
            // Null unless the element is a command source bound to a RoutedCommand with a key
            // gesture.
            screenTip.KeyboardShortcut = ScreenTipService.GetKeyboardShortcut(element);
            screenTip.OwnerElement = element as UIElement;

            // A missing header falls back to the element's Label, so a labelled button still gets
            // a titled tip.
            if (screenTip.Header == null)
                screenTip.Header = element.GetValue(RibbonControlService.LabelProperty);

            // HelpUri and keyboard shortcut alone do not justify a tip; this test matches
            // HasScreenTipContent plus the label fallback.
            if ((screenTip.Header == null) && (screenTip.ImageSource == null) && (screenTip.Description == null) && (screenTip.Footer == null))
                return null;

            // Without a Group the tip is anchored to the nearest UIElement, using the default
            // placement.
            if (screenTip.PlacementTarget == null)
                screenTip.PlacementTarget = (UIElement)VisualTreeHelperExtended.GetCurrentOrAncestor(element, typeof(UIElement));

            // Caps the width at the primary screen width, except when hosted in a browser.
            if (!BrowserInteropHelper.IsBrowserHosted)
                screenTip.MaxWidth = SystemParameters.PrimaryScreenWidth;

            return screenTip;
        }

        /// <summary>
        /// Walks up from a content element until it reaches a Visual, which IsDescendantOf needs;
        /// returns null if the chain ends first.
        /// </summary>
        private static Visual GetVisualAncestor(ContentElement element)
        {
            Visual visual = null;
            DependencyObject dependencyObject = element;
            while (dependencyObject != null)
            {
                visual = dependencyObject as Visual;
                if (visual != null)
                    return visual;

                // A parent that is neither a Visual nor a ContentElement ends the walk with null.
                element = dependencyObject as ContentElement;
                if (element == null)
                    return visual;

                // The content parent is tried first; the logical Parent of a
                // FrameworkContentElement is used only when that is null.
                dependencyObject = ContentOperations.GetParent(element);
                if (dependencyObject == null)
                {
                    FrameworkContentElement frameworkContentElement = element as FrameworkContentElement;
                    if (frameworkContentElement != null)
                        dependencyObject = frameworkContentElement.Parent;
                }
            }
            return visual;
        }

        /// <summary>
        /// Returns the display text of the first KeyGesture of the element's RoutedCommand in the
        /// current culture, for example "Ctrl+C". Other gesture kinds are skipped. Returns null
        /// when there is no command source, the service flag is off, or no key gesture exists.
        /// </summary>
        internal static string GetKeyboardShortcut(DependencyObject element)
        {
            ICommandSource commandSource = element as ICommandSource;
            if (commandSource == null)
                return null;

            if (!ScreenTipService.IsScreenTipServiceEnabled(element))
                return null;

            RoutedCommand routedCommand = commandSource.Command as RoutedCommand;
            if (routedCommand == null)
                return null;

            foreach (InputGesture inputGesture in routedCommand.InputGestures)
            {
                KeyGesture keyGesture = inputGesture as KeyGesture;
                if (keyGesture != null)
                    return keyGesture.GetDisplayStringForCulture(CultureInfo.CurrentCulture);
            }
            return null;
        }

        /// <summary>
        /// True when any of the four content properties is set; HelpUri is not checked.
        /// </summary>
        internal static bool HasScreenTipContent(DependencyObject element)
        {
            if (ScreenTipService.GetScreenTipHeader(element) != null)
                return true;
            if (ScreenTipService.GetScreenTipDescription(element) != null)
                return true;
            if (ScreenTipService.GetScreenTipImageSource(element) != null)
                return true;
            return ScreenTipService.GetScreenTipFooter(element) != null;
        }

        /// <summary>
        /// Handles the pointer reaching a new element. It finds the tip source by a routed search
        /// and clears the tip state when there is none. A suppressed result leaves all state
        /// untouched. Otherwise it makes the source current and either shows its tip now (quick
        /// show) or starts the initial delay timer.
        /// </summary>
        private void UpdateMouseOverElement(DependencyObject element)
        {
            DependencyObject originalElement = element;

            // Inside the mini toolbar, or with no claiming element on the route, any tip is hidden
            // and the tracked source is dropped, which also unhooks its MouseLeave.
            if (MiniToolBarService.IsEventOccuringInToolBar(element, false) || !ScreenTipService.FindScreenTipSource(ref element))
            {
                this.HideScreenTip(true);
                this.LastMouseOverWithScreenTip = null;
                return;
            }

            // Null here means the search was suppressed by a tip-related element, such as the open
            // tip itself, so the current tip stays as it is.
            if (element == null)
                return;

            // Hiding an open tip sets quickShow, so moving straight from one tip source to another
            // opens the second tip with no delay.
            if (this.LastMouseOverWithScreenTip != null)
                this.HideScreenTip(true);

            this.LastChecked = originalElement;
            this.LastMouseOverWithScreenTip = element;
            // quickShow must be read before StopScreenTipTimer, which clears it.
            bool showImmediately = this.quickShow;
            this.StopScreenTipTimer();

            if (showImmediately)
            {
                this.quickShow = false;
                this.ShowScreenTip();
                return;
            }

            // The timer was already stopped above, so the setter's own stop does nothing here.
            this.ScreenTipTimer = new DispatcherTimer(DispatcherPriority.Normal);
            this.ScreenTipTimer.Interval = TimeSpan.FromMilliseconds(InitialShowDelay);
            this.ScreenTipTimer.Tag = true;
            this.ScreenTipTimer.Tick += new EventHandler(this.OnInitialDelayTimerTick);
            this.ScreenTipTimer.Start();
        }

        /// <summary>
        /// Weak-reference wrappers: a collected target reads as null and drops the reference, and
        /// setting a value reuses the existing WeakReference instead of allocating a new one.
        /// </summary>
        private DependencyObject LastChecked
        {
            get
            {
                if (this.lastChecked == null)
                    return null;
                DependencyObject result = (DependencyObject)this.lastChecked.Target;
                if (result == null)
                {
                    this.lastChecked = null;
                    return null;
                }
                return result;
            }

            set
            {
                if (value == null)
                    this.lastChecked = null;
                else if (this.lastChecked == null)
                    this.lastChecked = new WeakReference(value);
                else
                    this.lastChecked.Target = value;
            }
        }

        private IInputElement LastMouseDirectlyOver
        {
            get
            {
                if (this.lastMouseDirectlyOver == null)
                    return null;
                IInputElement inputElement = (IInputElement)this.lastMouseDirectlyOver.Target;
                if (inputElement == null)
                {
                    this.lastMouseDirectlyOver = null;
                    return null;
                }
                return inputElement;
            }

            set
            {
                if (value == null)
                    this.lastMouseDirectlyOver = null;
                else if (this.lastMouseDirectlyOver == null)
                    this.lastMouseDirectlyOver = new WeakReference(value);
                else
                    this.lastMouseDirectlyOver.Target = value;
            }
        }

        /// <summary>
        /// Besides storing the weak target, the setter moves the MouseLeave subscription from the
        /// old element to the new one. Setting the same element again unhooks and rehooks it, so
        /// the handler is never attached twice.
        /// </summary>
        private DependencyObject LastMouseOverWithScreenTip
        {
            get
            {
                if (this.lastMouseOverWithScreenTip == null)
                    return null;
                DependencyObject result = (DependencyObject)this.lastMouseOverWithScreenTip.Target;
                if (result == null)
                {
                    this.lastMouseOverWithScreenTip = null;
                    return null;
                }
                return result;
            }

            set
            {
                // The old target is unhooked first so a replaced or cleared source can no longer
                // hide the tip.
                if ((this.lastMouseOverWithScreenTip != null) && this.lastMouseOverWithScreenTip.IsAlive && (this.lastMouseOverWithScreenTip.Target is IInputElement))
                    ((IInputElement)this.lastMouseOverWithScreenTip.Target).MouseLeave -= new MouseEventHandler(this.OnOwnerMouseLeave);

                if (value == null)
                {
                    this.lastMouseOverWithScreenTip = null;
                    return;
                }

                if (this.lastMouseOverWithScreenTip == null)
                    this.lastMouseOverWithScreenTip = new WeakReference(value);
                else
                    this.lastMouseOverWithScreenTip.Target = value;

                // Leaving the source element hides its tip and resets LastChecked through
                // OnOwnerMouseLeave.
                if (this.lastMouseOverWithScreenTip.IsAlive && (this.lastMouseOverWithScreenTip.Target is IInputElement))
                    ((IInputElement)this.lastMouseOverWithScreenTip.Target).MouseLeave += new MouseEventHandler(this.OnOwnerMouseLeave);
            }
        }

        /// <summary>
        /// Raises the search event from the element and reports three outcomes: true with element
        /// set to the claiming source, true with element set to null when suppressed, or false when
        /// nothing claimed it or the element is not an input element.
        /// </summary>
        private static bool FindScreenTipSource(ref DependencyObject element)
        {
            IInputElement inputElement = element as IInputElement;
            if (inputElement == null)
                return false;

            ScreenTipService.FindScreenTipSourceEventArgs e = new ScreenTipService.FindScreenTipSourceEventArgs();
            inputElement.RaiseEvent(e);

            if (e.ScreenTipElement != null)
            {
                element = e.ScreenTipElement;
                return true;
            }

            // Suppression returns true so the caller keeps the current tip instead of hiding it.
            if (e.IsSuppressed)
            {
                element = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Class handler run for each element on the bubbling route. The first element that is
        /// tip-related suppresses the search, and the first that can show a tip claims it. Marking
        /// the event handled stops later elements from running.
        /// </summary>
        private static void OnFindScreenTipSource(object targetObject, ScreenTipService.FindScreenTipSourceEventArgs e)
        {
            // Guards against a handler on the route running after a source was already chosen.
            if (e.ScreenTipElement != null)
                return;

            DependencyObject dependencyObject = targetObject as DependencyObject;
            if (dependencyObject == null)
                return;

            // Elements tied to the current tip, such as the tip's source or content inside the
            // open tip, stop the search so hovering them does not restart the tip.
            if (ScreenTipService.Current.IsScreenTipRelatedElement(dependencyObject))
            {
                e.Handled = true;
                e.IsSuppressed = true;
                return;
            }

            if (!ScreenTipService.CanShowScreenTip(dependencyObject))
                return;

            e.ScreenTipElement = dependencyObject;
            e.Handled = true;
        }

        /// <summary>
        /// Ends the quick-show window: stopping the timer clears quickShow.
        /// </summary>
        private void OnQuickShowTimerTick(object sender, EventArgs e) => this.StopScreenTipTimer();

        private void OnOwnerMouseLeave(object sender, MouseEventArgs e) => this.HideScreenTip(true);

        private void OnMouseDirectlyOver(IInputElement nextInputElement)
        {
            // Repeated moves over the same element do nothing, which keeps mouse-move traffic from
            // restarting timers.
            if (nextInputElement == LastMouseDirectlyOver)
                return;

            LastMouseDirectlyOver = nextInputElement;

            // The pointer came back to the current source, for example from one of its children,
            // so the pending or open tip is kept.
            if (nextInputElement == LastMouseOverWithScreenTip)
                return;

            this.UpdateMouseOverElement(nextInputElement as DependencyObject);
        }

        /// <summary>
        /// Hides without clearing LastChecked, so the element that timed out is still treated as
        /// tip-related and does not reopen its tip.
        /// </summary>
        private void OnShowDurationTimerTick(object sender, EventArgs e) => this.HideScreenTip(false);

        private void OnInitialDelayTimerTick(object sender, EventArgs e) => this.ShowScreenTip();

        /// <summary>
        /// Any key except F1 closes the tip and resets LastChecked.
        /// </summary>
        internal void ProcessKeyDown(KeyEventArgs e)
        {
            if (e.Key != Key.F1)
                this.HideScreenTip(true);
        }

        /// <summary>
        /// Clears LastChecked too, so the same element can show its tip again; HideScreenTip()
        /// keeps it.
        /// </summary>
        internal void HideScreenTipAndReset() => this.HideScreenTip(true);

        /// <summary>
        /// Finds the element really under the pointer and hands it on only when the pointer lies
        /// inside that element's render bounds.
        /// </summary>
        internal void ProcessMouseMove(MouseEventArgs e)
        {
            // DirectlyOver may be a container, so a hit test at the pointer position looks for a
            // deeper visual.
            IInputElement directlyOver = Mouse.PrimaryDevice.DirectlyOver;
            Point position = e.GetPosition(directlyOver);
            Visual visual = directlyOver as Visual;
            if (visual != null)
            {
                HitTestResult hitTestResult = VisualTreeHelper.HitTest(visual, position);
                if (hitTestResult != null)
                {
                    Visual visualHit = hitTestResult.VisualHit as Visual;
                    if ((visualHit != null) && (visualHit != directlyOver))
                    {
                        // A non-input visual is ignored and the container is kept, although the
                        // position is read again in both cases.
                        if (visualHit is IInputElement)
                            directlyOver = (IInputElement)visualHit;
                        position = e.GetPosition(directlyOver);
                    }
                }
            }

            UIElement uiElement = directlyOver as UIElement;
            if (uiElement != null)
            {
                // The right and bottom edges are exclusive: with a width of 100, X 100 is outside
                // and the move is ignored.
                if (!(position.X >= 0.0 && position.X < uiElement.RenderSize.Width && position.Y >= 0.0 && position.Y < uiElement.RenderSize.Height))
                    return;
            }
            this.OnMouseDirectlyOver(directlyOver);
        }

        internal void HideScreenTip() => this.HideScreenTip(false);

        /// <summary>
        /// Stops any timer and closes the open tip, raising ScreenTipClosing on its source first.
        /// Closing an open tip starts the QuickShowDuration window. The tracked source itself is
        /// kept.
        /// </summary>
        private void HideScreenTip(bool resetLastChecked)
        {
            // Stopping here leaves screenTipTimer null, so the later ScreenTipTimer assignment
            // does not call StopScreenTipTimer again and the quickShow flag set below survives.
            this.StopScreenTipTimer();

            if (resetLastChecked)
                this.LastChecked = null;

            DependencyObject element = LastMouseOverWithScreenTip;
            if (element == null)
                return;

            if (this.screenTip == null)
                return;

            bool wasOpen = this.screenTip.IsOpen;
            // The finally block closes the tip even if a ScreenTipClosing handler throws.
            try
            {
                if (wasOpen)
                {
                    IInputElement inputElement = element as IInputElement;
                    if (inputElement != null)
                        inputElement.RaiseEvent(new RoutedEventArgs(ScreenTipClosingEvent, this));
                }
            }
            finally
            {
                if (wasOpen)
                {
                    this.screenTip.IsOpen = false;
                    this.quickShow = true;
                    this.ScreenTipTimer = new DispatcherTimer(DispatcherPriority.Normal);
                    this.ScreenTipTimer.Interval = TimeSpan.FromMilliseconds(QuickShowDuration);
                    this.ScreenTipTimer.Tick += new EventHandler(this.OnQuickShowTimerTick);
                    this.ScreenTipTimer.Start();
                }
                // The closed tip is dropped; the next show always builds a fresh one.
                this.screenTip = null;
            }
        }

        /// <summary>
        /// Opens the tip for the tracked source after the delay, or at once on quick show. A
        /// handler that marks ScreenTipOpening handled cancels it. A null result from
        /// CreateScreenTip leaves no tip and no timer.
        /// </summary>
        private void ShowScreenTip()
        {
            this.StopScreenTipTimer();

            DependencyObject element = LastMouseOverWithScreenTip;
            if (element == null)
                return;

            bool showScreenTip = true;
            IInputElement inputElement = element as IInputElement;
            if (inputElement != null)
            {
                RoutedEventArgs e = new RoutedEventArgs(ScreenTipOpeningEvent, this);
                inputElement.RaiseEvent(e);
                showScreenTip = !e.Handled;
            }

            if (!showScreenTip)
                return;

            this.screenTip = ScreenTipService.CreateScreenTip(element);
            if (this.screenTip == null)
                return;

            this.screenTip.IsOpen = true;
            this.ScreenTipTimer = new DispatcherTimer(DispatcherPriority.Normal);
            // The show-duration timer then closes the tip through OnShowDurationTimerTick.
            this.ScreenTipTimer.Interval = TimeSpan.FromMilliseconds(ShowDuration);
            this.ScreenTipTimer.Tick += new EventHandler(this.OnShowDurationTimerTick);
            this.ScreenTipTimer.Start();
        }

        /// <summary>
        /// Stops and drops the current timer and also ends any quick-show window; with no timer it
        /// does nothing and quickShow is left as it is.
        /// </summary>
        private void StopScreenTipTimer()
        {
            if (this.screenTipTimer == null)
                return;

            this.screenTipTimer.Stop();
            this.screenTipTimer = null;
            this.quickShow = false;
        }

        /// <summary>
        /// An element can show a tip only when it is non-null, its ScreenTipIsEnabled flag is true
        /// (the default), and it has tip content or a Label.
        /// </summary>
        private static bool CanShowScreenTip(DependencyObject element)
        {
            if (element == null)
                return false;
            if (!ScreenTipService.GetScreenTipIsEnabled(element))
                return false;
            if (ScreenTipService.HasScreenTipContent(element))
                return true;
            return element.GetValue(RibbonControlService.LabelProperty) != null;
        }

        /// <summary>
        /// Assigning a new timer stops and drops the old one, so at most one timer is active.
        /// </summary>
        private DispatcherTimer ScreenTipTimer
        {
            get
            {
                return this.screenTipTimer;
            }

            set
            {
                this.StopScreenTipTimer();
                this.screenTipTimer = value;
            }
        }

        /// <summary>
        /// Decides whether hovering the element should leave the current tip alone. That holds for
        /// the last checked element, the current source, the tip and anything inside it, and any
        /// element whose IsPopupOpen value is anything other than false.
        /// </summary>
        internal bool IsScreenTipRelatedElement(DependencyObject element)
        {
            if (this.LastChecked == element)
                return true;
            if (LastMouseOverWithScreenTip == element)
                return true;
            if (this.screenTip == element)
                return true;
            if (this.IsInScreenTip(element))
                return true;
            // Comparing against false means any value other than false counts as related,
            // including a null value.
            return !false.Equals(element.GetValue(PopupControlService.IsPopupOpenProperty));
        }

        private bool IsInScreenTip(DependencyObject element)
        {
            if (this.screenTip == null)
                return false;

            // Content elements are not Visuals, so the nearest visual ancestor is tested instead.
            Visual visual = element as Visual;
            if (visual == null)
            {
                ContentElement contentElement = element as ContentElement;
                if (contentElement != null)
                    visual = ScreenTipService.GetVisualAncestor(contentElement);
            }

            if (visual == null)
                return false;

            return visual.IsDescendantOf(this.screenTip);
        }

        ///<summary>Gets the value of the ScreenTipDescription attached dependency property for the specified object.</summary>
        public static object GetScreenTipDescription(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            return obj.GetValue(ScreenTipDescriptionProperty);
        }

        ///<summary>Sets the value of the ScreenTipDescription attached dependency property for the specified object.</summary>
        public static void SetScreenTipDescription(DependencyObject obj, object value)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            obj.SetValue(ScreenTipDescriptionProperty, value);
        }

        ///<summary>Gets the value of the ScreenTipFooter attached dependency property for the specified object.</summary>
        public static object GetScreenTipFooter(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            return obj.GetValue(ScreenTipFooterProperty);
        }

        ///<summary>Sets the value of the ScreenTipFooter attached dependency property for the specified object.</summary>
        public static void SetScreenTipFooter(DependencyObject obj, object value)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            obj.SetValue(ScreenTipFooterProperty, value);
        }

        ///<summary>Gets the value of the ScreenTipHeader attached dependency property for the specified object.</summary>
        public static object GetScreenTipHeader(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            return obj.GetValue(ScreenTipHeaderProperty);
        }

        ///<summary>Sets the value of the ScreenTipHeader attached dependency property for the specified object.</summary>
        public static void SetScreenTipHeader(DependencyObject obj, object value)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            obj.SetValue(ScreenTipHeaderProperty, value);
        }

        ///<summary>Gets the value of the ScreenTipHelpUri attached dependency property for the specified object.</summary>
        public static Uri GetScreenTipHelpUri(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            return (Uri)obj.GetValue(ScreenTipHelpUriProperty);
        }

        ///<summary>Sets the value of the ScreenTipHelpUri attached dependency property for the specified object.</summary>
        public static void SetScreenTipHelpUri(DependencyObject obj, Uri value)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            obj.SetValue(ScreenTipHelpUriProperty, value);
        }

        ///<summary>Gets the value of the ScreenTipImageSource attached dependency property for the specified object.</summary>
        public static ImageSource GetScreenTipImageSource(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            return (ImageSource)obj.GetValue(ScreenTipImageSourceProperty);
        }

        ///<summary>Sets the value of the ScreenTipImageSource attached dependency property for the specified object.</summary>
        public static void SetScreenTipImageSource(DependencyObject obj, ImageSource value)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            obj.SetValue(ScreenTipImageSourceProperty, value);
        }

        ///<summary>Gets the value of the ScreenTipIsEnabled attached dependency property for the specified object.</summary>
        public static bool GetScreenTipIsEnabled(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            return (bool)obj.GetValue(ScreenTipIsEnabledProperty);
        }

        ///<summary>Sets the value of the ScreenTipIsEnabled attached dependency property for the specified object.</summary>
        public static void SetScreenTipIsEnabled(DependencyObject obj, bool value)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            obj.SetValue(ScreenTipIsEnabledProperty, value);
        }

        /// <summary>
        /// Carries the result of the tip-source search back to FindScreenTipSource; at most one of
        /// the two results is set by OnFindScreenTipSource.
        /// </summary>
        internal class FindScreenTipSourceEventArgs : RoutedEventArgs
        {
            private bool isSuppressed;
            private DependencyObject screenTipElement;

            public FindScreenTipSourceEventArgs()
                : base(ScreenTipService.FindScreenTipSourceEvent)
            {
            }

            /// <summary>
            /// Calls the handler through the typed delegate so handlers receive this args type
            /// directly.
            /// </summary>
            protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget) => 
                ((ScreenTipService.FindScreenTipSourceEventHandler)genericHandler)(genericTarget, this);

            /// <summary>
            /// Set when a tip-related element stopped the search; it tells the caller to keep the
            /// current tip rather than hide it.
            /// </summary>
            public bool IsSuppressed
            {
                get => this.isSuppressed;
                set => this.isSuppressed = value;
            }

            /// <summary>
            /// The element that claimed the tip, or null when none did.
            /// </summary>
            public DependencyObject ScreenTipElement
            {
                get => this.screenTipElement;
                set => this.screenTipElement = value;
            }
        }

        internal delegate void FindScreenTipSourceEventHandler(object targetObject, ScreenTipService.FindScreenTipSourceEventArgs e);
    }
}
