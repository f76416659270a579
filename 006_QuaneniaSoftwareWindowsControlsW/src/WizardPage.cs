using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Wizard {
	/// <summary>
	/// Represents a page within a wizard.
	/// </summary>
	[DefaultEvent("IsSelectedChanged")]
	[TemplatePart(Name = WizardPage.HeaderPartName, Type = typeof(Panel))]
	public class WizardPage : ContentControl {

		private const string HeaderPartName = "PART_Header";

		/// <summary>Identifies the <see cref="WizardPage.Cancel"/> routed event.</summary>
		public static readonly RoutedEvent CancelEvent = EventManager.RegisterRoutedEvent("Cancel", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(WizardPage));
		/// <summary>Identifies the <see cref="WizardPage.Finish"/> routed event.</summary>
		public static readonly RoutedEvent FinishEvent = EventManager.RegisterRoutedEvent("Finish", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(WizardPage));
		/// <summary>Identifies the <see cref="WizardPage.Help"/> routed event.</summary>
		public static readonly RoutedEvent HelpEvent = EventManager.RegisterRoutedEvent("Help", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(WizardPage));
		/// <summary>Identifies the <see cref="WizardPage.Selected"/> routed event.</summary>
		public static readonly RoutedEvent SelectedEvent = EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Direct, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(WizardPage));
		/// <summary>Identifies the <see cref="WizardPage.Selecting"/> routed event.</summary>
		public static readonly RoutedEvent SelectingEvent = EventManager.RegisterRoutedEvent("Selecting", RoutingStrategy.Direct, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(WizardPage));
		/// <summary>Identifies the <see cref="WizardPage.Unselected"/> routed event.</summary>
		public static readonly RoutedEvent UnselectedEvent = EventManager.RegisterRoutedEvent("Unselected", RoutingStrategy.Direct, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(WizardPage));
		/// <summary>Identifies the <see cref="WizardPage.Unselecting"/> routed event.</summary>
		public static readonly RoutedEvent UnselectingEvent = EventManager.RegisterRoutedEvent("Unselecting", RoutingStrategy.Direct, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(WizardPage));

		private static readonly DependencyPropertyKey BackButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("BackButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));
		private static readonly DependencyPropertyKey CancelButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("CancelButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));
		private static readonly DependencyPropertyKey FinishButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("FinishButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));
		private static readonly DependencyPropertyKey HelpButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("HelpButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));
		private static readonly DependencyPropertyKey NextButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("NextButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));

		/// <summary>Identifies the <see cref="WizardPage.BackButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty BackButtonEnabledProperty = DependencyProperty.Register("BackButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonEnabledChanged));
		/// <summary>Identifies the <see cref="WizardPage.BackButtonVisibility"/> dependency property.</summary>
		public static readonly DependencyProperty BackButtonVisibilityProperty = WizardPage.BackButtonVisibilityPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="WizardPage.BackButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty BackButtonVisibleProperty = DependencyProperty.Register("BackButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonVisibleChanged));
		/// <summary>Identifies the <see cref="WizardPage.CancelButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty CancelButtonEnabledProperty = DependencyProperty.Register("CancelButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonEnabledChanged));
		/// <summary>Identifies the <see cref="WizardPage.CancelButtonVisibility"/> dependency property.</summary>
		public static readonly DependencyProperty CancelButtonVisibilityProperty = WizardPage.CancelButtonVisibilityPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="WizardPage.CancelButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty CancelButtonVisibleProperty = DependencyProperty.Register("CancelButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonVisibleChanged));
		/// <summary>Identifies the <see cref="WizardPage.Caption"/> dependency property.</summary>
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(WizardPage), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="WizardPage.Description"/> dependency property.</summary>
		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(WizardPage), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="WizardPage.FinishButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty FinishButtonEnabledProperty = DependencyProperty.Register("FinishButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonEnabledChanged));
		/// <summary>Identifies the <see cref="WizardPage.FinishButtonVisibility"/> dependency property.</summary>
		public static readonly DependencyProperty FinishButtonVisibilityProperty = WizardPage.FinishButtonVisibilityPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="WizardPage.FinishButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty FinishButtonVisibleProperty = DependencyProperty.Register("FinishButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonVisibleChanged));
		/// <summary>Identifies the <see cref="WizardPage.HeaderBackground"/> dependency property.</summary>
		public static readonly DependencyProperty HeaderBackgroundProperty = DependencyProperty.Register("HeaderBackground", typeof(Brush), typeof(WizardPage), new FrameworkPropertyMetadata(SystemColors.WindowBrush, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="WizardPage.HeaderImage"/> dependency property.</summary>
		public static readonly DependencyProperty HeaderImageProperty = DependencyProperty.Register("HeaderImage", typeof(ImageSource), typeof(WizardPage), new FrameworkPropertyMetadata((ImageSource)null, FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="WizardPage.HelpButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty HelpButtonEnabledProperty = DependencyProperty.Register("HelpButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonEnabledChanged));
		/// <summary>Identifies the <see cref="WizardPage.HelpButtonVisibility"/> dependency property.</summary>
		public static readonly DependencyProperty HelpButtonVisibilityProperty = WizardPage.HelpButtonVisibilityPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="WizardPage.HelpButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty HelpButtonVisibleProperty = DependencyProperty.Register("HelpButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonVisibleChanged));
		/// <summary>Identifies the <see cref="WizardPage.NextButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty NextButtonEnabledProperty = DependencyProperty.Register("NextButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonEnabledChanged));
		/// <summary>Identifies the <see cref="WizardPage.NextButtonVisibility"/> dependency property.</summary>
		public static readonly DependencyProperty NextButtonVisibilityProperty = WizardPage.NextButtonVisibilityPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="WizardPage.NextButtonVisible"/> dependency property.</summary>
		public static readonly DependencyProperty NextButtonVisibleProperty = DependencyProperty.Register("NextButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata((bool?)null, OnButtonVisibleChanged));
		/// <summary>Identifies the <see cref="WizardPage.NextPage"/> dependency property.</summary>
		public static readonly DependencyProperty NextPageProperty = DependencyProperty.Register("NextPage", typeof(object), typeof(WizardPage), new FrameworkPropertyMetadata(null, null, CoerceWizardPageReference), ValidateWizardPageReference);
		/// <summary>Identifies the <see cref="WizardPage.PageType"/> dependency property.</summary>
		public static readonly DependencyProperty PageTypeProperty = DependencyProperty.Register("PageType", typeof(WizardPageType), typeof(WizardPage), new FrameworkPropertyMetadata(WizardPageType.Interior, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="WizardPage.PreviousPage"/> dependency property.</summary>
		public static readonly DependencyProperty PreviousPageProperty = DependencyProperty.Register("PreviousPage", typeof(object), typeof(WizardPage), new FrameworkPropertyMetadata(null, null, CoerceWizardPageReference), ValidateWizardPageReference);
		/// <summary>Identifies the <see cref="WizardPage.Title"/> dependency property.</summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(WizardPage), new FrameworkPropertyMetadata(null, ChangeOwnerWindowTitle));

		/// <summary>
		/// Coerces the reference page to an <see cref="int"/> and ensures it is something Next/Previous pages can support.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> which owns the property value.</param>
		/// <param name="value">The property value.</param>
		/// <returns>The coerced value.</returns>
		private static object CoerceWizardPageReference(DependencyObject dependencyObject, object value) {
			if (value is string) {
				string valueAsString = value as string;
				int intValue;
				if (int.TryParse(valueAsString, out intValue))
					return intValue;
			}
			return value;
		}

		/// <summary>
		/// Validates that the specified reference value is a reference type the wizard will understand.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>
		/// True if the value is acceptable; otherwise, false.
		/// </returns>
		private static bool ValidateWizardPageReference(object value) {
			return ((value == null) || (value is WizardPage) || (value is int) || (value is string));
		}

		/// <summary>
		/// Occurs when the wizard is cancelled while this page is selected, generally via a Cancel button click.
		/// </summary>
		[Description("Occurs when the wizard is cancelled while this page is selected, generally via a Cancel button click.")]
		public event RoutedEventHandler Cancel {
			add { this.AddHandler(WizardPage.CancelEvent, value); }
			remove { this.RemoveHandler(WizardPage.CancelEvent, value); }
		}

		/// <summary>
		/// Occurs when the wizard is finished while this page is selected, generally via a Finish button click.
		/// </summary>
		[Description("Occurs when the wizard is finished while this page is selected, generally via a Finish button click.")]
		public event RoutedEventHandler Finish {
			add { this.AddHandler(WizardPage.FinishEvent, value); }
			remove { this.RemoveHandler(WizardPage.FinishEvent, value); }
		}

		/// <summary>
		/// Occurs when help is requested for the wizard while this page is selected, generally via a Help button click.
		/// </summary>
		[Description("Occurs when help is requested for the wizard while this page is selected, generally via a Help button click.")]
		public event RoutedEventHandler Help {
			add { this.AddHandler(WizardPage.HelpEvent, value); }
			remove { this.RemoveHandler(WizardPage.HelpEvent, value); }
		}

		/// <summary>
		/// Occurs after this page is selected.
		/// </summary>
		[Description("Occurs after this page is selected.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> Selected {
			add { this.AddHandler(WizardPage.SelectedEvent, value); }
			remove { this.RemoveHandler(WizardPage.SelectedEvent, value); }
		}

		/// <summary>
		/// Occurs before this page is selected.
		/// </summary>
		[Description("Occurs before this page is selected.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> Selecting {
			add { this.AddHandler(WizardPage.SelectingEvent, value); }
			remove { this.RemoveHandler(WizardPage.SelectingEvent, value); }
		}

		/// <summary>
		/// Occurs after this page is unselected.
		/// </summary>
		[Description("Occurs after this page is unselected.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> Unselected {
			add { this.AddHandler(WizardPage.UnselectedEvent, value); }
			remove { this.RemoveHandler(WizardPage.UnselectedEvent, value); }
		}

		/// <summary>
		/// Occurs before this page is unselected.
		/// </summary>
		[Description("Occurs before this page is unselected.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> Unselecting {
			add { this.AddHandler(WizardPage.UnselectingEvent, value); }
			remove { this.RemoveHandler(WizardPage.UnselectingEvent, value); }
		}

		/// <summary>
		/// A static constructor to initialize the type.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static WizardPage() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardPage), new FrameworkPropertyMetadata(typeof(WizardPage)));
			KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof(WizardPage), new FrameworkPropertyMetadata(KeyboardNavigationMode.Contained));
			IsTabStopProperty.OverrideMetadata(typeof(WizardPage), new FrameworkPropertyMetadata(false));
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(WizardPage), new FrameworkPropertyMetadata(KeyboardNavigationMode.Local));
		}

		/// <summary>
		/// Called for dependency properties which influence built-in command states.
		/// </summary>
		internal static void OnButtonEnabledChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
			if (e.OldValue != e.NewValue)
				CommandManager.InvalidateRequerySuggested();
		}

		/// <summary>
		/// Called when a property that determines whether a button is visible changes.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> with the changed property.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> which contains the event data.</param>
		internal static void OnButtonVisibleChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
			if (e.OldValue != e.NewValue) {
				WizardPage wizardPage = dependencyObject as WizardPage;
				if (dependencyObject is Wizard)
					wizardPage = ((Wizard)dependencyObject).SelectedPage;
				if (wizardPage != null)
					wizardPage.EnsureButtonVisibilities();
			}
		}

		/// <summary>
		/// Called when a <see cref="Wizard"/> property that enables a button changes.
		/// </summary>
		internal static void OnWizardButtonEnabledChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
			OnButtonEnabledChanged(dependencyObject, e);
		}

		/// <summary>
		/// Called when a <see cref="Wizard"/> property that shows a button changes.
		/// </summary>
		internal static void OnWizardButtonVisibleChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
			OnButtonVisibleChanged(dependencyObject, e);
		}

		/// <summary>
		/// Is called when a dependency property on this class changes.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject"/> with the changed property.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> which contains the event data.</param>
		private static void ChangeOwnerWindowTitle(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
			WizardPage wizardPage = (WizardPage)dependencyObject;
			if (wizardPage.Wizard != null)
				wizardPage.Wizard.UpdateWindowTitle();
		}

		/// <summary>
		/// Makes the header part the element that labels the page for UI automation.
		/// </summary>
		internal void AssignHeaderControl() {
			this.ApplyTemplate();
			System.Windows.Automation.AutomationProperties.SetLabeledBy(this, this.Header);
		}

		/// <summary>
		/// Ensures the visibility dependency properties are up to date.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal void EnsureButtonVisibilities() {
			bool? backButtonVisible = this.BackButtonVisible;
			if (backButtonVisible != null)
				this.SetValue(WizardPage.BackButtonVisibilityPropertyKey, ((bool)(backButtonVisible)) ? Visibility.Visible : Visibility.Collapsed);
			else {
				if (this.Wizard != null)
					this.SetValue(WizardPage.BackButtonVisibilityPropertyKey, (this.Wizard.BackButtonVisible ? Visibility.Visible : Visibility.Collapsed));
			}

			bool? cancelButtonVisible = this.CancelButtonVisible;
			if (cancelButtonVisible != null)
				this.SetValue(WizardPage.CancelButtonVisibilityPropertyKey, ((bool)(cancelButtonVisible)) ? Visibility.Visible : Visibility.Collapsed);
			else {
				if (this.Wizard != null)
					this.SetValue(WizardPage.CancelButtonVisibilityPropertyKey, (this.Wizard.CancelButtonVisible ? Visibility.Visible : Visibility.Collapsed));
			}

			bool? finishButtonVisible = this.FinishButtonVisible;
			if (finishButtonVisible != null)
				this.SetValue(WizardPage.FinishButtonVisibilityPropertyKey, ((bool)(finishButtonVisible)) ? Visibility.Visible : Visibility.Collapsed);
			else {
				if (this.Wizard != null)
					this.SetValue(WizardPage.FinishButtonVisibilityPropertyKey, (this.Wizard.FinishButtonVisible ? Visibility.Visible : Visibility.Collapsed));
			}

			bool? helpButtonVisible = this.HelpButtonVisible;
			if (helpButtonVisible != null)
				this.SetValue(WizardPage.HelpButtonVisibilityPropertyKey, ((bool)(helpButtonVisible)) ? Visibility.Visible : Visibility.Collapsed);
			else {
				if (this.Wizard != null)
					this.SetValue(WizardPage.HelpButtonVisibilityPropertyKey, (this.Wizard.HelpButtonVisible ? Visibility.Visible : Visibility.Collapsed));
			}
      
			bool? nextButtonVisible = this.NextButtonVisible;
			if (nextButtonVisible != null)
				this.SetValue(WizardPage.NextButtonVisibilityPropertyKey, ((bool)(nextButtonVisible)) ? Visibility.Visible : Visibility.Collapsed);
			else {
				if (this.Wizard != null)
					this.SetValue(WizardPage.NextButtonVisibilityPropertyKey, (this.Wizard.NextButtonVisible ? Visibility.Visible : Visibility.Collapsed));
			}
		}

		/// <summary>
		/// Gets or sets whether the page's back buttons are enabled.
		/// </summary>
		public bool? BackButtonEnabled {
			get { return (bool?)this.GetValue(WizardPage.BackButtonEnabledProperty); }
			set { this.SetValue(WizardPage.BackButtonEnabledProperty, value);}
		}

		/// <summary>
		/// Gets the display visibility of any back buttons.
		/// </summary>
		public Visibility BackButtonVisibility {
			get { return (Visibility)this.GetValue(WizardPage.BackButtonVisibilityProperty); }
		}

		/// <summary>
		/// Gets or sets whether the page should display back buttons.
		/// </summary>
		public bool? BackButtonVisible {
			get { return (bool?)this.GetValue(WizardPage.BackButtonVisibleProperty); }
			set { this.SetValue(WizardPage.BackButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the page's cancel buttons are enabled.
		/// </summary>
		public bool? CancelButtonEnabled {
			get { return (bool?)this.GetValue(WizardPage.CancelButtonEnabledProperty); }
			set { this.SetValue(WizardPage.CancelButtonEnabledProperty, value); }
		}

		/// <summary>
		/// Gets the display visibility of any Cancel buttons.
		/// </summary>
		public Visibility CancelButtonVisibility {
			get { return (Visibility)this.GetValue(WizardPage.CancelButtonVisibilityProperty); }
		}

		/// <summary>
		/// Gets or sets whether the page should display cancel buttons.
		/// </summary>
		public bool? CancelButtonVisible {
			get { return (bool?)this.GetValue(WizardPage.CancelButtonVisibleProperty); }
			set { this.SetValue(WizardPage.CancelButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the caption to show in the header.
		/// </summary>
		[Localizability(LocalizationCategory.Title)]
		public string Caption {
			get { return (string)this.GetValue(WizardPage.CaptionProperty); }
			set { this.SetValue(WizardPage.CaptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the description to show in the header.
		/// </summary>
		[Localizability(LocalizationCategory.Text)]
		public string Description {
			get { return (string)this.GetValue(WizardPage.DescriptionProperty); }
			set { this.SetValue(WizardPage.DescriptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the page's finish buttons are enabled.
		/// </summary>
		public bool? FinishButtonEnabled {
			get { return (bool?)this.GetValue(WizardPage.FinishButtonEnabledProperty); }
			set { this.SetValue(WizardPage.FinishButtonEnabledProperty, value); }
		}

		/// <summary>
		/// Gets the display visibility of any Finish buttons.
		/// </summary>
		public Visibility FinishButtonVisibility {
			get { return (Visibility)this.GetValue(WizardPage.FinishButtonVisibilityProperty); }
		}

		/// <summary>
		/// Gets or sets whether the page should display finish buttons.
		/// </summary>
		public bool? FinishButtonVisible {
			get { return (bool?)this.GetValue(WizardPage.FinishButtonVisibleProperty); }
			set { this.SetValue(WizardPage.FinishButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets the header part.
		/// </summary>
		public Panel Header {
			get { return (this.GetTemplateChild(WizardPage.HeaderPartName) as Panel); }
		}

		/// <summary>
		/// Gets or sets the header background <see cref="Brush"/>.
		/// </summary>
		public Brush HeaderBackground {
			get { return (Brush)this.GetValue(WizardPage.HeaderBackgroundProperty); }
			set { this.SetValue(WizardPage.HeaderBackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="ImageSource"/> to display in a header for a page with a <see cref="WizardPageType.Welcome"/> or <see cref="WizardPageType.Finish"/> page type.
		/// </summary>
		public ImageSource HeaderImage {
			get { return (ImageSource)this.GetValue(WizardPage.HeaderImageProperty); }
			set { this.SetValue(WizardPage.HeaderImageProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the page's Help buttons are enabled.
		/// </summary>
		public bool? HelpButtonEnabled {
			get { return (bool?)this.GetValue(WizardPage.HelpButtonEnabledProperty); }
			set { this.SetValue(WizardPage.HelpButtonEnabledProperty, value); }
		}

		/// <summary>
		/// Gets the display visibility of any Help buttons.
		/// </summary>
		public Visibility HelpButtonVisibility {
			get { return (Visibility)this.GetValue(WizardPage.HelpButtonVisibilityProperty); }
		}

		/// <summary>
		/// Gets or sets whether the page should display Help buttons.
		/// </summary>
		public bool? HelpButtonVisible {
			get { return (bool?)this.GetValue(WizardPage.HelpButtonVisibleProperty); }
			set { this.SetValue(WizardPage.HelpButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the page is selected.
		/// </summary>
		public bool IsSelected {
			get {
				if (this.Wizard != null)
					return (this.Wizard.SelectedPage == this);
				else return false;
			}
			set { if ((this.Wizard != null) && (value)) this.Wizard.SelectedPage = this; }
		}

		/// <summary>
		/// Gets or sets whether the page's next buttons are enabled.
		/// </summary>
		public bool? NextButtonEnabled {
			get { return (bool?)this.GetValue(WizardPage.NextButtonEnabledProperty); }
			set { this.SetValue(WizardPage.NextButtonEnabledProperty, value); }
		}

		/// <summary>
		/// Gets the display visibility of any Next buttons.
		/// </summary>
		public Visibility NextButtonVisibility {
			get { return (Visibility)this.GetValue(WizardPage.NextButtonVisibilityProperty); }
		}

		/// <summary>
		/// Gets or sets whether the page should display next buttons.
		/// </summary>
		public bool? NextButtonVisible {
			get { return (bool?)this.GetValue(WizardPage.NextButtonVisibleProperty); }
			set { this.SetValue(WizardPage.NextButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the page which the Next button should direct to.
		/// </summary>
		public object NextPage {
			get { return this.GetValue(WizardPage.NextPageProperty); }
			set { this.SetValue(WizardPage.NextPageProperty, value); }
		}

		/// <summary>
		/// Raises the <see cref="WizardPage.Cancel"/> routed event.
		/// </summary>
		protected internal virtual void OnCancel(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Creates an automation peer for the current instance.
		/// </summary>
		/// <returns>An automation peer.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new WizardPageWrapperAutomationPeer(this);
		}

		/// <summary>
		/// Raises the <see cref="WizardPage.Finish"/> routed event.
		/// </summary>
		protected internal virtual void OnFinish(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="WizardPage.Help"/> routed event.
		/// </summary>
		protected internal virtual void OnHelp(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}
		/// <summary>
		/// Raises the <see cref="WizardPage.Selected"/> routed event.
		/// </summary>
		protected internal virtual void OnSelected(WizardSelectedPageChangeEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="WizardPage.Selecting"/> routed event.
		/// </summary>
		protected internal virtual void OnSelecting(WizardSelectedPageChangeEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="WizardPage.Unselected"/> routed event.
		/// </summary>
		protected internal virtual void OnUnselected(WizardSelectedPageChangeEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="WizardPage.Unselecting"/> routed event.
		/// </summary>
		protected internal virtual void OnUnselecting(WizardSelectedPageChangeEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Gets or sets the page type.
		/// </summary>
		public WizardPageType PageType {
			get { return (WizardPageType)this.GetValue(WizardPage.PageTypeProperty); }
			set { this.SetValue(WizardPage.PageTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the page which the Previous button should direct to.
		/// </summary>
		public object PreviousPage {
			get { return this.GetValue(WizardPage.PreviousPageProperty); }
			set { this.SetValue(WizardPage.PreviousPageProperty, value); }
		}

		/// <summary>
		/// Gets or sets the title for the page.
		/// </summary>
		[Localizability(LocalizationCategory.Title)]
		public string Title {
			get { return (string)this.GetValue(WizardPage.TitleProperty); }
			set { this.SetValue(WizardPage.TitleProperty, value); }
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </returns>
		public override string ToString() {
			// Use the name
			if (this.Name != null)
				return "{WizardPage: " + this.Name + "}";
			
			return base.ToString();
		}

		/// <summary>
		/// Gets the <see cref="Wizard"/> that owns the page.
		/// </summary>
		public Wizard Wizard {
			get { return (ItemsControl.ItemsControlFromItemContainer(this) as Wizard); }
		}
	}
}
