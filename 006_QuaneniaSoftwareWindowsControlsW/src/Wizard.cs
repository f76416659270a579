using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace QuaneniaSoftware.Windows.Controls.Wizard {
	
	/// <summary>
	/// Represents a wizard.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[TemplatePart(Name = "PART_ButtonContainer", Type = typeof(WizardButtonContainer))]
	[TemplatePart(Name = "PART_TransitionPresenter", Type = typeof(QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter))]
	[StyleTypedProperty(Property = "ItemContainerStyle", StyleTargetType = typeof(WizardPage))]
	public class Wizard : System.Windows.Controls.ItemsControl  {
		
		#region Constants...
		/// <summary>Identifies the PART_ButtonContainer template part(named element in the template).</summary>
		private const string PART_ButtonContainer = "PART_ButtonContainer";
		
		/// <summary>Identifies the PART_TransitionPresenter template part(named element in the template).</summary>
		private const string PART_TransitionPresenter = "PART_TransitionPresenter";
		#endregion
		
		#region Events...
		
		/// <summary>Identifies the <see cref="Cancel"/> routed event.</summary>
		public static readonly RoutedEvent CancelEvent = EventManager.RegisterRoutedEvent("Cancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="Finish"/> routed event.</summary>
		public static readonly RoutedEvent FinishEvent = EventManager.RegisterRoutedEvent("Finish", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="Help"/> routed event.</summary>
		public static readonly RoutedEvent HelpEvent = EventManager.RegisterRoutedEvent("Help", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="PreviewCancel"/> routed event.</summary>
		public static readonly RoutedEvent PreviewCancelEvent = EventManager.RegisterRoutedEvent("PreviewCancel", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="PreviewFinish"/> routed event.</summary>
		public static readonly RoutedEvent PreviewFinishEvent = EventManager.RegisterRoutedEvent("PreviewFinish", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="PreviewHelp"/> routed event.</summary>
		public static readonly RoutedEvent PreviewHelpEvent = EventManager.RegisterRoutedEvent("PreviewHelp", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="PreviewSelectedPageChanged"/> routed event.</summary>
		public static readonly RoutedEvent PreviewSelectedPageChangedEvent = EventManager.RegisterRoutedEvent("PreviewSelectedPageChanged", RoutingStrategy.Tunnel, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="PreviewSelectedPageChanging"/> routed event.</summary>
		public static readonly RoutedEvent PreviewSelectedPageChangingEvent = EventManager.RegisterRoutedEvent("PreviewSelectedPageChanging", RoutingStrategy.Tunnel, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="SelectedPageChanged"/> routed event.</summary>
		public static readonly RoutedEvent SelectedPageChangedEvent = EventManager.RegisterRoutedEvent("SelectedPageChanged", RoutingStrategy.Bubble, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(Wizard));
		
		/// <summary>Identifies the <see cref="SelectedPageChanging"/> routed event.</summary>
		public static readonly RoutedEvent SelectedPageChangingEvent = EventManager.RegisterRoutedEvent("SelectedPageChanging", RoutingStrategy.Bubble, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(Wizard));
		
		/// <summary>Occurs when the wizard is cancelled, generally via a Cancel button click.</summary>
		[System.ComponentModel.Description("Occurs when the wizard is cancelled, generally via a Cancel button click.")]
		public event RoutedEventHandler Cancel {
			add { this.AddHandler(CancelEvent, value); }
			remove { this.RemoveHandler(CancelEvent, value); }
		}
		
		/// <summary>Occurs when the wizard is finished, generally via a Finish button click.</summary>
		[System.ComponentModel.Description("Occurs when the wizard is finished, generally via a Finish button click.")]
		public event RoutedEventHandler Finish {
			add { this.AddHandler(FinishEvent, value); }
			remove { this.RemoveHandler(FinishEvent, value); }
		}
		
		/// <summary>Occurs when help is requested for the wizard, generally via a Help button click.</summary>
		[System.ComponentModel.Description("Occurs when help is requested for the wizard, generally via a Help button click.")]
		public event RoutedEventHandler Help {
			add { this.AddHandler(HelpEvent, value); }
			remove { this.RemoveHandler(HelpEvent, value); }
		}
		
		/// <summary>Occurs when the wizard is cancelled, generally via a Cancel button click.</summary>
		[System.ComponentModel.Description("Occurs when the wizard is cancelled, generally via a Cancel button click.")]
		public event RoutedEventHandler PreviewCancel {
			add { this.AddHandler(PreviewCancelEvent, value); }
			remove { this.RemoveHandler(PreviewCancelEvent, value); }
		}
		
		/// <summary>Occurs when the wizard is finished, generally via a Finish button click.</summary>
		[System.ComponentModel.Description("Occurs when the wizard is finished, generally via a Finish button click.")]
		public event RoutedEventHandler PreviewFinish {
			add { this.AddHandler(PreviewFinishEvent, value); }
			remove { this.RemoveHandler(PreviewFinishEvent, value); }
		}
		
		/// <summary>Occurs when help is requested for the wizard, generally via a Help button click.</summary>
		[System.ComponentModel.Description("Occurs when help is requested for the wizard, generally via a Help button click.")]
		public event RoutedEventHandler PreviewHelp {
			add { this.AddHandler(PreviewHelpEvent, value); }
			remove { this.RemoveHandler(PreviewHelpEvent, value); }
		}
		
		/// <summary>Occurs after the wizard's <see cref="P:SelectedPage" /> property has changed.</summary>
		[System.ComponentModel.Description("Occurs after the wizard's SelectedPage property has changed.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> PreviewSelectedPageChanged {
			add { this.AddHandler(PreviewSelectedPageChangedEvent, value); }
			remove { this.RemoveHandler(PreviewSelectedPageChangedEvent, value); }
		}
		
		/// <summary>Occurs before the wizard's <see cref="P:SelectedPage" /> property has changed.</summary>
		[System.ComponentModel.Description("Occurs before the wizard's SelectedPage property has changed.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> PreviewSelectedPageChanging {
			add { this.AddHandler(PreviewSelectedPageChangingEvent, value); }
			remove { this.RemoveHandler(PreviewSelectedPageChangingEvent, value); }
		}
		
		/// <summary>Occurs after the wizard's <see cref="P:SelectedPage" /> property has changed.</summary>
		[System.ComponentModel.Description("Occurs after the wizard's SelectedPage property has changed.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> SelectedPageChanged {
			add { this.AddHandler(SelectedPageChangedEvent, value); }
			remove { this.RemoveHandler(SelectedPageChangedEvent, value); }
		}
		
		/// <summary>Occurs before the wizard's <see cref="P:SelectedPage" /> property has changed.</summary>
		[System.ComponentModel.Description("Occurs before the wizard's SelectedPage property has changed.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> SelectedPageChanging {
			add { this.AddHandler(SelectedPageChangingEvent, value); }
			remove { this.RemoveHandler(SelectedPageChangingEvent, value); }
		}
		#endregion
		
		#region Static Fields...

        private static readonly DependencyPropertyKey WindowTitleTextPropertyKey;

		/// <summary>Identifies the <see cref="BackButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty BackButtonEnabledProperty;
		/// <summary>Identifies the <see cref="BackButtonText"/> dependency property.</summary>
		public static readonly DependencyProperty BackButtonTextProperty;
		/// <summary>Identifies the <see cref="BackButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty BackButtonVisibleProperty;
		/// <summary>Identifies the <see cref="BackwardProgressTransitionDuration"/> dependency property.</summary>
		public static readonly DependencyProperty BackwardProgressTransitionDurationProperty;
		/// <summary>Identifies the <see cref="ButtonContainerPadding"/> dependency property.</summary>
		public static readonly DependencyProperty ButtonContainerPaddingProperty;
		/// <summary>Identifies the <see cref="CancelButtonClosesWindow"/> dependency property.</summary>
		public static readonly DependencyProperty CancelButtonClosesWindowProperty;
		/// <summary>Identifies the <see cref="CancelButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty CancelButtonEnabledProperty;
		/// <summary>Identifies the <see cref="CancelButtonText"/> dependency property.</summary>
		public static readonly DependencyProperty CancelButtonTextProperty;
		/// <summary>Identifies the <see cref="CancelButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty CancelButtonVisibleProperty;
		/// <summary>Identifies the <see cref="ExteriorPageWatermarkMinWidth"/> dependency property.</summary>
		public static readonly DependencyProperty ExteriorPageWatermarkMinWidthProperty;
		/// <summary>Identifies the <see cref="FinishButtonClosesWindow"/> dependency property.</summary>
		public static readonly DependencyProperty FinishButtonClosesWindowProperty;
		/// <summary>Identifies the <see cref="FinishButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty FinishButtonEnabledProperty;
		/// <summary>Identifies the <see cref="FinishButtonText"/> dependency property.</summary>
		public static readonly DependencyProperty FinishButtonTextProperty;
		/// <summary>Identifies the <see cref="FinishButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty FinishButtonVisibleProperty;
		/// <summary>Identifies the <see cref="ForwardProgressTransitionDuration"/> dependency property.</summary>
		public static readonly DependencyProperty ForwardProgressTransitionDurationProperty;
		/// <summary>Identifies the <see cref="HelpButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty HelpButtonEnabledProperty;
		/// <summary>Identifies the <see cref="HelpButtonText"/> dependency property.</summary>
		public static readonly DependencyProperty HelpButtonTextProperty;
		/// <summary>Identifies the <see cref="HelpButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty HelpButtonVisibleProperty;
		/// <summary>Identifies the <see cref="InteriorPageHeaderMinHeight"/> dependency property.</summary>
		public static readonly DependencyProperty InteriorPageHeaderMinHeightProperty;
		/// <summary>Identifies the <see cref="IsWindowDialogResultUpdatingEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty IsWindowDialogResultUpdatingEnabledProperty;
		/// <summary>Identifies the <see cref="NavigationCommandsEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty NavigationCommandsEnabledProperty;
		/// <summary>Identifies the <see cref="NextButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty NextButtonEnabledProperty;
		/// <summary>Identifies the <see cref="NextButtonText"/> dependency property.</summary>
		public static readonly DependencyProperty NextButtonTextProperty;
		/// <summary>Identifies the <see cref="NextButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty NextButtonVisibleProperty;
		/// <summary>Identifies the <see cref="PageSequenceType"/> dependency property.</summary>
		public static readonly DependencyProperty PageSequenceTypeProperty;
		/// <summary>Identifies the <see cref="SelectedPage"/> dependency property.</summary>
		public static readonly DependencyProperty SelectedPageProperty;
		/// <summary>Identifies the <see cref="TransitionDefaultDirection"/> dependency property.</summary>
		public static readonly DependencyProperty TransitionDefaultDirectionProperty;
		/// <summary>Identifies the <see cref="TransitionSelector"/> dependency property.</summary>
		public static readonly DependencyProperty TransitionSelectorProperty;
		/// <summary>Identifies the <see cref="WindowCancelButton"/> dependency property.</summary>
		public static readonly DependencyProperty WindowCancelButtonProperty;
		/// <summary>Identifies the <see cref="WindowDefaultButton"/> dependency property.</summary>
		public static readonly DependencyProperty WindowDefaultButtonProperty;
		/// <summary>Identifies the <see cref="WindowTitleText"/> dependency property.</summary>
		public static readonly DependencyProperty WindowTitleTextProperty;
		/// <summary>Identifies the <see cref="WindowTitleBaseText"/> dependency property.</summary>
		public static readonly DependencyProperty WindowTitleBaseTextProperty;
		/// <summary>Identifies the <see cref="WindowTitleBehavior"/> dependency property.</summary>
		public static readonly DependencyProperty WindowTitleBehaviorProperty;
		/// <summary>Identifies the <see cref="WindowTitleCustomPageText"/> dependency property.</summary>
		public static readonly DependencyProperty WindowTitleCustomPageTextProperty;
		#endregion
		
		#region Static Constructor...
		
		/// <summary>Initializes static members of the <see cref="Wizard"/> class.</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		static Wizard() {
			WindowTitleTextPropertyKey = DependencyProperty.RegisterReadOnly("WindowTitleText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
			BackButtonEnabledProperty = DependencyProperty.Register("BackButtonEnabled", typeof(bool?), typeof(Wizard), new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(WizardPage.OnWizardButtonEnabledChanged)));
			BackButtonTextProperty = DependencyProperty.Register("BackButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Back", FrameworkPropertyMetadataOptions.AffectsMeasure));
			BackButtonVisibleProperty = DependencyProperty.Register("BackButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(WizardPage.OnWizardButtonVisibleChanged)));
			BackwardProgressTransitionDurationProperty = DependencyProperty.Register("BackwardProgressTransitionDuration", typeof(Duration), typeof(Wizard), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500))));
			ButtonContainerPaddingProperty = DependencyProperty.Register("ButtonContainerPadding", typeof(Thickness), typeof(Wizard), new FrameworkPropertyMetadata(new Thickness(7), FrameworkPropertyMetadataOptions.AffectsMeasure));
			CancelButtonClosesWindowProperty = DependencyProperty.Register("CancelButtonClosesWindow", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true));
			CancelButtonEnabledProperty = DependencyProperty.Register("CancelButtonEnabled", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(WizardPage.OnWizardButtonEnabledChanged)));
			CancelButtonTextProperty = DependencyProperty.Register("CancelButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Cancel", FrameworkPropertyMetadataOptions.AffectsMeasure));
			CancelButtonVisibleProperty = DependencyProperty.Register("CancelButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(WizardPage.OnWizardButtonVisibleChanged)));
			ExteriorPageWatermarkMinWidthProperty = DependencyProperty.Register("ExteriorPageWatermarkMinWidth", typeof(double), typeof(Wizard), new FrameworkPropertyMetadata(164.0, FrameworkPropertyMetadataOptions.AffectsMeasure));
			FinishButtonClosesWindowProperty = DependencyProperty.Register("FinishButtonClosesWindow", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true));
			FinishButtonEnabledProperty = DependencyProperty.Register("FinishButtonEnabled", typeof(bool?), typeof(Wizard), new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(WizardPage.OnWizardButtonEnabledChanged)));
			FinishButtonTextProperty = DependencyProperty.Register("FinishButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Finish", FrameworkPropertyMetadataOptions.AffectsMeasure));
			FinishButtonVisibleProperty = DependencyProperty.Register("FinishButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(WizardPage.OnWizardButtonVisibleChanged)));
			ForwardProgressTransitionDurationProperty = DependencyProperty.Register("ForwardProgressTransitionDuration", typeof(Duration), typeof(Wizard), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500))));
			HelpButtonEnabledProperty = DependencyProperty.Register("HelpButtonEnabled", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(WizardPage.OnWizardButtonEnabledChanged)));
			HelpButtonTextProperty = DependencyProperty.Register("HelpButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Help", FrameworkPropertyMetadataOptions.AffectsMeasure));
			HelpButtonVisibleProperty = DependencyProperty.Register("HelpButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(WizardPage.OnWizardButtonVisibleChanged)));
			InteriorPageHeaderMinHeightProperty = DependencyProperty.Register("InteriorPageHeaderMinHeight", typeof(double), typeof(Wizard), new FrameworkPropertyMetadata(56.0, FrameworkPropertyMetadataOptions.AffectsMeasure));
			IsWindowDialogResultUpdatingEnabledProperty = DependencyProperty.Register("IsWindowDialogResultUpdatingEnabled", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(false));
			NavigationCommandsEnabledProperty = DependencyProperty.Register("NavigationCommandsEnabled", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true));
			NextButtonEnabledProperty = DependencyProperty.Register("NextButtonEnabled", typeof(bool?), typeof(Wizard), new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(WizardPage.OnWizardButtonEnabledChanged)));
			NextButtonTextProperty = DependencyProperty.Register("NextButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Next", FrameworkPropertyMetadataOptions.AffectsMeasure));
			NextButtonVisibleProperty = DependencyProperty.Register("NextButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(WizardPage.OnWizardButtonVisibleChanged)));
			PageSequenceTypeProperty = DependencyProperty.Register("PageSequenceType", typeof(WizardPageSequenceType), typeof(Wizard), new FrameworkPropertyMetadata(WizardPageSequenceType.Normal, new PropertyChangedCallback(OnChangedPageSequenceType)));
			SelectedPageProperty = DependencyProperty.Register("SelectedPage", typeof(WizardPage), typeof(Wizard), new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(OnSelectedPagePropertyChanged), new CoerceValueCallback(CoerceSelectedPage)));
			TransitionDefaultDirectionProperty = DependencyProperty.Register("TransitionDefaultDirection", typeof(QuaneniaSoftware.Windows.Media.Animation.TransitionDirection), typeof(Wizard), new FrameworkPropertyMetadata(QuaneniaSoftware.Windows.Media.Animation.TransitionDirection.Left));
			TransitionSelectorProperty = DependencyProperty.Register("TransitionSelector", typeof(QuaneniaSoftware.Windows.Media.Animation.TransitionSelector), typeof(Wizard), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
			WindowCancelButtonProperty = DependencyProperty.Register("WindowCancelButton", typeof(WizardWindowCancelButton), typeof(Wizard), new FrameworkPropertyMetadata(WizardWindowCancelButton.Cancel, new PropertyChangedCallback(OnWindowCancelButtonChanged)));
			WindowDefaultButtonProperty = DependencyProperty.Register("WindowDefaultButton", typeof(WizardWindowDefaultButton), typeof(Wizard), new FrameworkPropertyMetadata(WizardWindowDefaultButton.FinishThenNext, new PropertyChangedCallback(OnWindowDefaultButtonChanged)));
			WindowTitleTextProperty = WindowTitleTextPropertyKey.DependencyProperty;
			WindowTitleBaseTextProperty = DependencyProperty.Register("WindowTitleBaseText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Wizard", new PropertyChangedCallback(OnWindowTitlePropertyChanged)));
			WindowTitleBehaviorProperty = DependencyProperty.Register("WindowTitleBehavior", typeof(WizardWindowTitleBehavior), typeof(Wizard), new FrameworkPropertyMetadata(WizardWindowTitleBehavior.None, new PropertyChangedCallback(OnWindowTitlePropertyChanged)));
			WindowTitleCustomPageTextProperty = DependencyProperty.Register("WindowTitleCustomPageText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Step {0} of {1}", new PropertyChangedCallback(OnWindowTitlePropertyChanged)));
			
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(typeof(Wizard)));
			IsTabStopProperty.OverrideMetadata(typeof(Wizard),new FrameworkPropertyMetadata(false) {  });
			KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(KeyboardNavigationMode.Contained) {  });
			EventManager.RegisterClassHandler(typeof(Wizard), CancelEvent, new RoutedEventHandler(OnCancelThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), FinishEvent, new RoutedEventHandler(OnFinishThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), HelpEvent, new RoutedEventHandler(OnHelpThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewCancelEvent, new RoutedEventHandler(OnPreviewCancelThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewFinishEvent, new RoutedEventHandler(OnPreviewFinishThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewHelpEvent, new RoutedEventHandler(OnPreviewHelpThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewSelectedPageChangedEvent, new EventHandler<WizardSelectedPageChangeEventArgs>(OnPreviewSelectedPageChangedThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewSelectedPageChangingEvent, new EventHandler<WizardSelectedPageChangeEventArgs>(OnPreviewSelectedPageChangingThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), SelectedPageChangedEvent, new EventHandler<WizardSelectedPageChangeEventArgs>(OnSelectedPageChangedThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), SelectedPageChangingEvent, new EventHandler<WizardSelectedPageChangeEventArgs>(OnSelectedPageChangingThunk));
			EventManager.RegisterClassHandler(typeof(Wizard), QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter.TransitionCompletedEvent, new RoutedPropertyChangedEventHandler<object>(OnTransitionCompleted));
			
			if (BrowserInteropHelper.IsBrowserHosted)
				new Themes.WizardAssemblyThemedResourceDictionaryRegistrar().Register();
		}
		#endregion
		
		#region Instance Fields...
		
		/// <summary>
		/// Stores the <see cref="StringCollection" /> of pages that have been navigated forward.
		/// </summary>
        private StringCollection pageStack = new StringCollection();

        /// <summary>
        /// Stores a value indicating how the current selection should be made.
        /// </summary>
        private WizardPageSelectionFlags selectionFlags = WizardPageSelectionFlags.Default;

        /// <summary>
        /// Stores the license token.
        /// </summary>
        private QuaneniaSoftware.Products.QuaneniaLicenseToken license;
		#endregion
		
		#region Instance Constructor/Destructor...
		
		/// <summary>Initializes a new instance of the <see cref="Wizard"/> class.</summary>
		public Wizard() {
			this.CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseBack, new ExecutedRoutedEventHandler(this.OnBackExecuted), new CanExecuteRoutedEventHandler(this.OnBackCanExecute)));
			this.CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseForward, new ExecutedRoutedEventHandler(this.OnForwardExecuted), new CanExecuteRoutedEventHandler(this.OnForwardCanExecute)));
			this.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(this.OnLoaded));
			this.AddHandler(FrameworkElement.UnloadedEvent, new RoutedEventHandler(this.OnUnloaded));
		}
		#endregion
		
		#region CommandBinding Event Handlers...
		
		/// <summary>
		/// Handles the CanExecute routed event for the BrowseBack command.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnBackCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = this.NavigationCommandsEnabled && WizardCommands.PreviousPage.CanExecute(null, this);
		}
		
		/// <summary>
		/// Handles the Executed routed event for the BrowseBack command.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnBackExecuted(object sender, ExecutedRoutedEventArgs e) {
			WizardCommands.PreviousPage.Execute(null, this);
		}
		
		/// <summary>
		/// Handles the CanExecute routed event for the BrowseForward command.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnForwardCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = this.NavigationCommandsEnabled && WizardCommands.NextPage.CanExecute(null, this);
		}

        /// <summary>
        /// Handles the Executed routed event for the BrowseForward command.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnForwardExecuted(object sender, ExecutedRoutedEventArgs e) {
			WizardCommands.NextPage.Execute(null, this);
		}
		
		#endregion
	    
	    /// <summary>
		/// Coerces the value of the <see cref="Wizard.SelectedPage"/> property.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> being changed.</param>
		/// <param name="value">The new value of the property, which may be coerced.</param>
		/// <returns>The updated value.</returns>
		private static object CoerceSelectedPage(DependencyObject d, object value) {
		    Wizard wizard = (Wizard)d;
            WizardPage newSelectedPage = (WizardPage)value;
            
            // Verify the new SelectedPage is within the wizard's Items collection
            if ((newSelectedPage != null) && (!wizard.Items.Contains(newSelectedPage)))
                return wizard.SelectedPage;
            
            // Restrict navigation beyond the first pages when the license is not valid
            if ((wizard.IsLoaded) && (wizard.license != null) && (!wizard.license.IsValid) && (wizard.Items.IndexOf(newSelectedPage) > 1)) {
                string message = SR.GetString("Wizard_NavigationError_BackButtonNotVisible");
                if (BrowserInteropHelper.IsBrowserHosted)
                    message = message + Environment.NewLine + Environment.NewLine + SR.GetString("Wizard_NavigationError_SeeArticleForWorkaround");
                MessageBox.Show(message, SR.GetString("Wizard_NavigationError_Caption"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return wizard.SelectedPage;
            }
            
            // Raise the "selected page changing" events
            WizardSelectedPageChangeEventArgs eventArgs = new WizardSelectedPageChangeEventArgs(wizard.SelectedPage, newSelectedPage, wizard.selectionFlags, PreviewSelectedPageChangingEvent);
            eventArgs.Source = wizard;
            wizard.RaiseEvent(eventArgs);
            if ((!eventArgs.Handled) && (eventArgs.OldSelectedPage != null)) {
                eventArgs.Source = eventArgs.OldSelectedPage;
                eventArgs.RoutedEvent = WizardPage.UnselectingEvent;
                eventArgs.OldSelectedPage.OnUnselecting(eventArgs);
            }
            if ((!eventArgs.Handled) && (eventArgs.NewSelectedPage != null)) {
                eventArgs.Source = eventArgs.NewSelectedPage;
                eventArgs.RoutedEvent = WizardPage.SelectingEvent;
                eventArgs.NewSelectedPage.OnSelecting(eventArgs);
            }
            if (!eventArgs.Handled) {
                eventArgs.Source = wizard;
                eventArgs.RoutedEvent = SelectedPageChangingEvent;
                wizard.RaiseEvent(eventArgs);
            }
            
            // If the change was cancelled, retain the old value
            if (eventArgs.Cancel) {
                wizard.selectionFlags = WizardPageSelectionFlags.Default;
                return wizard.SelectedPage;
            }

            return newSelectedPage;
        }
        
		/// <summary>
		/// Gets the next enabled <see cref="WizardPage"/> found by moving from the specified index.
		/// </summary>
		/// <param name="index">The index from which to start.</param>
		/// <param name="forward">Whether to move forward through the pages.</param>
		/// <param name="wrap">Whether to wrap around at the ends of the pages.</param>
		/// <returns>
		/// The enabled <see cref="WizardPage"/> or <see langword="null" /> if not found.
		/// </returns>
		internal WizardPage GetTargetPageRecursive(int index, bool forward, bool wrap) {
			for (int count = 0; count < this.Items.Count; count++) {
				index += (forward ? 1 : -1);
				if (index >= this.Items.Count) {
					if (!wrap)
						return null;
					index = 0;
				}
				else if (index < 0) {
					if (!wrap)
						return null;
					index = this.Items.Count - 1;
				}
				
				WizardPage page = this.Items[index] as WizardPage;
				if ((page != null) && (page.IsEnabled))
					return page;
			}
			return null;
		}
        
		/// <summary>
		/// Gets the parent <see cref="Window"/> or <see langword="null" />.
		/// </summary>
		/// <returns>
		/// The parent <see cref="Window"/> or <see langword="null" />.
		/// </returns>
		internal Window GetParentWindow() {
			DependencyObject current = this;
			while (current != null) {
				Window window = (current as Window);
				if (window != null)
					return window;
				current = VisualTreeHelper.GetParent(current);
			}
			return null;
		}
		
		/// <summary>
		/// Gets the <see cref="WizardPage"/> with the specified name.
		/// </summary>
		/// <param name="name">The name of the page.</param>
		/// <returns>
		/// The <see cref="WizardPage"/> or <see langword="null" /> if not found.
		/// </returns>
		internal WizardPage GetPageStackItemAsPage(string name) {
			WizardPage result = null;
			foreach (WizardPage page in this.Items)
				if (page.Name == name) {
					result = page;
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Schedules focusing the selected page when the parent window has the keyboard focus.
		/// </summary>
		private void FocusSelectedPageDeferred() {
			Window window = Window.GetWindow(this);
			if ((window != null) && (window.IsKeyboardFocused))
				this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(this.FocusSelectedPage), null);
		}
		
		/// <summary>
		/// Gets whether the control is in design mode.
		/// </summary>
		/// <value><c>true</c> if the control is in design mode; otherwise, <c>false</c>.</value>
		internal bool InDesignMode {
			get {
				return System.ComponentModel.DesignerProperties.GetIsInDesignMode(this);
			}
		}
		
		/// <summary>
		/// Handles changes to the <see cref="Wizard.PageSequenceType"/> property.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> being changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnChangedPageSequenceType(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Wizard wizard = (Wizard)d;
			wizard.PageStack.Clear();
			if (wizard.PageSequenceType == WizardPageSequenceType.Stack && wizard.SelectedPage != null && wizard.SelectedPage.Name != null)
				wizard.PageStack.Add(wizard.SelectedPage.Name);
		}
		
		/// <summary>
		/// Provides class handling for the <see cref="Wizard.Cancel" /> routed event that occurs when the <see cref="WizardCommands.Cancel" /> command is executed.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnCancel(RoutedEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.Cancel" /> routed event that occurs when the <see cref="WizardCommands.Cancel" /> command is executed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnCancelThunk(object sender, RoutedEventArgs e) {
			((Wizard)sender).OnCancel(e);
		}

		/// <summary>
		/// Creates the automation peer.
		/// </summary>
		/// <returns>The automation peer or <c>null</c>.</returns>
		protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer() {
			return new Automation.Peers.WizardAutomationPeer(this);
		}

		/// <summary>
		/// Handles changes to a dependency property value that affects the window title.
		/// </summary>
		/// <param name="d">The dependency object where the change occurred.</param>
		/// <param name="e">The event data.</param>
		private static void OnWindowTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((Wizard)d).UpdateWindowTitle();
		}
		
		/// <summary>
		/// Provides class handling for the <see cref="Wizard.Finish" /> routed event that occurs when the <see cref="WizardCommands.Finish" /> command is executed.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnFinish(RoutedEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.Finish" /> routed event that occurs when the <see cref="WizardCommands.Finish" /> command is executed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnFinishThunk(object sender, RoutedEventArgs e) {
		    ((Wizard)sender).OnFinish(e);
		}
		
		/// <summary>
		/// Provides class handling for the <see cref="Wizard.Help" /> routed event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnHelp(RoutedEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.Help" /> routed event.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnHelpThunk(object sender, RoutedEventArgs e) {
		    ((Wizard)sender).OnHelp(e);
		}
		
		/// <summary>
		/// Called when the <see cref="Wizard"/> is loaded.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event arguments.</param>
		private void OnLoaded(object sender, RoutedEventArgs e) {
			// Register the license token
			this.license = new QuaneniaSoftware.Products.Wizard.WizardLicenseToken(this);
			
			if ((this.IsKeyboardFocusWithin) || (this.SelectedPage == null) || (BrowserInteropHelper.IsBrowserHosted))
				return;
			
			this.FocusSelectedPageDeferred();
		}
		
		/// <summary>
		/// Raises the <see cref="FrameworkElement.Initialized" /> event.
		/// </summary>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);
			if (!InDesignMode) {
				foreach (WizardPage page in this.Items)
					page.Visibility = Visibility.Hidden;
			}
			if (this.SelectedIndex == -1 && this.Items.Count > 0)
				this.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Handles changes to the <see cref="Wizard.SelectedPage"/> property.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> being changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnSelectedPagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Wizard wizard = (Wizard)d;
			WizardSelectedPageChangeEventArgs eventArgs = new WizardSelectedPageChangeEventArgs(e.OldValue as WizardPage, e.NewValue as WizardPage, wizard.selectionFlags, PreviewSelectedPageChangedEvent);
			eventArgs.Source = wizard;
			
			// Clear the page selection flags so they aren't applied to a future manual selection
			wizard.selectionFlags = WizardPageSelectionFlags.Default;
			
			wizard.UpdateTransition(eventArgs.OldSelectedPage, eventArgs.NewSelectedPage, eventArgs.SelectionFlags);
			
			// When the wizard uses a stack based approach, push pages navigated to in the forward direction
			if ((eventArgs.NewSelectedPage != null) && (eventArgs.NewSelectedPage.Name != null) && (wizard.PageSequenceType == WizardPageSequenceType.Stack) 
				&& ((eventArgs.SelectionFlags & WizardPageSelectionFlags.ForwardProgress) == WizardPageSelectionFlags.ForwardProgress)) {
				// Inserting the page is only done if the page isn't already at the top of the stack
				if ((wizard.PageStack.Count == 0) || (wizard.PageStack[0] != eventArgs.NewSelectedPage.Name))
					wizard.PageStack.Insert(0, eventArgs.NewSelectedPage.Name);
			}
			
			wizard.UpdateWindowTitle();
			
			// Update the page's navigation buttons
			wizard.InvalidateButtonStates();
			
			// Ensure AutomationProperties.LabeledBy is correct
			if (eventArgs.NewSelectedPage != null)
				eventArgs.NewSelectedPage.AssignHeaderControl();
			
			// Update UI automation
			if (eventArgs.OldSelectedPage != null) {
				Automation.Peers.WizardPageAutomationPeer oldPageAutomationPeer = UIElementAutomationPeer.CreatePeerForElement(eventArgs.OldSelectedPage) as Automation.Peers.WizardPageAutomationPeer;
				if (oldPageAutomationPeer != null)
					oldPageAutomationPeer.RaiseSelectionChangedEvents();
			}
			if (eventArgs.NewSelectedPage != null) {
				Automation.Peers.WizardPageAutomationPeer newPageAutomationPeer = UIElementAutomationPeer.CreatePeerForElement(eventArgs.NewSelectedPage) as Automation.Peers.WizardPageAutomationPeer;
				if (newPageAutomationPeer != null) {
					newPageAutomationPeer.RaiseSelectionChangedEvents();
					newPageAutomationPeer.RaiseFocusChangedEvent();
				}
			}
			
			// Raise the changed events
			wizard.RaiseEvent(eventArgs);
			if ((!eventArgs.Handled) && (eventArgs.OldSelectedPage != null)) {
				eventArgs.Source = eventArgs.OldSelectedPage;
				eventArgs.RoutedEvent = WizardPage.UnselectedEvent;
				eventArgs.OldSelectedPage.OnUnselected(eventArgs);
			}
			if ((!eventArgs.Handled) && (eventArgs.NewSelectedPage != null)) {
				eventArgs.Source = eventArgs.NewSelectedPage;
				eventArgs.RoutedEvent = WizardPage.SelectedEvent;
				eventArgs.NewSelectedPage.OnSelected(eventArgs);
			}
			if (!eventArgs.Handled) {
				eventArgs.Source = wizard;
				eventArgs.RoutedEvent = SelectedPageChangedEvent;
				wizard.RaiseEvent(eventArgs);
			}
		}

        /// <summary>
        /// Provides class handling for the <see cref="Wizard.PreviewCancel" /> routed event that occurs when the <see cref="WizardCommands.Cancel" /> command is executed.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnPreviewCancel(RoutedEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.PreviewCancel" /> routed event that occurs when the <see cref="WizardCommands.Cancel" /> command is executed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnPreviewCancelThunk(object sender, RoutedEventArgs e) {
		    ((Wizard)sender).OnPreviewCancel(e);
		}
		
		/// <summary>
		/// Provides class handling for the <see cref="Wizard.PreviewFinish" /> routed event that occurs when the <see cref="WizardCommands.Finish" /> command is executed.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnPreviewFinish(RoutedEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.PreviewFinish" /> routed event that occurs when the <see cref="WizardCommands.Finish" /> command is executed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnPreviewFinishThunk(object sender, RoutedEventArgs e) {
		    ((Wizard)sender).OnPreviewFinish(e);
		}
		
		/// <summary>
		/// Provides class handling for the <see cref="Wizard.PreviewHelp" /> routed event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnPreviewHelp(RoutedEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.PreviewHelp" /> routed event.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnPreviewHelpThunk(object sender, RoutedEventArgs e) {
		    ((Wizard)sender).OnPreviewHelp(e);
		}

	    /// <summary>
	    /// Provides class handling for the <see cref="Wizard.PreviewSelectedPageChanged" /> routed event.
	    /// </summary>
	    /// <param name="e">The event data.</param>
	    protected virtual void OnPreviewSelectedPageChanged(WizardSelectedPageChangeEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.PreviewSelectedPageChanged" /> routed event.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnPreviewSelectedPageChangedThunk(object sender, WizardSelectedPageChangeEventArgs e) {
		    ((Wizard)sender).OnPreviewSelectedPageChanged(e);
		}
		
		/// <summary>
		/// Provides class handling for the <see cref="Wizard.PreviewSelectedPageChanging" /> routed event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnPreviewSelectedPageChanging(WizardSelectedPageChangeEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.PreviewSelectedPageChanging" /> routed event.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnPreviewSelectedPageChangingThunk(object sender, WizardSelectedPageChangeEventArgs e) {
		    ((Wizard)sender).OnPreviewSelectedPageChanging(e);
		}
		
		/// <summary>
		/// Provides class handling for the <see cref="Wizard.SelectedPageChanged" /> routed event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnSelectedPageChanged(WizardSelectedPageChangeEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.SelectedPageChanged" /> routed event.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnSelectedPageChangedThunk(object sender, WizardSelectedPageChangeEventArgs e) {
		    ((Wizard)sender).OnSelectedPageChanged(e);
		}
		
		/// <summary>
		/// Provides class handling for the <see cref="Wizard.SelectedPageChanging" /> routed event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnSelectedPageChanging(WizardSelectedPageChangeEventArgs e) {
		}

		/// <summary>
		/// Provides class handling for the <see cref="Wizard.SelectedPageChanging" /> routed event.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnSelectedPageChangingThunk(object sender, WizardSelectedPageChangeEventArgs e) {
		    ((Wizard)sender).OnSelectedPageChanging(e);
		}

		/// <summary>
		/// Handles a TransitionPresenter.TransitionCompleted event.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event data.</param>
		private static void OnTransitionCompleted(object sender, RoutedPropertyChangedEventArgs<object> e) {
			Wizard wizard = sender as Wizard;
			QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter transitionPresenter = e.OriginalSource as QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter;
			WizardPage oldPage = e.OldValue as WizardPage;
			WizardPage newPage = e.NewValue as WizardPage;
			if ((oldPage != null) && ((wizard == null) || (!wizard.InDesignMode)))
				oldPage.Visibility = Visibility.Hidden;
			if (newPage == null)
				return;
			newPage.Visibility = Visibility.Visible;
			if ((wizard == null) || (transitionPresenter == null) || transitionPresenter.IsTransitioning)
				return;
			if (wizard.IsKeyboardFocusWithin) {
				// Fixes 'Managed memory corruption' exception when wizard has focus
				wizard.UpdateLayout();
				// Move the focus to the new page
				newPage.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			}
		}

		/// <summary>
		/// Called when the <see cref="Wizard"/> is unloaded.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event arguments.</param>
		private void OnUnloaded(object sender, RoutedEventArgs e) {
		    if (this.license != null) {
		        this.license.Dispose();
		        this.license = null;
		    }
		}
		
		/// <summary>
		/// Handles changes to the <see cref="Wizard.WindowCancelButton"/> property.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> being changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnWindowCancelButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((Wizard)d).InvalidateButtonStates();
		}
		
		/// <summary>
		/// Handles changes to the <see cref="Wizard.WindowDefaultButton"/> property.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> being changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnWindowDefaultButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((Wizard)d).InvalidateButtonStates();
		}
		
		/// <summary>
		/// Gets the collection of page names that have been navigated forward.
		/// </summary>
		internal StringCollection PageStack {
			get {
				return this.pageStack;
			}
		}
		
		/// <summary>
		/// Gets the transition presenter from the template.
		/// </summary>
		private QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter TransitionPresenter {
			get {
				return this.GetTemplateChild(PART_TransitionPresenter) as QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter;
			}
		}
		
		/// <summary>
		/// Updates the page transition for a selected page change.
		/// </summary>
		/// <param name="oldPage">The old selected page.</param>
		/// <param name="newPage">The new selected page.</param>
		/// <param name="newSelectionFlags">The flags that describe how this selection has been made.</param>
		private void UpdateTransition(WizardPage oldPage, WizardPage newPage, WizardPageSelectionFlags newSelectionFlags) {
			QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter transitionPresenter = this.TransitionPresenter;
			if (transitionPresenter != null) {
				if ((newSelectionFlags & WizardPageSelectionFlags.BackwardProgress) == WizardPageSelectionFlags.BackwardProgress) {
					transitionPresenter.DefaultDuration = this.BackwardProgressTransitionDuration;
					transitionPresenter.DefaultMode = QuaneniaSoftware.Windows.Media.Animation.TransitionMode.Out;
				}
				else {
					transitionPresenter.DefaultDuration = this.ForwardProgressTransitionDuration;
					transitionPresenter.DefaultMode = QuaneniaSoftware.Windows.Media.Animation.TransitionMode.In;
				}
				transitionPresenter.Content = newPage;
			}
			else {
				if (newPage != null)
					newPage.Visibility = Visibility.Visible;
				if ((oldPage != null) && (!this.InDesignMode))
					oldPage.Visibility = Visibility.Hidden;
			}
			
			if ((this.IsKeyboardFocusWithin) && (this.SelectedPage != null)) {
				this.UpdateLayout();
				this.SelectedPage.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			}
		}
		
		/// <summary>
		/// Brings the pages' button visibilities and the window buttons up to date once the button container has its template.
		/// </summary>
		internal void RefineState() {
			foreach (WizardPage page in this.Items)
				page.EnsureButtonVisibilities();
			this.InvalidateButtonStates();
		}
		
		/// <summary>
		/// Updates the default and cancel states of the window buttons.
		/// </summary>
		internal void InvalidateButtonStates() {
			WizardButtonContainer buttonContainer = this.ButtonContainer;
			if ((buttonContainer == null) || (this.InDesignMode))
				return;
			
			Button nextButton = buttonContainer.NextButton as Button;
			Button finishButton = buttonContainer.FinishButton as Button;
			
			// Determine the default button
			WizardWindowDefaultButton defaultButton = this.WindowDefaultButton;
			if (defaultButton == WizardWindowDefaultButton.FinishThenNext) {
				defaultButton = WizardWindowDefaultButton.Next;
				if ((this.SelectedPage != null) && (finishButton != null) && (this.SelectedPage.FinishButtonVisibility == Visibility.Visible) && (WizardCommands.Finish.CanExecute(null, this)))
					defaultButton = WizardWindowDefaultButton.Finish;
			}
			
			switch (defaultButton) {
				case WizardWindowDefaultButton.Next:
					if (nextButton != null)
						nextButton.IsDefault = true;
					if (finishButton != null)
						finishButton.IsDefault = false;
					break;
				case WizardWindowDefaultButton.Finish:
					if (nextButton != null)
						nextButton.IsDefault = false;
					if (finishButton != null)
						finishButton.IsDefault = true;
					break;
				default:
					if ((nextButton != null) && (nextButton.IsDefault))
						nextButton.IsDefault = false;
					if ((finishButton != null) && (finishButton.IsDefault))
						finishButton.IsDefault = false;
					break;
			}
			
			// Determine the cancel button
			WizardWindowCancelButton cancelButtonType = this.WindowCancelButton;
			Button cancelButton = buttonContainer.CancelButton as Button;
			if (cancelButton == null)
				return;
			if (cancelButtonType == WizardWindowCancelButton.Cancel)
				cancelButton.IsCancel = true;
			else if (cancelButton.IsCancel)
				cancelButton.IsCancel = false;
		}
		
		/// <summary>Gets or sets whether the Back button is enabled.</summary>
		public bool? BackButtonEnabled {
			get { return (bool?)this.GetValue(BackButtonEnabledProperty); }
			set { this.SetValue(BackButtonEnabledProperty, value); }
		}
		
		/// <summary>Gets or sets the text of the Back button.</summary>
		[Localizability(LocalizationCategory.Text)]
		public string BackButtonText {
			get { return (string)this.GetValue(BackButtonTextProperty); }
			set { this.SetValue(BackButtonTextProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Back button is visible.</summary>
		public bool BackButtonVisible {
			get { return (bool)this.GetValue(BackButtonVisibleProperty); }
			set { this.SetValue(BackButtonVisibleProperty, value); }
		}
		
		/// <summary>Gets or sets the duration of backward progress transitions.</summary>
		public Duration BackwardProgressTransitionDuration {
			get { return (Duration)this.GetValue(BackwardProgressTransitionDurationProperty); }
			set { this.SetValue(BackwardProgressTransitionDurationProperty, value); }
		}
		
		/// <summary>Gets the button container from the template.</summary>
		public WizardButtonContainer ButtonContainer {
			get {
				return this.GetTemplateChild(PART_ButtonContainer) as WizardButtonContainer;
			}
		}
		
		/// <summary>Gets or sets the padding of the button container.</summary>
		public Thickness ButtonContainerPadding {
			get { return (Thickness)this.GetValue(ButtonContainerPaddingProperty); }
			set { this.SetValue(ButtonContainerPaddingProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Cancel button closes the window.</summary>
		public bool CancelButtonClosesWindow {
			get { return (bool)this.GetValue(CancelButtonClosesWindowProperty); }
			set { this.SetValue(CancelButtonClosesWindowProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Cancel button is enabled.</summary>
		public bool CancelButtonEnabled {
			get { return (bool)this.GetValue(CancelButtonEnabledProperty); }
			set { this.SetValue(CancelButtonEnabledProperty, value); }
		}
		
		/// <summary>Gets or sets the text of the Cancel button.</summary>
		[Localizability(LocalizationCategory.Text)]
		public string CancelButtonText {
			get { return (string)this.GetValue(CancelButtonTextProperty); }
			set { this.SetValue(CancelButtonTextProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Cancel button is visible.</summary>
		public bool CancelButtonVisible {
			get { return (bool)this.GetValue(CancelButtonVisibleProperty); }
			set { this.SetValue(CancelButtonVisibleProperty, value); }
		}
		
		/// <summary>Gets or sets the minimum width of the exterior page watermark.</summary>
		public double ExteriorPageWatermarkMinWidth {
			get { return (double)this.GetValue(ExteriorPageWatermarkMinWidthProperty); }
			set { this.SetValue(ExteriorPageWatermarkMinWidthProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Finish button closes the window.</summary>
		public bool FinishButtonClosesWindow {
			get { return (bool)this.GetValue(FinishButtonClosesWindowProperty); }
			set { this.SetValue(FinishButtonClosesWindowProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Finish button is enabled.</summary>
		public bool? FinishButtonEnabled {
			get { return (bool?)this.GetValue(FinishButtonEnabledProperty); }
			set { this.SetValue(FinishButtonEnabledProperty, value); }
		}
		
		/// <summary>Gets or sets the text of the Finish button.</summary>
		[Localizability(LocalizationCategory.Text)]
		public string FinishButtonText {
			get { return (string)this.GetValue(FinishButtonTextProperty); }
			set { this.SetValue(FinishButtonTextProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Finish button is visible.</summary>
		public bool FinishButtonVisible {
			get { return (bool)this.GetValue(FinishButtonVisibleProperty); }
			set { this.SetValue(FinishButtonVisibleProperty, value); }
		}
		
		/// <summary>Gets or sets the duration of forward progress transitions.</summary>
		public Duration ForwardProgressTransitionDuration {
			get { return (Duration)this.GetValue(ForwardProgressTransitionDurationProperty); }
			set { this.SetValue(ForwardProgressTransitionDurationProperty, value); }
		}
		
		/// <summary>
		/// Creates the element that is used to display the given item.
		/// </summary>
		/// <returns>A new <see cref="WizardPage"/>.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new WizardPage();
		}
		
		/// <summary>Gets or sets whether the Help button is enabled.</summary>
		public bool HelpButtonEnabled {
			get { return (bool)this.GetValue(HelpButtonEnabledProperty); }
			set { this.SetValue(HelpButtonEnabledProperty, value); }
		}
		
		/// <summary>Gets or sets the text of the Help button.</summary>
		[Localizability(LocalizationCategory.Text)]
		public string HelpButtonText {
			get { return (string)this.GetValue(HelpButtonTextProperty); }
			set { this.SetValue(HelpButtonTextProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Help button is visible.</summary>
		public bool HelpButtonVisible {
			get { return (bool)this.GetValue(HelpButtonVisibleProperty); }
			set { this.SetValue(HelpButtonVisibleProperty, value); }
		}
		
		/// <summary>Gets or sets the minimum height of the interior page header.</summary>
		public double InteriorPageHeaderMinHeight {
			get { return (double)this.GetValue(InteriorPageHeaderMinHeightProperty); }
			set { this.SetValue(InteriorPageHeaderMinHeightProperty, value); }
		}
		
		/// <summary>
		/// Determines whether the specified item is its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns><c>true</c> if the item is a <see cref="WizardPage"/>; otherwise, <c>false</c>.</returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is WizardPage);
		}
		
		/// <summary>Gets or sets whether the window dialog result is updated.</summary>
		public bool IsWindowDialogResultUpdatingEnabled {
			get { return (bool)this.GetValue(IsWindowDialogResultUpdatingEnabledProperty); }
			set { this.SetValue(IsWindowDialogResultUpdatingEnabledProperty, value); }
		}
		
		/// <summary>Gets or sets whether the browse navigation commands are enabled.</summary>
		public bool NavigationCommandsEnabled {
			get { return (bool)this.GetValue(NavigationCommandsEnabledProperty); }
			set { this.SetValue(NavigationCommandsEnabledProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Next button is enabled.</summary>
		public bool? NextButtonEnabled {
			get { return (bool?)this.GetValue(NextButtonEnabledProperty); }
			set { this.SetValue(NextButtonEnabledProperty, value); }
		}
		
		/// <summary>Gets or sets the text of the Next button.</summary>
		[Localizability(LocalizationCategory.Text)]
		public string NextButtonText {
			get { return (string)this.GetValue(NextButtonTextProperty); }
			set { this.SetValue(NextButtonTextProperty, value); }
		}
		
		/// <summary>Gets or sets whether the Next button is visible.</summary>
		public bool NextButtonVisible {
			get { return (bool)this.GetValue(NextButtonVisibleProperty); }
			set { this.SetValue(NextButtonVisibleProperty, value); }
		}
		
		/// <summary>
		/// Invoked when the template is applied.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			if (this.TransitionPresenter != null)
				this.TransitionPresenter.Content = this.SelectedPage;
			this.InvalidateButtonStates();
		}
		
		/// <summary>
		/// Invoked when the items collection changes.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
					if (!this.InDesignMode) {
						foreach (WizardPage page in e.NewItems)
							page.Visibility = Visibility.Hidden;
					}
					if (this.Items.Count == 1)
						this.SelectedPage = (WizardPage)this.Items[0];
					break;
				case NotifyCollectionChangedAction.Remove:
					if (this.SelectedIndex == -1) {
						int index = (e.OldStartingIndex <= this.Items.Count ? e.OldStartingIndex : 0);
						WizardPage page = this.GetTargetPageRecursive(index, false, true);
						if (page != null)
							page.IsSelected = true;
					}
					break;
			}
		}
		
		/// <summary>
		/// Invoked when the visual parent changes.
		/// </summary>
		/// <param name="oldParent">The old visual parent.</param>
		protected override void OnVisualParentChanged(DependencyObject oldParent) {
			base.OnVisualParentChanged(oldParent);
			this.UpdateWindowTitle();
			this.InvalidateButtonStates();
		}
		
		/// <summary>Gets or sets the page sequence type.</summary>
		public WizardPageSequenceType PageSequenceType {
			get { return (WizardPageSequenceType)this.GetValue(PageSequenceTypeProperty); }
			set { this.SetValue(PageSequenceTypeProperty, value); }
		}
		
		/// <summary>Gets or sets the index of the selected page.</summary>
		public int SelectedIndex {
			get {
				return this.Items.IndexOf(this.SelectedPage);
			}
			set {
				if ((value < 0) || (value >= this.Items.Count))
					this.SelectedPage = null;
				else
					this.SelectedPage = this.Items[value] as WizardPage;
			}
		}
		
		/// <summary>Gets or sets the selected page.</summary>
		public WizardPage SelectedPage {
			get { return (WizardPage)this.GetValue(SelectedPageProperty); }
			set { this.SetValue(SelectedPageProperty, value); }
		}
		
		/// <summary>
		/// Selects the page at the specified index using the specified selection flags.
		/// </summary>
		/// <param name="index">The index of the page.</param>
		/// <param name="newSelectionFlags">The flags that describe how this selection is made.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		public void SetSelectedIndex(int index, WizardPageSelectionFlags newSelectionFlags) {
			this.selectionFlags = newSelectionFlags;
			this.SelectedIndex = index;
		}
		
		/// <summary>
		/// Selects the specified page using the specified selection flags.
		/// </summary>
		/// <param name="page">The page to select.</param>
		/// <param name="newSelectionFlags">The flags that describe how this selection is made.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		public void SetSelectedPage(WizardPage page, WizardPageSelectionFlags newSelectionFlags) {
			this.selectionFlags = newSelectionFlags;
			this.SelectedPage = page;
		}
		
		/// <summary>
		/// Shows the about window.
		/// </summary>
		public void ShowAboutWindow() {
			if (this.license != null)
				this.license.ShowAboutWindow();
		}
		
		/// <summary>Gets or sets the default transition direction.</summary>
		public QuaneniaSoftware.Windows.Media.Animation.TransitionDirection TransitionDefaultDirection {
			get { return (QuaneniaSoftware.Windows.Media.Animation.TransitionDirection)this.GetValue(TransitionDefaultDirectionProperty); }
			set { this.SetValue(TransitionDefaultDirectionProperty, value); }
		}
		
		/// <summary>Gets or sets the transition selector.</summary>
		public QuaneniaSoftware.Windows.Media.Animation.TransitionSelector TransitionSelector {
			get { return (QuaneniaSoftware.Windows.Media.Animation.TransitionSelector)this.GetValue(TransitionSelectorProperty); }
			set { this.SetValue(TransitionSelectorProperty, value); }
		}
		
		/// <summary>
		/// Updates the window title text and, when enabled, the parent window's title.
		/// </summary>
		public void UpdateWindowTitle() {
			if (this.InDesignMode)
				return;
			
			string text = this.WindowTitleBaseText;
			if ((this.SelectedPage != null) && (this.WindowTitleBehavior != WizardWindowTitleBehavior.None)) {
				text = string.Empty;
				switch (this.WindowTitleBehavior) {
					case WizardWindowTitleBehavior.PageTitle:
						if (this.SelectedPage.Title != null)
							text = this.SelectedPage.Title;
						if (!string.IsNullOrEmpty(this.WindowTitleBaseText))
							text = this.WindowTitleBaseText + (!string.IsNullOrEmpty(text) ? " - " : string.Empty) + text;
						break;
					case WizardWindowTitleBehavior.PageCaption:
						if (this.SelectedPage.Caption != null)
							text = this.SelectedPage.Caption;
						if (!string.IsNullOrEmpty(this.WindowTitleBaseText))
							text = this.WindowTitleBaseText + (!string.IsNullOrEmpty(text) ? " - " : string.Empty) + text;
						break;
					case WizardWindowTitleBehavior.Custom:
						text = string.Format(CultureInfo.CurrentCulture, this.WindowTitleCustomPageText, 
							this.SelectedIndex + 1, this.Items.Count, this.SelectedPage.Title, this.SelectedPage.Caption, this.SelectedPage.Description);
						if (!string.IsNullOrEmpty(this.WindowTitleBaseText))
							text = this.WindowTitleBaseText + text;
						break;
				}
			}
			
			this.WindowTitleText = text;
			
			if (this.WindowTitleBehavior == WizardWindowTitleBehavior.None)
				return;
			
			Window window = this.GetParentWindow();
			if (window != null)
				window.Title = text;
		}
		
		/// <summary>Gets or sets which button acts as the window's cancel button.</summary>
		public WizardWindowCancelButton WindowCancelButton {
			get { return (WizardWindowCancelButton)this.GetValue(WindowCancelButtonProperty); }
			set { this.SetValue(WindowCancelButtonProperty, value); }
		}
		
		/// <summary>Gets or sets which button acts as the window's default button.</summary>
		public WizardWindowDefaultButton WindowDefaultButton {
			get { return (WizardWindowDefaultButton)this.GetValue(WindowDefaultButtonProperty); }
			set { this.SetValue(WindowDefaultButtonProperty, value); }
		}
		
		/// <summary>Gets the window title text.</summary>
		public string WindowTitleText {
			get { return (string)this.GetValue(WindowTitleTextProperty); }
			private set { this.SetValue(WindowTitleTextPropertyKey, value); }
		}
		
		/// <summary>Gets or sets the base text of the window title.</summary>
		[Localizability(LocalizationCategory.Title)]
		public string WindowTitleBaseText {
			get { return (string)this.GetValue(WindowTitleBaseTextProperty); }
			set { this.SetValue(WindowTitleBaseTextProperty, value); }
		}
		
		/// <summary>Gets or sets how the window title is built.</summary>
		public WizardWindowTitleBehavior WindowTitleBehavior {
			get { return (WizardWindowTitleBehavior)this.GetValue(WindowTitleBehaviorProperty); }
			set { this.SetValue(WindowTitleBehaviorProperty, value); }
		}
		
		/// <summary>Gets or sets the format of the custom page part of the window title.</summary>
		[Localizability(LocalizationCategory.Title)]
		public string WindowTitleCustomPageText {
			get { return (string)this.GetValue(WindowTitleCustomPageTextProperty); }
			set { this.SetValue(WindowTitleCustomPageTextProperty, value); }
		}

		/// <summary>
		/// Moves the focus into the selected page if the wizard doesn't already contain the keyboard focus.
		/// </summary>
		/// <param name="arg">The callback argument.</param>
		/// <returns>Always <see langword="null" />.</returns>
		private object FocusSelectedPage(object arg) {
			if ((!this.IsKeyboardFocusWithin) && (this.SelectedPage != null))
				this.SelectedPage.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			return null;
		}
	}
}
