/*
 * Hosts a ribbon inside a window that draws its own frame: it forces WindowStyle to None, hooks
 * the native message loop, and extends the glass frame into the client area when glass is enabled
 * and desktop composition is on. The Ribbon setter subscribes to the ribbon's
 * TitleBarArrangeRequested event. That event, arrange passes and name changes all run
 * UpdateTitleBarMargin, which pads the title text around the left-side items, the caption buttons
 * and any active contextual tab group. Mouse overrides do their own resize hit testing, title bar
 * dragging, double-click maximize and the system menu. UpdateGlass does nothing until
 * OnSourceInitialized marks the native handle as ready.
 */
namespace QuaneniaSoftware.Windows.Controls.Ribbon {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Threading;
    using QuaneniaSoftware.Products;
    using QuaneniaSoftware.Products.Ribbon;
    using QuaneniaSoftware.Windows;
    using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
    using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
    using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
    using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
    using QuaneniaSoftware.Windows.Controls.Ribbon.Themes;
    using QuaneniaSoftware.Windows.Media;
    using QuaneniaSoftware.Windows.Themes;
    using static global::Module;
    using StackPanel = System.Windows.Controls.StackPanel;

    ///<summary>
    ///Represents a window that provides comprehensive support for the Windows Ribbon user 
    ///interface.
    ///</summary>
    [TemplatePart(Name = RibbonWindow.PART_ApplicationIcon, Type = typeof(Image))]
    [TemplatePart(Name = RibbonWindow.PART_StatusBar, Type = typeof(Grid))]
    [TemplatePart(Name = RibbonWindow.PART_TitleBar, Type = typeof(StackPanel))]
    [TemplatePart(Name = RibbonWindow.PART_TitleBarText, Type = typeof(RibbonWindowTitleBarText))]
    [TemplatePart(Name = RibbonWindow.PART_TitleBarTextShadow, Type = typeof(RibbonWindowTitleBarText))]
    public class RibbonWindow : Window {
        
        /// <summary>
        /// Read-only key; only the private setter of IsGlassActive writes through it, and
        /// UpdateGlass is the only caller of that setter.
        /// </summary>
        private static readonly DependencyPropertyKey IsGlassActivePropertyKey = DependencyProperty.RegisterReadOnly(
            ___("⁯⁹⁻═⁳ⁱˍ⁺˩"),
            typeof(bool),
            typeof(RibbonWindow),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// The default value is a single ScaleTransform created with the metadata and shared as the
        /// default by every window. UpdateTitleBarMargin replaces it with a new instance rather
        /// than changing it in place.
        /// </summary>
        private static readonly DependencyPropertyKey TitleBarScaleTransformPropertyKey = DependencyProperty.RegisterReadOnly(
            ___("ⁱⁱˋ⁵ˏˉ⁷˱⁸˭ˑˊ˓"),
            typeof(ScaleTransform),
            typeof(RibbonWindow),
            new FrameworkPropertyMetadata(new ScaleTransform()));

        /// <summary>
        /// Written only by OnSystemUserPreferenceChanged through the private setter of
        /// UseClassicStyle.
        /// </summary>
        private static readonly DependencyPropertyKey UseClassicStylePropertyKey = DependencyProperty.RegisterReadOnly(
            ___("⁲⁲ˆ⁷ˎˀ⁰ˎ⁽ˢ˟ˌˉ˖"),
            typeof(bool),
            typeof(RibbonWindow),
            new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="ApplicationName"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ApplicationNameProperty = DependencyProperty.Register(
            ___("ˈ⁳⁺ˊ⁹⁻ˇ˰⁷⁺˩⁳⁸"),
			typeof(string),
			typeof(RibbonWindow),
			new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnApplicationNamePropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="DocumentName"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DocumentNameProperty = DependencyProperty.Register(
            ___("ˈⁱ⁲»ˑ˶˸⁻˜ˑ⁸⁴"),
			typeof(string),
			typeof(RibbonWindow),
			new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnDocumentNamePropertyChanged)));

        /// <summary>
        /// Identifies the <see cref="CornerRadius"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            ___("ˈⁱⁿ˅ˍˊ⁼˧˹ˌ˕˻˦"),
            typeof(CornerRadius),
            typeof(RibbonWindow),
            new FrameworkPropertyMetadata(new CornerRadius(5),
                new PropertyChangedCallback(OnCornerRadiusPropertyChanged)));

        /// <summary>
        /// Identifies the <see cref="IsGlassActive"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsGlassActiveProperty = IsGlassActivePropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the <see cref="IsGlassEnabled"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsGlassEnabledProperty = DependencyProperty.Register(
            ___("ˈˏˆ˜˰˕˅˦⁹ˋˈ˘ˎ⁲ˇ˸"),
            typeof(bool),
            typeof(RibbonWindow),
            new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnIsGlassEnabledPropertyChanged)));

        /// <summary>
        /// Identifies the <see cref="RibbonWindow.IsTitleBarVisible"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsTitleBarVisibleProperty = DependencyProperty.Register(
            ___("ˈˊ˧ˌ˥ˆˡ˘˙ˋͺˁ˔˵˳˻˹˸"),
            typeof(bool),
            typeof(RibbonWindow),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Identifies the <see cref="StatusBar"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty StatusBarProperty = DependencyProperty.Register(
            ___("ˈ˛ˠ˚ˢˮ˘ˠ˷ˍ˖˜ˣ˧˸˺"),
            typeof(Control),
            typeof(RibbonWindow),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnStatusBarPropertyChanged)));

        /// <summary>
        /// Identifies the <see cref="Theme"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ThemeProperty = ThemeManager.ThemeProperty.AddOwner(typeof(RibbonWindow));

        /// <summary>
        /// Readable inside the assembly; writes go through the private key, so only this class
        /// changes the value.
        /// </summary>
        internal static readonly DependencyProperty TitleBarScaleTransformProperty = TitleBarScaleTransformPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the <see cref="UseClassicStyle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty UseClassicStyleProperty = UseClassicStylePropertyKey.DependencyProperty;

        /// <summary>
        /// These names must match the element names in the control template. The getters use a
        /// direct cast, so a part of another type throws InvalidCastException, while a missing part
        /// yields null.
        /// </summary>
        private const string PART_ApplicationIcon = "PART_ApplicationIcon";
        private const string PART_StatusBar = "PART_StatusBar";
        private const string PART_TitleBar = "PART_TitleBar";
        private const string PART_TitleBarText = "PART_TitleBarText";
        private const string PART_TitleBarTextShadow = "PART_TitleBarTextShadow";

        /// <summary>
        /// HitTest treats the control under the mouse with this Name as the bottom-right resize
        /// area.
        /// </summary>
        private const string ResizeGripName = "PART_ResizeGrip";
        /// <summary>
        /// Compared with ThemeManager.CurrentTheme; either name forces UseClassicStyle on.
        /// </summary>
        private const string ClassicThemeName = "Classic";
        private const string ClassicSystemThemeName = "ClassicSystem";

        /// <summary>
        /// Win32 window message identifiers that WndProc dispatches on.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        private const int WM_GETMINMAXINFO = 0x0024;
        private const int WM_NCCALCSIZE = 0x0083;
        private const int WM_NCHITTEST = 0x0084;
        private const int WM_SIZING = 0x0214;
        private const int WM_EXITSIZEMOVE = 0x0232;
        /// <summary>
        /// Sent when desktop composition is switched on or off; WndProc answers it by recomputing
        /// the glass state.
        /// </summary>
        private const int WM_DWMCOMPOSITIONCHANGED = 0x031E;

        /// <summary>
        /// The static constructor runs once, before the first instance is built. It points the
        /// default style key at this type so the themed template for RibbonWindow is found, and it
        /// registers the themed resource dictionaries of the assembly.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        
        static RibbonWindow() {

            // Override the default style key
            DefaultStyleKeyProperty.OverrideMetadata(          
				typeof(RibbonWindow), 
				new FrameworkPropertyMetadata(typeof(RibbonWindow))
			);

            // Register the themed resource dictionaries for the Ribbon assembly
            new RibbonAssemblyThemedResourceDictionaryRegistrar().Register();

        }
        
		/// <summary>
		/// Tracks the subscription to the static ThemeManager.CurrentThemeChanged event so
		/// OnPropertyChanged adds the handler once when the window becomes visible and removes it
		/// when hidden. While subscribed, the static event holds a reference to this window.
		/// </summary>
		bool isCurrentThemeChangedAttached;

        /// <summary>
        /// Starts true so the window behaves as if it has no ribbon until the first
        /// UpdateTitleBarMargin run recomputes it.
        /// </summary>
        bool isRibbonCollapsed = true;
        /// <summary>
        /// DateTime.MinValue makes the gap to the first click enormous, so the first click never
        /// counts as the second half of a double click.
        /// </summary>
        DateTime lastClickTimestamp = DateTime.MinValue;
        /// <summary>
        /// Position of the last single click on the title bar; a following click within 2 pixels of
        /// it can count as a double click.
        /// </summary>
        Point mouseDownPosition;
        /// <summary>
        /// Backing field for the Ribbon property. Assign through the property so the
        /// TitleBarArrangeRequested subscription moves with it.
        /// </summary>
        Ribbon ribbon;
        /// <summary>
        /// Set in OnSourceInitialized; until then UpdateGlass returns at once, because the native
        /// handle it needs does not exist yet.
        /// </summary>
        bool isSourceInitialized;
        /// <summary>
        /// Created in OnLoaded and disposed in OnUnloaded; null outside that span, which makes
        /// ShowAboutWindow do nothing.
        /// </summary>
        QuaneniaLicenseToken ribbonLicenseToken;

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonWindow"/> class.
        /// </summary>
        public RibbonWindow() : base() {

            // Wire event handlers
            AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(this.OnLoaded));
            // OnLoaded creates the token only when none exists, so a repeated Loaded event does
            // not create a second one before Unloaded disposes the first.
            AddHandler(FrameworkElement.UnloadedEvent, new RoutedEventHandler(this.OnUnloaded));

            // Create command bindings for the window
            CommandBindings.Add(new CommandBinding(RibbonCommands.CloseWindow, this.OnCloseCommandExecute));
            // Each window command handler marks the event handled and then either closes the
            // window or sets WindowState directly.
            CommandBindings.Add(new CommandBinding(RibbonCommands.MaximizeWindow, this.OnMaximizeCommandExecute));
            CommandBindings.Add(new CommandBinding(RibbonCommands.MinimizeWindow, this.OnMinimizeCommandExecute));
            CommandBindings.Add(new CommandBinding(RibbonCommands.RestoreWindow, this.OnRestoreCommandExecute));

			// Sets UseClassicStyle once at construction; later changes arrive through
			// OnSystemThemeChanged while the window is visible.
			this.OnSystemUserPreferenceChanged();

        }

        /// <summary>
        /// Raised by the attached ribbon; recomputes the title padding for the current window
        /// width.
        /// </summary>
        private void OnRibbonTitleBarArrangeRequested(object sender, RoutedEventArgs e) {
            
            // ActualWidth here is the window's full width; ArrangeOverride instead passes the
            // width it is about to arrange with.
            this.UpdateTitleBarMargin(this.ActualWidth);

        }

		private void OnCloseCommandExecute(object sender, ExecutedRoutedEventArgs e) {
			
			e.Handled = true;
			// Close may still be cancelled by a Closing handler; the command counts as handled
			// either way.
			this.Close();

		}
		private void OnMaximizeCommandExecute(object sender, ExecutedRoutedEventArgs e) {
			
			e.Handled = true;
			// Maximized, Minimized and Restore all go through WindowState, so OnStateChanged keeps
			// the ribbon's maximized flag in step.
			this.WindowState = WindowState.Maximized;

		}
		private void OnMinimizeCommandExecute(object sender, ExecutedRoutedEventArgs e) {

			e.Handled = true;
			this.WindowState = WindowState.Minimized;

		}
		private void OnRestoreCommandExecute(object sender, ExecutedRoutedEventArgs e) {

			e.Handled = true;
			this.WindowState = WindowState.Normal;

		}

		/// <summary>
		/// Gets the <see cref="Image"/> representing the application icon.
		/// </summary>
		internal Image ApplicationIcon {
			// Null before the template is applied or when the template has no image with this
			// name.
			get { return (Image)this.GetTemplateChild(PART_ApplicationIcon); }
		}

        /// <summary>
        /// Works out the left and right padding of the title text so it sits between the left-side
        /// items and the caption buttons while avoiding the first active contextual tab group. All
        /// widths are first divided into the ribbon's unscaled units. The method also changes
        /// MaxWidth of the quick access toolbar above the ribbon and the visibility of the
        /// application icon, so it has layout side effects beyond the text.
        /// </summary>
        private void UpdateTitleBarMargin(double actualWidth) {

            // Before the template is applied there is no text to pad.
            if (this.TitleBarText == null)
                return;

            // Detach from a ribbon that is no longer hosted in this window
            if ((this.ribbon != null) && (VisualTreeHelperExtended.GetAncestor(this.ribbon, typeof(RibbonWindow)) != this)) {
                // Setting the property to null unsubscribes from the old ribbon's event; the rest
                // of the calculation is skipped for this pass.
                this.Ribbon = null;
                return;
            }

            // Determine the scale applied to the ribbon
            ScaleTransform scaleTransform = new ScaleTransform();
            // Only read when the ribbon is expanded; with no ribbon, isRibbonCollapsed is true, so
            // this default never affects the result.
            bool isApplicationButtonVisible = true;

            if (this.ribbon != null) {
                isApplicationButtonVisible = this.ribbon.IsApplicationButtonVisible;
                // Mapping a unit rectangle into window coordinates gives the ribbon's effective
                // scale. For example, a ribbon under a 1.25 scale yields a 1.25 by 1.25 rectangle,
                // hence ScaleTransform(1.25, 1.25).
                GeneralTransform gt = this.ribbon.TransformToAncestor(this);
                Rect rectUnit = gt.TransformBounds(new Rect(0, 0, 1, 1));
                scaleTransform = new ScaleTransform(rectUnit.Width, rectUnit.Height);
            }

            // The property is replaced only when the scale changes, so a steady layout raises no
            // change notification. With glass active, the glass height depends on ScaleY.
            // BeginInvoke is asynchronous, so the queued RefreshTitleBar runs after the new value
            // below is set.
            if ((TitleBarScaleTransform.ScaleX != scaleTransform.ScaleX) || (TitleBarScaleTransform.ScaleY != scaleTransform.ScaleY)) {
                if (IsGlassActive) {
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Send, new DispatcherOperationCallback(this.RefreshTitleBar), null);
                }
                TitleBarScaleTransform = scaleTransform;
            }

            // Converts the width into ribbon units; for example, 1000 pixels at ScaleX 1.25
            // becomes 800.
            actualWidth /= scaleTransform.ScaleX;

            // A window with no ribbon counts as collapsed, which shows the icon and uses the
            // smaller left offset.
            isRibbonCollapsed = (this.ribbon == null) || this.ribbon.IsCollapsed;

            // -- Get values --
            double leftOffset = isRibbonCollapsed ? 20 : (isApplicationButtonVisible ? 44 : 0);
            // Reserves 8 units and never goes below zero for very narrow windows.
            double actualWidthAvailable = Math.Max(0, actualWidth - 8);
            // The value returned for the current glass state and resize mode is reserved as the
            // right-hand width beside the text.
            double titleBarButtonsWidth = RibbonMeasurements.GetWindowCaptionHeight(IsGlassActive, this.ResizeMode);
            // The text's ideal width decides whether the title fits before a contextual group and
            // whether it can be centred.
            double titleBarTextWidth = this.TitleBarText.IdealSize.Width;

            // The icon is shown only while the ribbon is collapsed or absent.
            if (this.ApplicationIcon != null) {
                this.ApplicationIcon.Visibility = isRibbonCollapsed ? Visibility.Visible : Visibility.Collapsed;
            }

            // With leftOffset from above, the left padding is 24 when collapsed, 48 when expanded
            // with the application button, and 4 when expanded without it.
            double leftPadding = 4 + leftOffset;
            double rightPadding = titleBarButtonsWidth + 4;

            // The toolbar above the ribbon takes title bar space only when the ribbon is expanded,
            // the toolbar exists and its location is Above.
            bool isQatAbove = !isRibbonCollapsed && (this.ribbon != null) && (this.ribbon.QatAbove != null) && (this.ribbon.QuickAccessToolBarLocation == QuickAccessToolBarLocation.Above);
            double qatAboveWidth = isQatAbove ? this.ribbon.QatAbove.IdealWidth : 0;

            // Find the first active contextual tab group
            bool hasActiveContextualTabGroup = false;
            // With no active group, both coordinates sit at the right edge minus rightPadding, so
            // the room for the toolbar stretches up to the caption area.
            Point contextualTabGroupLocation = new Point(actualWidth - rightPadding, actualWidth - rightPadding);
            // Stays true when there is no active group, so the toolbar always gives up 50 units in
            // that case.
            bool reduceQatWidth = true;

            if (!isRibbonCollapsed && (this.ribbon != null)) {
                // Only the first active group is checked, and the location read is the ribbon's
                // single ContextualTabGroupLocation; X is used as the groups' left edge and Y as
                // their right edge.
                foreach (ContextualTabGroup currentTabGroup in this.ribbon.ContextualTabGroups) {
                    if (currentTabGroup.IsActive) {

                        hasActiveContextualTabGroup = true;
                        contextualTabGroupLocation = this.ribbon.ContextualTabGroupLocation;
                        double spaceBefore = contextualTabGroupLocation.X - leftPadding - qatAboveWidth;
                        double spaceAfter = actualWidthAvailable - contextualTabGroupLocation.Y - rightPadding;

                        // Shrinks the toolbar when fewer than 50 units remain after the groups,
                        // when the text fits before them, or when there is at least as much room
                        // before as after. Example: X 400, leftPadding 48, toolbar 150 gives
                        // spaceBefore 202; text 180 needs 184, so reduceQatWidth is true.
                        reduceQatWidth = (spaceAfter < 50) || (spaceBefore >= titleBarTextWidth + 4) || (spaceBefore >= spaceAfter);
                        break;

                    }
                }
            }

            // Room for the toolbar runs from the left padding to the group's left edge (or the
            // right edge), less 50 when reducing.
            double availableQATWidth = contextualTabGroupLocation.X - leftPadding;
            if (reduceQatWidth) {
                availableQATWidth -= 50;
            }

            // Limit the width of the quick access toolbar above the ribbon
            double qatOffset = 0;
            // The toolbar is not limited while the window is maximized and the toolbar has not
            // been laid out yet (ActualWidth 0). MaxWidth never drops below 30, and UpdateLayout
            // runs layout synchronously so the toolbar's sizes reflect the new limit before
            // qatOffset is read.
            if (isQatAbove && ((WindowState != WindowState.Maximized) || (this.ribbon.QatAbove.ActualWidth != 0))) {
                this.ribbon.QatAbove.MaxWidth = Math.Max(30, availableQATWidth);
                this.ribbon.QatAbove.InvalidateArrange();
                this.ribbon.QatAbove.UpdateLayout();
                // The toolbar pushes the text right by its shown width less 8; for example, ideal
                // 150 with MaxWidth 302 gives an offset of 142.
                qatOffset = Math.Min(this.ribbon.QatAbove.IdealWidth, this.ribbon.QatAbove.MaxWidth) - 8;
            }
            // From here on, leftPadding includes the toolbar, so the group checks below use the
            // space actually left for the text.
            leftPadding += qatOffset;

            // Keep the title text clear of the contextual tab groups
            if (hasActiveContextualTabGroup) {
                // Recomputed with the toolbar included. If the text fits before the groups, or
                // there is no less room before than after, the right padding is pushed to the
                // group's left edge plus 4 so the text ends before the groups. Otherwise, if the
                // room after the groups exceeds the current right padding, the left padding moves
                // past the groups' right edge plus 4.
                double spaceBefore = contextualTabGroupLocation.X - leftPadding;
                double spaceAfter = actualWidthAvailable - contextualTabGroupLocation.Y - rightPadding;

                if ((spaceBefore >= titleBarTextWidth + 4) || (spaceBefore >= spaceAfter)) {
                    rightPadding = Math.Max(rightPadding, actualWidthAvailable - contextualTabGroupLocation.X + 4);
                } else if (actualWidthAvailable - contextualTabGroupLocation.Y > rightPadding) {
                    leftPadding = Math.Max(leftPadding, contextualTabGroupLocation.Y + 4);
                }
            }

            // Center the text over the whole title bar when it fits
            if (!isRibbonCollapsed && !hasActiveContextualTabGroup && (Math.Max(leftPadding, rightPadding) * 2 + titleBarTextWidth < actualWidthAvailable)) {
                // Zero padding on both sides centres the text over the full width. This happens
                // only when the larger padding, doubled, plus the text width fits; for example,
                // paddings 48 and 50 with text 200 give 100 + 200, which is under 992, so the text
                // is centred.
                leftPadding = 0;
                rightPadding = 0;
            }

            // With glass active, the text is raised 3 units by a negative top padding.
            this.TitleBarText.Padding = new Thickness(leftPadding, IsGlassActive ? -3 : 0, rightPadding, 0);

        }

        /// <summary>
        /// Extends the glass down by the scaled title height in device pixels: (ScaleY × 24 + 8) ×
        /// DPI Y. For example, scale 1 at a DPI factor of 1.5 gives 48.
        /// </summary>
        private void UpdateWindowChrome() {

            Point DPI = NativeMethods.GetDPIScale(this);
            // Only the top edge is extended; the other sides are passed as zero.
            NativeMethods.ExtendGlassFrame(this, new Thickness(0, ((TitleBarScaleTransform.ScaleY * 24) + 8)  * DPI.Y, 0, 0));

        }

        /// <summary>
        /// Maps a point in window coordinates to a resize area, or None. The order of the checks
        /// matters: state and resize mode first, then the 4-unit border band, then the bottom-right
        /// grip region, which also requires the element under the mouse to belong to the named
        /// resize grip control.
        /// </summary>
        private NativeMethods.HitResult HitTest(Point p) {

            // Only a normal, resizable window can be resized
            if (WindowState != WindowState.Normal) {
                // Maximized or minimized windows are never resized from the edges.
                return NativeMethods.HitResult.None;
            }

            // Only CanResize and CanResizeWithGrip allow edge resizing.
            if (this.ResizeMode != ResizeMode.CanResize && this.ResizeMode != ResizeMode.CanResizeWithGrip) {
                return NativeMethods.HitResult.None;
            }

            // Points outside the window's client area never count as a border.
            if (p.X < 0 || p.X >= ActualWidth || p.Y < 0 || p.Y >= ActualHeight) {
                return NativeMethods.HitResult.None;
            }

            // The border band is 4 units wide on every side.
            Size sizeBorders = new Size(4, 4);

            if (p.X < sizeBorders.Width || p.X >= ActualWidth - sizeBorders.Width || p.Y < sizeBorders.Height || p.Y >= ActualHeight - sizeBorders.Height) {

                // Without glass, the left and right bands are tested here, and their top 29 units
                // count as corners, which makes the top corner targets taller than the band.
                if (!IsGlassActive) {

                    if (p.X < sizeBorders.Width) {
                        // Example: the point (2, 20) lies in the left band and 20 is below 29, so
                        // the result is TopLeft.
                        if (p.Y < sizeBorders.Height + 25) {
                            return NativeMethods.HitResult.TopLeft;
                        }
                        if (p.Y >= ActualHeight - sizeBorders.Height) {
                            return NativeMethods.HitResult.BottomLeft;
                        }
                        return NativeMethods.HitResult.Left;
                    }

                    if (p.X >= ActualWidth - sizeBorders.Width) {
                        if (p.Y < sizeBorders.Height + 25) {
                            return NativeMethods.HitResult.TopRight;
                        }
                        if (p.Y >= ActualHeight - sizeBorders.Height) {
                            return NativeMethods.HitResult.BottomRight;
                        }
                        return NativeMethods.HitResult.Right;
                    }

                }

                // The top band counts in both modes, the bottom band only without glass. With
                // glass, side-band points fall through to the grip check.
                if (p.Y < sizeBorders.Height) {
                    return NativeMethods.HitResult.Top;
                }

                if (!IsGlassActive && p.Y >= ActualHeight - sizeBorders.Height) {
                    return NativeMethods.HitResult.Bottom;
                }

            }

            // Check whether the mouse is over the resize grip
            double gripWidth = IsGlassActive ? 20 : 4;
            // The grip region is a right-hand strip as wide as a vertical scroll bar plus 20 units
            // with glass, or plus 4 without.
            if (p.X < ActualWidth - SystemParameters.VerticalScrollBarWidth - gripWidth) {
                return NativeMethods.HitResult.None;
            }

            double inflateSize = 4.0;

            if (IsGlassActive) {
                // With glass, the grip region's height grows with the title scale; ScaleY 1 makes
                // it 40 units above the scroll bar height.
                inflateSize = (TitleBarScaleTransform.ScaleY * 24) + 16;
            }

            if (p.Y < ActualHeight - SystemParameters.HorizontalScrollBarHeight - inflateSize) {
                return NativeMethods.HitResult.None;
            }

            // Being inside the region is not enough: the control under the mouse, or one of its
            // ancestors that is a Control, must be named PART_ResizeGrip.
            DependencyObject element = Mouse.DirectlyOver as DependencyObject;
            if (element == null) {
                return NativeMethods.HitResult.None;
            }

            Control control = VisualTreeHelperExtended.GetCurrentOrAncestor(element, typeof(Control)) as Control;
            if (control != null && control.Name == ResizeGripName) {
                return NativeMethods.HitResult.BottomRight;
            }

            return NativeMethods.HitResult.None;

        }
        /// <summary>
        /// Reflects the most recent UpdateTitleBarMargin run; it starts true before the first run.
        /// </summary>
        internal bool IsRibbonCollapsed {
            get { return isRibbonCollapsed; }
        }

        /// <summary>
        /// Lays out both title text elements again synchronously, then rebuilds Title and the
        /// padding from the new name.
        /// </summary>
        private static void OnApplicationNamePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {

            RibbonWindow sourceRibbonWindow = (RibbonWindow)source;

            // Update title bar text position
            if (sourceRibbonWindow.TitleBarText != null) {
                sourceRibbonWindow.TitleBarText.InvalidateMeasure();
                sourceRibbonWindow.TitleBarText.InvalidateArrange();
                sourceRibbonWindow.TitleBarText.InvalidateVisual();
                sourceRibbonWindow.TitleBarText.UpdateLayout();
            }
            if (sourceRibbonWindow.TitleBarTextShadow != null) {
                sourceRibbonWindow.TitleBarTextShadow.InvalidateMeasure();
                sourceRibbonWindow.TitleBarTextShadow.InvalidateArrange();
                sourceRibbonWindow.TitleBarTextShadow.InvalidateVisual();
                sourceRibbonWindow.TitleBarTextShadow.UpdateLayout();
            }
            // UpdateTitleString also re-runs UpdateTitleBarMargin, so the padding follows the new
            // text width.
            sourceRibbonWindow.UpdateTitleString();
        }
        private static void OnCornerRadiusPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {
            RibbonWindow sourceRibbonWindow = (RibbonWindow)source;
            // A new corner radius re-runs UpdateGlass with full layout invalidation.
            sourceRibbonWindow.UpdateGlass(true);
        }
        /// <summary>
        /// Handled the same way as an application name change: both text elements are laid out
        /// again, then the title is rebuilt.
        /// </summary>
        private static void OnDocumentNamePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {

            RibbonWindow sourceRibbonWindow = (RibbonWindow)source;
            // Update title bar text position
            if (sourceRibbonWindow.TitleBarText != null) {
                sourceRibbonWindow.TitleBarText.InvalidateMeasure();
                sourceRibbonWindow.TitleBarText.InvalidateArrange();
                sourceRibbonWindow.TitleBarText.InvalidateVisual();
                sourceRibbonWindow.TitleBarText.UpdateLayout();
            }
            if (sourceRibbonWindow.TitleBarTextShadow != null) {
                sourceRibbonWindow.TitleBarTextShadow.InvalidateMeasure();
                sourceRibbonWindow.TitleBarTextShadow.InvalidateArrange();
                sourceRibbonWindow.TitleBarTextShadow.InvalidateVisual();
                sourceRibbonWindow.TitleBarTextShadow.UpdateLayout();
            }
            sourceRibbonWindow.UpdateTitleString();
        }
        private static void OnIsGlassEnabledPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {
            RibbonWindow sourceRibbonWindow = (RibbonWindow)source;
            // Turning glass on or off re-checks composition and redoes the layout through
            // UpdateGlass.
            sourceRibbonWindow.UpdateGlass(true);
        }

        /// <summary>
        /// Creates the license token for this window if none exists yet.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e) {

            // Create the Ribbon license token, once while the window is loaded
            if (this.ribbonLicenseToken == null)
                this.ribbonLicenseToken = new RibbonLicenseToken(this);

        }

        /// <summary>
        /// Moves the status bar between logical parents: the old one is removed first, the new one
        /// gets the themed style if its Style is not already bound, and it is then added as a
        /// logical child.
        /// </summary>
        private void OnStatusBarChanged(System.Windows.Controls.Primitives.StatusBar oldValue, System.Windows.Controls.Primitives.StatusBar newValue) {

            if (oldValue != null) {
                this.RemoveLogicalChild(oldValue);
            }

            if (newValue == null) {
                return;
            }

            // Apply the themed status bar style unless the style is already bound
            if (!BindingOperations.IsDataBound(newValue, FrameworkElement.StyleProperty)) {

                // TryFindResource returns null when the key is not found, and the status bar then
                // keeps its own style.
                Style style = (Style)this.TryFindResource(RibbonStyles.StatusBarKey);

                if (style != null) {
                    // Binding to the Style object itself ties the StatusBar's Style to the themed
                    // resource through a data binding.
                    Binding binding = new Binding();
                    binding.Source = style;
                    BindingOperations.SetBinding(newValue, FrameworkElement.StyleProperty, binding);
                }

            }

            // Adding it to the logical tree lets inherited properties and resource lookups reach
            // it; LogicalChildren reports it too.
            this.AddLogicalChild(newValue);

        }
        private static void OnStatusBarPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {
			RibbonWindow sourceRibbonWindow = (RibbonWindow)source;
			// Both values are cast with as, so a Control that is not a StatusBar arrives as null
			// and is neither styled nor added as a logical child.
			sourceRibbonWindow.OnStatusBarChanged(e.OldValue as System.Windows.Controls.Primitives.StatusBar, e.NewValue as System.Windows.Controls.Primitives.StatusBar);
        }

        /// <summary>
        /// Chooses UseClassicStyle from the current theme name. With no theme or the default theme,
        /// it follows the bool resource for the classic system theme key; the two classic names
        /// force true; any other theme forces false.
        /// </summary>
        private void OnSystemUserPreferenceChanged() {

            string currentTheme = ThemeManager.CurrentTheme;

            if ((currentTheme == null) || (currentTheme == ThemeManager.DefaultName)) {

                // Follow the classic setting of the system theme
                object resource = this.TryFindResource(RibbonCommonDictionary.IsClassicSystemThemeKey);
                // A missing resource or a value that is not a bool both give false.
                if (resource is bool) {
                    this.UseClassicStyle = (bool)resource;
                } else {
                    this.UseClassicStyle = false;
                }

            } else if ((currentTheme == ClassicThemeName) || (currentTheme == ClassicSystemThemeName)) {
                UseClassicStyle = true;
            } else {
                UseClassicStyle = false;
            }

        }
        /// <summary>
        /// Handles ThemeManager.CurrentThemeChanged, which is subscribed only while the window is
        /// visible.
        /// </summary>
        private void OnSystemThemeChanged(object sender, EventArgs e) {
            OnSystemUserPreferenceChanged();
        }
        /// <summary>
        /// Disposes the token and clears the field so a later Loaded creates a fresh one.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e) {

            // Dispose of the Ribbon license token
            if (this.ribbonLicenseToken != null) {
                this.ribbonLicenseToken.Dispose();
                this.ribbonLicenseToken = null;
            }

        }

        /// <summary>
        /// Gets the associated <see cref="Ribbon"/>.
        /// </summary>
        /// <value>The associated <see cref="Ribbon"/>.</value>
        internal Ribbon Ribbon {
            get {
                return this.ribbon;
            }
            set {

                // Assigning the same ribbon again is a no-op, so the event is never subscribed
                // twice.
                if (this.ribbon != value) {

                    // If the old value isn't null, remove the TitleBarArrangeRequested event
                    if (this.ribbon != null) {
                        // A new delegate for the same target and method compares equal, so this
                        // removes the handler added earlier.
                        this.ribbon.TitleBarArrangeRequested -= new RoutedEventHandler(this.OnRibbonTitleBarArrangeRequested);
                    }

                    this.ribbon = value;

                    // Set the values on the Ribbon if it's not null
                    if (this.ribbon != null) {
                        // Pushes the window's current glass and maximized state into the newly
                        // attached ribbon; later changes are pushed by UpdateGlass and
                        // OnStateChanged.
                        this.ribbon.IsGlassActive = this.IsGlassActive;
                        this.ribbon.IsRibbonWindowMaximized = (this.WindowState == WindowState.Maximized);
                        this.ribbon.TitleBarArrangeRequested += new RoutedEventHandler(this.OnRibbonTitleBarArrangeRequested);
                    }

                }

            }
        }

        /// <summary>
        /// The status bar area of the template; UpdateClipping rounds its corners.
        /// </summary>
        private Grid StatusBarControl {
            get {
                return (Grid)this.GetTemplateChild(PART_StatusBar);
            }
        }

        /// <summary>
        /// The title bar area used by the mouse overrides to decide whether a press or right-click
        /// belongs to the title bar.
        /// </summary>
        private StackPanel TitleBar {
            get { return (StackPanel)this.GetTemplateChild(PART_TitleBar); }
        }
        /// <summary>
        /// Holds the ribbon's scale measured by UpdateTitleBarMargin; UpdateWindowChrome and
        /// HitTest read ScaleY from it.
        /// </summary>
        internal ScaleTransform TitleBarScaleTransform {
            get { return (ScaleTransform)GetValue(TitleBarScaleTransformProperty); }
            private set { SetValue(TitleBarScaleTransformPropertyKey, value); }
        }
        /// <summary>
        /// The element whose Padding UpdateTitleBarMargin sets and whose ideal width it measures.
        /// </summary>
        private RibbonWindowTitleBarText TitleBarText {
            get {
                return (RibbonWindowTitleBarText)this.GetTemplateChild(PART_TitleBarText);
            }
        }
        /// <summary>
        /// Only laid out again on name changes; UpdateTitleBarMargin does not change its padding.
        /// </summary>
        private RibbonWindowTitleBarText TitleBarTextShadow {
            get {
                return (RibbonWindowTitleBarText)this.GetTemplateChild(PART_TitleBarTextShadow);
            }
        }

        /// <summary>
        /// Rounds the status bar's corners only for a normal window without glass and with a
        /// nonzero CornerRadius; in every other case the clip is removed.
        /// </summary>
        private void UpdateClipping() {

            FrameworkElement statusBar = StatusBarControl;

            if (statusBar != null) {

                if (WindowState == WindowState.Maximized || IsGlassActive || CornerRadius == new CornerRadius(0)) {

                    statusBar.Clip = null;
                
                } else {

                    // The clip starts 3 units above the status bar with radius 4 and is rebuilt
                    // from the current size on every arrange pass.
                    statusBar.Clip = new RectangleGeometry(new Rect(0, -3, statusBar.ActualWidth, statusBar.ActualHeight + 3), 4, 4);
                
                }

            }

        }

        /// <summary>
        /// Recomputes IsGlassActive, passes it to the ribbon, and then extends or removes the glass
        /// frame. With invalidateLayout true and a ribbon present, it also relays out the window
        /// synchronously and refreshes the ribbon.
        /// </summary>
        private void UpdateGlass(bool invalidateLayout) {

            if (!this.isSourceInitialized) {
                return;
            }

            // Glass is active only when the property allows it and composition is currently
            // enabled.
            IsGlassActive = IsGlassEnabled && NativeMethods.IsCompositionEnabled();

            if (Ribbon != null) {
                Ribbon.IsGlassActive = this.IsGlassActive;
            }

            if (IsGlassActive) {
                this.UpdateWindowChrome();
            } else {
                NativeMethods.RemoveGlass(this);
            }

            // Without a ribbon there is no layout refresh, even when invalidateLayout is true.
            if (invalidateLayout && (Ribbon != null)) {
                this.InvalidateMeasure();
                this.InvalidateArrange();
                this.InvalidateVisual();
                this.UpdateLayout();

                // Update Quick Access Toolbars
                Ribbon.Refresh();
            }

        }

        /// <summary>
        /// Builds Title as the document name, a separator, then the application name. The separator
        /// appears only when both names are present: "Report" and "Editor" give Report, separator,
        /// Editor; "Report" alone gives Report; "Editor" alone gives Editor.
        /// </summary>
        private void UpdateTitleString() {

            string applicationName = string.IsNullOrEmpty(ApplicationName) ? string.Empty : ApplicationName;
            string documentName = string.IsNullOrEmpty(DocumentName) ? string.Empty : DocumentName + (string.IsNullOrEmpty(applicationName) ? string.Empty : ___("ͻˎ"));

            // Setting Title comes before the padding update; UpdateTitleBarMargin returns early
            // while the template parts are missing.
            this.Title = (documentName + applicationName);
            this.UpdateTitleBarMargin(this.ActualWidth);

        }

        /// <summary>
        /// Native message hook added in OnSourceInitialized. Most messages go to NativeMethods
        /// handlers whose return value is passed back and which may set handled; the composition
        /// change re-runs UpdateGlass and returns zero without marking the message handled.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {

            switch (msg) {
				case WM_SIZE: {
					return NativeMethods.HandleSize(this, hwnd, wParam);
				}
				case WM_GETMINMAXINFO: {
					return NativeMethods.HandleGetMinMaxInfo(this, hwnd, lParam, ref handled);
				}
				case WM_NCCALCSIZE: {
					return NativeMethods.HandleNCCalcSize(this, wParam, lParam, ref handled);
				}
				case WM_NCHITTEST: {
					return NativeMethods.HandleNCHitTest(this, hwnd, wParam, lParam, ref handled);
				}
				case WM_SIZING: {
					return NativeMethods.HandleSizing(this, lParam);
				}
				case WM_EXITSIZEMOVE: {
					return NativeMethods.HandleExitSizeMove(this);
				}
				case WM_DWMCOMPOSITIONCHANGED: {
					this.UpdateGlass(true);
					break;
				}
            }

            // Messages not listed above fall through unhandled with a zero result.
            return IntPtr.Zero;

        }

        /// <summary>
        /// Gets or sets the application name shown in the title of this <see cref="RibbonWindow"/>.
        /// </summary>
        [Localizability(LocalizationCategory.Title)]
        public string ApplicationName {
            get { return (string)GetValue(ApplicationNameProperty); }
            set { SetValue(ApplicationNameProperty, value); }
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call ArrangeOverride. In simplest terms, this means the method is called just after a parent element's layout system lays out a child element. The primary scenario for overriding ArrangeOverride in a derived class is to create behavior for special layout effects that are dependent on a child's final size.
        /// </summary>
        /// <param name="arrangeBounds">The size that this <see cref="RibbonWindow"/> uses to arrange its child content.</param>
        /// <returns>The actual size that is used after layout.</returns>
        protected override Size ArrangeOverride(Size arrangeBounds) {

            // With glass active, the bounds are adjusted for the glass frame before the title
            // padding is computed and the content is arranged.
            if (this.IsGlassActive) {
                Rect bounds = NativeMethods.AdjustBoundsForGlass(this, new Rect(new Point(), arrangeBounds), true);
                arrangeBounds = bounds.Size;
            }

            // Uses the adjusted arrange width rather than ActualWidth, which is not updated until
            // this pass ends.
            this.UpdateTitleBarMargin(arrangeBounds.Width);

            Size result = base.ArrangeOverride(arrangeBounds);

            // Runs after the base arrange so the status bar's ActualWidth and ActualHeight used
            // for the clip are current.
            this.UpdateClipping();

            return result;

        }

        /// <summary>
        /// Gets or sets the corner radius of this <see cref="RibbonWindow"/>.
        /// </summary>
        /// <value>The corner radius.  The default is 5.</value>
        public CornerRadius CornerRadius {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// Gets or sets the document name for this <see cref="RibbonWindow"/>.
        /// </summary>
        [Localizability(LocalizationCategory.Title)]
        public string DocumentName {
            get { return (string)GetValue(DocumentNameProperty); }
            set { SetValue(DocumentNameProperty, value); }
        }

        /// <summary>
        /// Gets whether glass is active on this window.
        /// </summary>
        /// <value>A value indicating whether glass is active on this window.</value>
        public bool IsGlassActive {
            get { return (bool)GetValue(IsGlassActiveProperty); }
            private set { SetValue(RibbonWindow.IsGlassActivePropertyKey, value); }
        }

        /// <summary>
        /// Gets or sets whether glass is enabled for this <see cref="RibbonWindow"/>.
        /// </summary>
        /// <value>A value indicating whether glass is enabled for this window.  The default is  <c>true</c>.</value>
        /// <remarks>Use this property to enable/disable glass.</remarks>
        public bool IsGlassEnabled {
            get { return (bool)GetValue(IsGlassEnabledProperty); }
            set { SetValue(IsGlassEnabledProperty, value); }
        }

        /// <summary>
        /// Gets whether the <see cref="RibbonWindow"/>'s title bar is visible.
        /// </summary>
        /// <value>A value indicating if the title bar is visible.  The default is <c>true</c>.</value>
        public bool IsTitleBarVisible {
            get { return (bool)this.GetValue(IsTitleBarVisibleProperty); }
            set { this.SetValue(IsTitleBarVisibleProperty, value); }
        }

        /// <summary>
		/// Returns the logical child elements of <see cref="RibbonWindow"/>.
        /// </summary>
        protected override IEnumerator LogicalChildren {
            // Copies the base logical children into a new list and adds StatusBar, so the status
            // bar is reported even though it is not the window's content.
            get {
                IList children = new List<object>();
                IEnumerator baseEnumerator = base.LogicalChildren;

                if (baseEnumerator != null) {
                    // Reset is called before copying in case the enumerator has already been
                    // moved.
                    baseEnumerator.Reset();
                    while (baseEnumerator.MoveNext()) {
                        children.Add(baseEnumerator.Current);
                    }
                }

                if (this.StatusBar != null) {
                    children.Add(this.StatusBar);
                }

                if (children.Count > 0) {
                    return children.GetEnumerator();
                } else {
                    // Returns null rather than an empty enumerator when there are no children.
                    return null;
                }
            }
        }

		/// <summary>
		/// Measures the child elements of <see cref="RibbonWindow"/> in anticipation of arranging them during the System.Windows.FrameworkElement.ArrangeOverride(System.Windows.Size) pass.
		/// </summary>
		/// <param name="availableSize">The available size that this <see cref="RibbonWindow"/> can give to the child elements. Infinity can be specified as a value to indicate that the element will size to whatever content is available.</param>
		/// <returns>The size that this element determines it needs during layout, based on its calculations of child element sizes.</returns>
        protected override Size MeasureOverride(Size availableSize) {

            // Only finite heights are adjusted for glass; an infinite height, as in sizing to
            // content, is passed through unchanged.
            if (this.IsGlassActive && availableSize.Height < double.PositiveInfinity) {
                Rect bounds = NativeMethods.AdjustBoundsForGlass(this, new Rect(default(Point), availableSize), true);
                availableSize = bounds.Size;
            }

            return base.MeasureOverride(availableSize);
        }

        protected override void OnActivated(EventArgs e) {

            base.OnActivated(e);

            // Update the ribbon if required
            if (Ribbon != null)
            {
                // Passes the window's active state to the ribbon; OnDeactivated clears it.
                Ribbon.IsWindowActive = true;
            }

        }
        /// <summary>
        /// Once the template parts exist, the title and padding are recomputed so the text element
        /// gets its first padding.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            this.UpdateTitleString();
        }
        protected override void OnDeactivated(EventArgs e) {

            base.OnDeactivated(e);

            // Update the ribbon if required
            if (Ribbon != null)
            {
                // Cleared when the window loses activation, matching OnActivated.
                Ribbon.IsWindowActive = false;
            }

        }

        /// <summary>
        /// Invoked when an unhandled MouseDown attached event passes through the element.
        /// </summary>
        /// <param name="e">The event data for the event.</param>
        protected override void OnMouseDown(MouseButtonEventArgs e) {

            // Acts only on unhandled left presses over the title bar or over an active contextual
            // tab group; it marks them handled, then either toggles maximize on a double click or
            // starts a drag.
            base.OnMouseDown(e);

            if (e.Handled) return;

            if (e.ChangedButton != MouseButton.Left) return;

            bool isMouseOver = TitleBar.IsMouseOver;
            bool isMouseOverContextualTabGroup = false;

#pragma warning disable 618

            // Active contextual groups are checked only when the press is not on the title bar
            // itself; a press there can double-click to maximize but never drags.
            if (!isMouseOver && (Ribbon != null)) {
                foreach (ContextualTabGroup current in Ribbon.ContextualTabGroups) {
                    if ((current.IsActive) && (VisualTreeHelperExtended.IsMouseOver(current, e))) {
                        isMouseOverContextualTabGroup = true;
                        break;
                    }
                }
            }

            if (!isMouseOver && !isMouseOverContextualTabGroup) {
                return;
            }

            // Marked handled before the double-click test, so neither branch lets the press reach
            // other handlers.
            e.Handled = true;
            Point capturePoint = e.GetPosition(this);

            // Is this a double click on a resizable window?
            if ((this.ResizeMode == ResizeMode.CanResize || this.ResizeMode == ResizeMode.CanResizeWithGrip)
                && (DateTime.Now.Subtract(lastClickTimestamp).TotalMilliseconds < 500)
                && (Math.Abs(mouseDownPosition.X - capturePoint.X) <= 2)
                && (Math.Abs(mouseDownPosition.Y - capturePoint.Y) <= 2)) {

                // A double click needs a resizable window, less than 500 ms since the last handled
                // click, and no more than 2 units from the recorded position in each direction. It
                // toggles between Maximized and Normal.
                if (this.WindowState == WindowState.Maximized) {
                    this.WindowState = WindowState.Normal;
                } else {
                    this.WindowState = WindowState.Maximized;
                }

            } else {

                // Only single clicks record the position, and DragMove starts only over the title
                // bar itself.
                this.mouseDownPosition = e.GetPosition(this);

                // Drag the window
                if (isMouseOver) {
                    this.DragMove();
                }

            }

            // The timestamp is updated after every handled left click, including a toggling one.
            // For example, clicks at 0, 300 and 600 ms at one spot toggle twice, because the
            // position is still the one recorded by the first click.
            lastClickTimestamp = DateTime.Now;
        }

        /// <summary>
        /// A right-button release over the title bar opens the native system menu at the cursor and
        /// marks the event handled.
        /// </summary>
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
			base.OnMouseUp(e);
			if (e.Handled) return;

            if (e.ChangedButton == MouseButton.Right) {

                // Show the system menu when the title bar is right-clicked
                if (this.TitleBar.IsMouseOver) {

                    e.Handled = true;
                    IntPtr handle = new WindowInteropHelper(this).Handle;
                    // PointToScreen turns the window point into screen coordinates for the native
                    // menu.
                    Point screenPoint = this.PointToScreen(e.GetPosition(this));
                    NativeMethods.ShowSystemMenu(handle, screenPoint);

                }
            }

        }

        /// <summary>
        /// Runs on the tunnelling preview. A hit on a resize area sends the native resize message,
        /// and marking the event handled stops the bubbling MouseLeftButtonDown handlers, except
        /// those registered to receive handled events.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e) {

            NativeMethods.HitResult result = this.HitTest(e.GetPosition(this));
            if (result != NativeMethods.HitResult.None) {

                NativeMethods.SendResizeMessage(this, result);
                e.Handled = true;

            }

            base.OnPreviewMouseLeftButtonDown(e);

        }
        /// <summary>
        /// Shows a resize cursor that matches HitTest while no left or right button is down, so the
        /// cursor stays the same during a press or drag.
        /// </summary>
        protected override void OnPreviewMouseMove(MouseEventArgs e) {

            // Update the cursor only while no mouse button is down
            if (e.LeftButton == MouseButtonState.Released && e.RightButton == MouseButtonState.Released) {

                switch (this.HitTest(e.GetPosition(this))) {

                    case NativeMethods.HitResult.Top:
                    case NativeMethods.HitResult.Bottom:
                        this.Cursor = Cursors.SizeNS;
                        e.Handled = true;
                        break;

                    case NativeMethods.HitResult.Left:
                    case NativeMethods.HitResult.Right:
                        this.Cursor = Cursors.SizeWE;
                        e.Handled = true;
                        break;

                    case NativeMethods.HitResult.TopLeft:
                    // TopLeft and BottomRight share the diagonal cursor, as do TopRight and
                    // BottomLeft.
                    case NativeMethods.HitResult.BottomRight:
                        this.Cursor = Cursors.SizeNWSE;
                        e.Handled = true;
                        break;

                    case NativeMethods.HitResult.TopRight:
                    case NativeMethods.HitResult.BottomLeft:
                        this.Cursor = Cursors.SizeNESW;
                        e.Handled = true;
                        break;

                    default:
                        // Check if cursor needs to be changed
                        if (this.Cursor != null) {
                            // Clears only a cursor that is set, so ordinary moves do not keep
                            // writing Cursor.
                            this.Cursor = null;
                        }
                        break;

                }

            }
            base.OnPreviewMouseMove(e);
        }
        /// <summary>
        /// Subscribes to the static theme change event when the window becomes visible and
        /// unsubscribes when it is hidden; the flag prevents double subscription.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {

            base.OnPropertyChanged(e);

            if (e.Property == UIElement.IsVisibleProperty) {
                // NewValue is a boxed bool, so Equals compares the value rather than the
                // reference.
                if (true.Equals(e.NewValue)) {

                    if (!isCurrentThemeChangedAttached) {
                        isCurrentThemeChangedAttached = true;
                        ThemeManager.CurrentThemeChanged += new EventHandler(this.OnSystemThemeChanged);
                    }

                } else if (isCurrentThemeChangedAttached) {

                    isCurrentThemeChangedAttached = false;
                    ThemeManager.CurrentThemeChanged -= new EventHandler(this.OnSystemThemeChanged);

                }
            }

        }
        /// <summary>
        /// Runs once the native handle exists. It forces WindowStyle to None before the base call,
        /// hooks WndProc, and only then allows UpdateGlass to run.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e) {

				if (this.WindowStyle != WindowStyle.None)
					this.WindowStyle = WindowStyle.None;
            base.OnSourceInitialized(e);

            // Must be set before UpdateGlass below, which returns early while it is false.
            this.isSourceInitialized = true;

            IntPtr handle = new WindowInteropHelper(this).Handle;
            // The hook receives all messages of this window for as long as the source exists.
            HwndSource.FromHwnd(handle).AddHook(new HwndSourceHook(this.WndProc));

            // Query if composition is enabled and update IsGlassActive property
            UpdateGlass(true);

        }

        protected override void OnStateChanged(EventArgs e) {

            base.OnStateChanged(e);

            // Update the ribbon if required
            if (Ribbon != null)
            {
                // Passes the maximized state to the ribbon after every state change.
                Ribbon.IsRibbonWindowMaximized = WindowState == WindowState.Maximized;
            }

        }

        /// <summary>Opens the "About" window for the product.</summary>
        public void ShowAboutWindow() {
            // Does nothing before Loaded or after Unloaded, when there is no token.
            if (this.ribbonLicenseToken != null) this.ribbonLicenseToken.ShowAboutWindow();
        }

        /// <summary>
        /// Gets or sets the status bar control.
        /// </summary>
        public Control StatusBar {
            // The property is typed as Control, but OnStatusBarChanged acts only on StatusBar
            // instances.
            get { return (Control)GetValue(StatusBarProperty); }
            set { SetValue(StatusBarProperty, value); }
        }

        /// <summary>
        /// Gets the theme being used.
        /// </summary>
        /// <value>The theme.</value>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string Theme {
            // Shares ThemeManager's Theme property through AddOwner, so it uses that property's
            // metadata.
            get { return (string)GetValue(ThemeProperty); }
            set { SetValue(ThemeProperty, value); }
        }

        /// <summary>
        /// Gets whether classic style is used on this <see cref="RibbonWindow"/>.
        /// </summary>
        /// <value>A value indicating whether classic style is used on this window.</value>
        public bool UseClassicStyle {
            // Bindings and styles can read it; only the class sets it.
            get { return (bool)GetValue(UseClassicStyleProperty); }
            private set { SetValue(RibbonWindow.UseClassicStylePropertyKey, value); }
        }

        /// <summary>
        /// Dispatcher callback queued by UpdateTitleBarMargin when the title scale changes under
        /// glass; it re-extends the glass frame to the new scale.
        /// </summary>
        private object RefreshTitleBar(object arg) {

            this.UpdateWindowChrome();

            return null;

        }
#pragma warning restore 618
    }
}
