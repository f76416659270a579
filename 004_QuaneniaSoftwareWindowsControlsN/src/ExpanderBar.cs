using QuaneniaSoftware.Products;
using QuaneniaSoftware.Products.Navigation;
using QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Themes;
using QuaneniaSoftware.Windows.Themes;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
	/// <summary>
	/// Represents a navigation control that contains <c>Expander</c> elements that can expand and collapse.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "The contained disposable object is disposed on unload.")]
	public abstract class ExpanderBar : Selector {

		private QuaneniaLicenseToken licenseToken;
		
		// DependencyProperty Members
		/// <summary>
		/// Identifies the <see cref="CanExpandMultiple"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanExpandMultipleProperty;
		
		/// <summary>
		/// Identifies the <see cref="Theme"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ThemeProperty;

		/// <summary>
		/// Initializes static members of the <see cref="ExpanderBar"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ExpanderBar() {
			// Register dependency properties
			CanExpandMultipleProperty = DependencyProperty.Register("CanExpandMultiple", typeof(bool), typeof(ExpanderBar), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnCanExpandMultiplePropertyChanged)));
			ThemeProperty = ThemeManager.ThemeProperty.AddOwner(typeof(ExpanderBar));

			// Override metadata for inherited dependency properties
			IsTabStopProperty.OverrideMetadata(typeof(ExpanderBar), new FrameworkPropertyMetadata(false));
			ItemsPanelProperty.OverrideMetadata(typeof(ExplorerBar), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)))));
			FocusableProperty.OverrideMetadata(typeof(ExpanderBar), new FrameworkPropertyMetadata(false));
			SnapsToDevicePixelsProperty.OverrideMetadata(typeof(ExpanderBar), new FrameworkPropertyMetadata(true));

			// Register class handlers
			EventManager.RegisterClassHandler(typeof(ExpanderBar), Expander.CollapsedEvent, new RoutedEventHandler(ExpanderBar_OnExpanderCollapsed));
			EventManager.RegisterClassHandler(typeof(ExpanderBar), Expander.ExpandedEvent, new RoutedEventHandler(ExpanderBar_OnExpanderExpanded));

			// Register the themed resource dictionaries for the Navigation assembly
			new NavigationAssemblyThemedResourceDictionaryRegistrar().Register();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExpanderBar"/> class.
		/// </summary>
		protected ExpanderBar() {
			// Load/Unload for licensing
			AddHandler(LoadedEvent, new RoutedEventHandler(ExpanderBar_OnLoaded));
			AddHandler(UnloadedEvent, new RoutedEventHandler(ExpanderBar_OnUnloaded));
		}

		/// <summary>
		/// Expands the selected item.
		/// </summary>
		private void ExpandSelectedItem() {
			// Validate that we have a selected index
			if (SelectedIndex == -1)
				return;

			// Get the panel container for the index
			Expander panelContainer = ItemContainerGenerator.ContainerFromIndex(SelectedIndex) as Expander;
			if (panelContainer != null) {
				if (!panelContainer.IsExpanded)
					panelContainer.IsExpanded = true;
			}
		}

		/// <summary>
		/// Called when the <see cref="CanExpandMultiple"/> property has changed.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> the property exists on.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnCanExpandMultiplePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// Validate that only one expander may be expanded
			ExpanderBar expanderBar = (ExpanderBar)d;
			if (expanderBar.CanExpandMultiple)
				return;

			// Keep the first expanded container and collapse the others
			bool firstExpanderExpanded = false;
			for (int i = 0; i < expanderBar.Items.Count; i++) {
				// Get the panel container for the index
				Expander panelContainer = expanderBar.ItemContainerGenerator.ContainerFromIndex(i) as Expander;
				if ((panelContainer != null) && (panelContainer.IsExpanded)) {
					if (firstExpanderExpanded)
						panelContainer.IsExpanded = false;
					else
						firstExpanderExpanded = true;
				}
			}
		}

		/// <summary>
		/// Called when an <see cref="Expander"/> is collapsed.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		private static void ExpanderBar_OnExpanderCollapsed(object sender, RoutedEventArgs e) {
			// Validate the original source is a valid child
			Expander panelContainer = e.OriginalSource as Expander;
			if (panelContainer == null)
				return;

			// Validate that the container is a child
			ExpanderBar expanderBar = (ExpanderBar)sender;
			if (ItemsControl.ItemsControlFromItemContainer(panelContainer) != expanderBar)
				return;

			// Get the index
			int index = expanderBar.ItemContainerGenerator.IndexFromContainer(panelContainer);

			// If the selected item was collapsed, update the selection
			if (expanderBar.SelectedIndex == index)
				expanderBar.OnWantsToSelect(index);
		}

		/// <summary>
		/// Called when an <see cref="Expander"/> is expanded.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		private static void ExpanderBar_OnExpanderExpanded(object sender, RoutedEventArgs e) {
			// Validate the original source is a valid child
			Expander panelContainer = e.OriginalSource as Expander;
			if (panelContainer == null)
				return;

			// Validate that the container is a child
			ExpanderBar expanderBar = (ExpanderBar)sender;
			if (ItemsControl.ItemsControlFromItemContainer(panelContainer) != expanderBar)
				return;

			// Get the index
			int index = expanderBar.ItemContainerGenerator.IndexFromContainer(panelContainer);

			// Set the selected index
			if (expanderBar.SelectedIndex != index)
				expanderBar.SelectedIndex = index;

			// If we don't support expanding multiple, close any other open containers
			if (!expanderBar.CanExpandMultiple) {
				for (int i = 0; i < expanderBar.Items.Count; i++) {
					// Get the panel container for the index
					Expander otherContainer = expanderBar.ItemContainerGenerator.ContainerFromIndex(i) as Expander;
					if ((otherContainer != null) && (otherContainer.IsExpanded) && (otherContainer != panelContainer))
						otherContainer.IsExpanded = false;
				}
			}
		}

		/// <summary>
		/// Called when the control has been loaded within the visual tree.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		private void ExpanderBar_OnLoaded(object sender, RoutedEventArgs e) {
			// Request a license
			licenseToken = new NavigationLicenseToken(this);

			// Expand the selected item
			ExpandSelectedItem();
		}

		/// <summary>
		/// Called when the control has been unloaded from the visual tree.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		private void ExpanderBar_OnUnloaded(object sender, RoutedEventArgs e) {
			// Dispose of the license token
			if (licenseToken != null) {
				licenseToken.Dispose();
				licenseToken = null;
			}
		}

		/// <summary>
		/// Called when the selection needs to move away from the specified index.
		/// </summary>
		/// <param name="index">The index to move away from.</param>
		private void OnWantsToSelect(int index) {
			int selectedIndex = -1;

			// Find the first other expanded container
			for (int i = 0; i < Items.Count; i++) {
				if (i == index)
					continue;

				// Get the panel container for the index
				Expander panelContainer = ItemContainerGenerator.ContainerFromIndex(i) as Expander;
				if ((panelContainer != null) && (panelContainer.IsExpanded)) {
					selectedIndex = i;
					break;
				}
			}

			// If only one container can be expanded, make sure another item is selected
			if ((selectedIndex == -1) && (!CanExpandMultiple)) {
				if ((Items.Count > 0) && (index != 0))
					selectedIndex = 0;
				else if ((Items.Count > 1) && (index != 1))
					selectedIndex = 1;
			}

			// Set the selected index
			SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Gets or sets whether multiple <see cref="Expander"/> elements can be expanded at the same time.
		/// </summary>
		public bool CanExpandMultiple {
			get { return (bool)GetValue(CanExpandMultipleProperty); }
			set { SetValue(CanExpandMultipleProperty, value); }
		}

		/// <summary>
		/// Creates or identifies the container element used to display the specified item.
		/// </summary>
		/// <returns>Returns the <c>Expander</c> element container.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new Expander();
		}
		
		/// <summary>
		/// Determines whether the specified item is (or is eligible to be) its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns>
		/// <c>true</c> if the item is (or is eligible to be) its own container; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return item is Expander;
		}

		/// <summary>
		/// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <c>ApplyTemplate</c>.
		/// </summary>
		public override void OnApplyTemplate() {
			// Call the base method
			base.OnApplyTemplate();

			// Update the selection from the expanded items
			OnWantsToSelect(-1);
		}
		
		/// <summary>
		/// Returns class-specific <c>AutomationPeer</c> implementations for the automation infrastructure.
		/// </summary>
		/// <returns>
		/// The class-specific <c>AutomationPeer</c> subclass to return.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new ExpanderBarAutomationPeer(this);
		}
		
		/// <summary>
		/// Called when the <see cref="Selector.SelectedItem"/> property has changed.
		/// </summary>
		/// <param name="e">The <see cref="SelectionChangedEventArgs"/> that contains the event data.</param>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			// Call the base method
			base.OnSelectionChanged(e);
			
			// Expand the selected item
			ExpandSelectedItem();

			// Notify when the license is not valid
			if ((!IsLoaded) || (licenseToken == null) || (licenseToken.IsValid) || (SelectedIndex <= 0))
				return;

			string message = "";
			if (BrowserInteropHelper.IsBrowserHosted)
				message = message + Environment.NewLine + Environment.NewLine + "";
			MessageBox.Show(message, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
		}
		
		/// <summary>
		/// Shows an About window for the product.
		/// </summary>
		public void ShowAboutWindow() {
			if (licenseToken != null)
				licenseToken.ShowAboutWindow();
		}

		/// <summary>
		/// Gets or sets the theme.
		/// </summary>
		[Localizability(LocalizationCategory.NeverLocalize)]
		public string Theme {
			get { return (string)GetValue(ThemeProperty); }
			set { SetValue(ThemeProperty, value); }
		}
	}
}
