namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

	/// <summary>
	/// Provides the attached properties, routed events and services that all Ribbon controls share:
	/// it follows each control's command (its can-execute state and its UI provider) and keeps the
	/// control's label, images and screen tip in step with them.
	/// </summary>
	public static class RibbonControlService {

		/// <summary>Identifies the ActiveItemChanged routed event.</summary>
		public static readonly RoutedEvent ActiveItemChangedEvent = EventManager.RegisterRoutedEvent("ActiveItemChanged", RoutingStrategy.Bubble, typeof(EventHandler<ObjectPropertyChangedRoutedEventArgs>), typeof(RibbonControlService));

		/// <summary>Identifies the Click routed event.</summary>
		public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(EventHandler<ExecuteRoutedEventArgs>), typeof(RibbonControlService));

		/// <summary>Identifies the ItemClick routed event.</summary>
		public static readonly RoutedEvent ItemClickEvent = EventManager.RegisterRoutedEvent("ItemClick", RoutingStrategy.Bubble, typeof(EventHandler<ObjectItemRoutedEventArgs>), typeof(RibbonControlService));

		/// <summary>Identifies the PreviewClick routed event.</summary>
		public static readonly RoutedEvent PreviewClickEvent = EventManager.RegisterRoutedEvent("PreviewClick", RoutingStrategy.Bubble, typeof(EventHandler<ExecuteRoutedEventArgs>), typeof(RibbonControlService));

		/// <summary>Identifies the Command attached property.</summary>
		public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(RibbonControlService), new FrameworkPropertyMetadata(null, OnCommandChanged));

		/// <summary>Identifies the CommandParameter attached property.</summary>
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(RibbonControlService), new FrameworkPropertyMetadata(null, OnCommandParameterChanged, CoerceCommandParameter));

		/// <summary>Identifies the CommandTarget attached property.</summary>
		public static readonly DependencyProperty CommandTargetProperty = DependencyProperty.RegisterAttached("CommandTarget", typeof(IInputElement), typeof(RibbonControlService), new FrameworkPropertyMetadata(null, OnCommandParameterChanged));

		/// <summary>Identifies the Context attached property.</summary>
		public static readonly DependencyProperty ContextProperty = DependencyProperty.RegisterAttached("Context", typeof(ControlContext), typeof(RibbonControlService), new FrameworkPropertyMetadata(ControlContext.None));

		/// <summary>Identifies the HasImage attached property.</summary>
		public static readonly DependencyProperty HasImageProperty = DependencyProperty.RegisterAttached("HasImage", typeof(bool), typeof(RibbonControlService), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the HasLabel attached property.</summary>
		public static readonly DependencyProperty HasLabelProperty = DependencyProperty.RegisterAttached("HasLabel", typeof(bool), typeof(RibbonControlService), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the HintText attached property.</summary>
		public static readonly DependencyProperty HintTextProperty = DependencyProperty.RegisterAttached("HintText", typeof(string), typeof(RibbonControlService), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the Id attached property.</summary>
		public static readonly DependencyProperty IdProperty = DependencyProperty.RegisterAttached("Id", typeof(string), typeof(RibbonControlService), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the ImageSourceLarge attached property.</summary>
		public static readonly DependencyProperty ImageSourceLargeProperty = DependencyProperty.RegisterAttached("ImageSourceLarge", typeof(ImageSource), typeof(RibbonControlService), new FrameworkPropertyMetadata(null, OnLabelOrImageChanged));

		/// <summary>Identifies the ImageSourceSmall attached property.</summary>
		public static readonly DependencyProperty ImageSourceSmallProperty = DependencyProperty.RegisterAttached("ImageSourceSmall", typeof(ImageSource), typeof(RibbonControlService), new FrameworkPropertyMetadata(null, OnLabelOrImageChanged));

		/// <summary>Identifies the IsExternalContentSupported attached property: a control that supports it keeps its own context menu.</summary>
		public static readonly DependencyProperty IsExternalContentSupportedProperty = DependencyProperty.RegisterAttached("IsExternalContentSupported", typeof(bool), typeof(RibbonControlService), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the IsHighlighted attached property.</summary>
		public static readonly DependencyProperty IsHighlightedProperty = DependencyProperty.RegisterAttached("IsHighlighted", typeof(bool), typeof(RibbonControlService), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the Label attached property.</summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.RegisterAttached("Label", typeof(string), typeof(RibbonControlService), new FrameworkPropertyMetadata(null, OnLabelOrImageChanged));

		/// <summary>Identifies the VariantSize attached property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = DependencyProperty.RegisterAttached("VariantSize", typeof(VariantSize), typeof(RibbonControlService), new FrameworkPropertyMetadata(VariantSize.Large, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>Gets the Id of an element.</summary>
		public static string GetId(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (string)obj.GetValue(IdProperty);
		}

		/// <summary>Gets the small image of an element.</summary>
		public static ImageSource GetImageSourceSmall(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (ImageSource)obj.GetValue(ImageSourceSmallProperty);
		}

		/// <summary>Gets the label of an element.</summary>
		public static string GetLabel(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (string)obj.GetValue(LabelProperty);
		}

		private static object CoerceCommandParameter(DependencyObject d, object value) {
			IRibbonControl control = d as IRibbonControl;
			return (control != null) ? control.CoerceCommandParameter(d, value) : value;
		}

		/// <summary>Draws text, keeping it readable where the element's flow direction mirrors the drawing.</summary>
		internal static void DrawText(DrawingContext drawingContext, FlowDirection flowDirection, FormattedText formattedText, Point origin) {
			if (flowDirection == FlowDirection.RightToLeft)
				drawingContext.PushTransform(new ScaleTransform(-1, 1, origin.X + formattedText.Width / 2, 0));
			drawingContext.DrawText(formattedText, origin);
			if (flowDirection == FlowDirection.RightToLeft) drawingContext.Pop();
		}

		/// <summary>Makes the element the target of a pressed access key that names it.</summary>
		internal static void OnClassAccessKeyPressed(object sender, AccessKeyPressedEventArgs e) {
			UIElement element = sender as UIElement;
			if ((!e.Handled) && (e.Scope == null) && (e.Target == null) && (element != null) && element.IsEnabled && element.IsVisible) {
				e.Target = element;
				e.Handled = true;
			}
		}

		private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			IRibbonControl control = d as IRibbonControl;
			if (control == null) return;
			ICommand oldCommand = (ICommand)e.OldValue, newCommand = (ICommand)e.NewValue;
			if (oldCommand != null) CanExecuteChangedEventManager.RemoveHandler(oldCommand, control.OnCanExecuteChanged);
			if (newCommand != null) CanExecuteChangedEventManager.AddHandler(newCommand, control.OnCanExecuteChanged);
			d.CoerceValue(CommandParameterProperty);
			control.OnCommandChanged(oldCommand, newCommand);
			OnStylePropertyChanged(control, oldCommand, newCommand);
			control.UpdateCanExecute();
		}

		private static void OnCommandParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			IRibbonControl control = d as IRibbonControl;
			if ((control != null) && (control.Command != null)) control.UpdateCanExecute();
		}

		/// <summary>Removes the context menu that the Ribbon supplied when it closes.</summary>
		internal static void OnContextMenuClosing(object sender, ContextMenuEventArgs e) {
			IRibbonControl control = sender as IRibbonControl;
			FrameworkElement element = sender as FrameworkElement;
			if ((control == null) || (element == null) || (!control.RoutedEventCache.GetFlag(RoutedEventFlags.ContextMenuOpening))) return;
			control.RoutedEventCache.SetFlag(RoutedEventFlags.ContextMenuOpening, false);
			element.ClearValue(FrameworkElement.ContextMenuProperty);
		}

		/// <summary>Supplies the Ribbon's customize context menu to a control in a Ribbon that has none of its own.</summary>
		internal static void OnContextMenuOpening(object sender, ContextMenuEventArgs e) {
			IRibbonControl control = sender as IRibbonControl;
			FrameworkElement element = sender as FrameworkElement;
			if ((e.Handled) || (control == null) || (element == null) || (element.ContextMenu != null) || ((bool)element.GetValue(IsExternalContentSupportedProperty))) return;
			Ribbon ribbon = Ribbon.GetAncestorRibbon(element);
			if (ribbon == null) return;
			element.ContextMenu = ribbon.CreateCustomizeContextMenu(element);
			control.RoutedEventCache.SetFlag(RoutedEventFlags.ContextMenuOpening, true);
		}

		private static void OnLabelOrImageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			IRibbonControl control = d as IRibbonControl;
			if (control == null) return;
			control.HasLabel = !string.IsNullOrEmpty(GetLabel(d));
			control.HasImage = (d.GetValue(ImageSourceLargeProperty) != null) || (d.GetValue(ImageSourceSmallProperty) != null);
		}

		/// <summary>Applies the values of the command's UI provider to the properties of the control that are not set otherwise.</summary>
		internal static void OnPropertyChanged(IRibbonControl control) {
			DependencyObject d = control as DependencyObject;
			if (d == null) return;
			IRibbonCommandUIProvider provider = RibbonCommandUIManager.FindUIProvider(control.Command);
			if (provider != null) {
				ApplyProviderValue(d, LabelProperty, provider.Label);
				ApplyProviderValue(d, ImageSourceLargeProperty, provider.ImageSourceLarge);
				ApplyProviderValue(d, ImageSourceSmallProperty, provider.ImageSourceSmall);
				ApplyProviderValue(d, ScreenTipService.ScreenTipDescriptionProperty, provider.ScreenTipDescription);
				ApplyProviderValue(d, ScreenTipService.ScreenTipFooterProperty, provider.ScreenTipFooter);
				ApplyProviderValue(d, ScreenTipService.ScreenTipHeaderProperty, provider.ScreenTipHeader);
				ApplyProviderValue(d, ScreenTipService.ScreenTipHelpUriProperty, provider.ScreenTipHelpUri);
				ApplyProviderValue(d, ScreenTipService.ScreenTipImageSourceProperty, provider.ScreenTipImageSource);
			}
			OnLabelOrImageChanged(d, default(DependencyPropertyChangedEventArgs));
		}

		private static void ApplyProviderValue(DependencyObject d, DependencyProperty property, object value) {
			ValueSource source = DependencyPropertyHelper.GetValueSource(d, property);
			if ((source.BaseValueSource == BaseValueSource.Default) || (source.IsCurrent)) d.SetCurrentValue(property, value);
		}

		/// <summary>Shows a changed description in the screen tip open for the element.</summary>
		internal static void OnScreenTipDescriptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ScreenTip screenTip = GetOpenScreenTip(d);
			if (screenTip != null) screenTip.Description = e.NewValue;
		}

		/// <summary>Shows a changed footer in the screen tip open for the element.</summary>
		internal static void OnScreenTipFooterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ScreenTip screenTip = GetOpenScreenTip(d);
			if (screenTip != null) screenTip.Footer = e.NewValue;
		}

		/// <summary>Shows a changed header in the screen tip open for the element.</summary>
		internal static void OnScreenTipHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ScreenTip screenTip = GetOpenScreenTip(d);
			if (screenTip != null) screenTip.Header = e.NewValue;
		}

		/// <summary>Shows a changed help URI in the screen tip open for the element.</summary>
		internal static void OnScreenTipHelpUriChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ScreenTip screenTip = GetOpenScreenTip(d);
			if (screenTip != null) screenTip.HelpUri = (Uri)e.NewValue;
		}

		/// <summary>Shows a changed image in the screen tip open for the element.</summary>
		internal static void OnScreenTipImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ScreenTip screenTip = GetOpenScreenTip(d);
			if (screenTip != null) screenTip.ImageSource = (ImageSource)e.NewValue;
		}

		private static ScreenTip GetOpenScreenTip(DependencyObject d) {
			ScreenTip screenTip = ScreenTipService.CurrentScreenTip;
			return ((screenTip != null) && (screenTip.OwnerElement == d)) ? screenTip : null;
		}

		/// <summary>
		/// Follows the UI provider of a changed command and brings the control's label, images and
		/// screen tip up to date; called with the same command twice, it only refreshes the control.
		/// </summary>
		internal static void OnStylePropertyChanged(IRibbonControl control, ICommand oldCommand, ICommand newCommand) {
			if (oldCommand != newCommand) {
				IRibbonCommandUIProvider oldProvider = RibbonCommandUIManager.FindUIProvider(oldCommand);
				IRibbonCommandUIProvider newProvider = RibbonCommandUIManager.FindUIProvider(newCommand);
				if (oldProvider != null) PropertyChangedEventManager.RemoveHandler(oldProvider, control.OnPropertyChanged, string.Empty);
				if (newProvider != null) PropertyChangedEventManager.AddHandler(newProvider, control.OnPropertyChanged, string.Empty);
			}
			OnPropertyChanged(control);
		}

		/// <summary>Identifies the states a <see cref="RoutedEventCache"/> can hold.</summary>
		[Flags]
		public enum RoutedEventFlags {
			/// <summary>No state.</summary>
			None = 0,
			/// <summary>A Click event was handled.</summary>
			ClickHandled = 0x1,
			/// <summary>The context menu that the Ribbon supplied is open.</summary>
			ContextMenuOpening = 0x2,
			/// <summary>A ContextMenuOpening event was handled.</summary>
			ContextMenuOpeningHandled = 0x4,
			/// <summary>The context menu is closing.</summary>
			ContextMenuClosing = 0x8,
			/// <summary>A ContextMenuClosing event was handled.</summary>
			ContextMenuClosingHandled = 0x10,
			/// <summary>A PreviewClick event was handled.</summary>
			PreviewClickHandled = 0x20,
			/// <summary>A ScreenTipOpening event was handled.</summary>
			ScreenTipOpeningHandled = 0x40,
			/// <summary>A ScreenTipClosing event was handled.</summary>
			ScreenTipClosingHandled = 0x80
		}

		/// <summary>Holds the routed event states of a control, for the states it tracks.</summary>
		public class RoutedEventCache {

			private readonly RoutedEventFlags trackedFlags;
			private RoutedEventFlags flags;

			/// <summary>Initializes a new instance of the <see cref="RoutedEventCache"/> class.</summary>
			/// <param name="trackedFlags">The states the cache tracks.</param>
			public RoutedEventCache(RoutedEventFlags trackedFlags) {
				this.trackedFlags = trackedFlags;
			}

			/// <summary>Returns whether a state is set.</summary>
			public bool GetFlag(RoutedEventFlags flag) {
				return (this.flags & flag) == flag;
			}

			/// <summary>Sets or clears a state the cache tracks.</summary>
			public void SetFlag(RoutedEventFlags flag, bool value) {
				flag &= this.trackedFlags;
				if (value) this.flags |= flag;
				else this.flags &= ~flag;
			}
		}
	}
}
