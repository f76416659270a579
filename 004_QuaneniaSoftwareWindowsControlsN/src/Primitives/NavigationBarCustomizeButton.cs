namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives
{
	using QuaneniaSoftware.Windows;
	using QuaneniaSoftware.Windows.Controls;
	using QuaneniaSoftware.Windows.Media;
	using QuaneniaSoftware.Products.Navigation;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Automation;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Interop;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;

	/// <summary>
	/// Represents the customize button of the <see cref="NavigationBar"/>.
	/// </summary>
	public class NavigationBarCustomizeButton : Button {
		private ContextMenu _contextMenu;
		private static readonly DependencyPropertyKey IsPopupOpenPropertyKey = DependencyProperty.RegisterReadOnly(global::Module.a("tzUhwC/KdyC6J/CPhCtIRpMWxUgt1UG9fFOgS4o0+f/s", 18), typeof(bool), typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(false));
		/// <summary>
		/// Identifies the IsPopupOpen dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenProperty = IsPopupOpenPropertyKey.DependencyProperty;

		/// <summary>
		/// Initializes static members of the <see cref="NavigationBarCustomizeButton"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static NavigationBarCustomizeButton() {
			// Set automation properties
			System.Windows.Automation.AutomationProperties.NameProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(global::Module.a("", 18)));
			
			// Override metadata
			Control.IsTabStopProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(typeof(NavigationBarCustomizeButton)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(false));
			UIElement.SnapsToDevicePixelsProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Provides the custom placements of the context menu.
		/// </summary>
		/// <param name="popupSize"></param>
		/// <param name="targetSize"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		private CustomPopupPlacement[] CustomPopupPlacementCallback(Size popupSize, Size targetSize, Point offset) {
			// Right-to-left
			if (FlowDirection == FlowDirection.RightToLeft) {
				CustomPopupPlacement preferredPlacement = new CustomPopupPlacement(new Point(-targetSize.Width - popupSize.Width, targetSize.Height / 2), PopupPrimaryAxis.Horizontal);
				CustomPopupPlacement fallbackPlacement = new CustomPopupPlacement(new Point(0, targetSize.Height / 2), PopupPrimaryAxis.Horizontal);
				return new CustomPopupPlacement[] { preferredPlacement, fallbackPlacement };
			}
			
			// Left-to-right
			else {
				CustomPopupPlacement preferredPlacement = new CustomPopupPlacement(new Point(targetSize.Width, targetSize.Height / 2), PopupPrimaryAxis.Horizontal);
				CustomPopupPlacement fallbackPlacement = new CustomPopupPlacement(new Point(-popupSize.Width, targetSize.Height / 2), PopupPrimaryAxis.Horizontal);
				return new CustomPopupPlacement[] { preferredPlacement, fallbackPlacement };
			}
		}
		
		private void contextMenu_Closed(object sender, RoutedEventArgs e) {
			ContextMenu contextMenu = (ContextMenu)sender;
			IsPopupOpen = false;
			_contextMenu = null;
			contextMenu.Closed -= contextMenu_Closed;
		}

		/// <summary>
		/// Creates the context menu.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		private void CreateContextMenu() {
			// Create the native context menu items
			NavigationBar navigationBar = (NavigationBar)VisualTreeHelperExtended.GetAncestor(this, typeof(NavigationBar));
			if (navigationBar != null) {
				
				// Detach from any previous context menu
				if (_contextMenu != null)
					_contextMenu.Closed -= contextMenu_Closed;
				
				// Create initial context menu items
				MenuItem menuItem;
				Image image;
				_contextMenu = new ContextMenu();
				_contextMenu.PlacementTarget = this;
				_contextMenu.Placement = PlacementMode.Custom;
				_contextMenu.CustomPopupPlacementCallback = CustomPopupPlacementCallback;
				menuItem = new MenuItem();
				menuItem.Command = NavigationBarCommands.ShowMorePanes;
				menuItem.CommandTarget = navigationBar;
				image = new Image();
				// Use a relative location
				image.Source = new BitmapImage(new Uri("/QuaneniaSoftware.Navigation.Wpf30;component/Resources/Images/ShowMoreButtons.png", UriKind.Relative));
				menuItem.Icon = image;
				_contextMenu.Items.Add(menuItem);
				menuItem = new MenuItem();
				menuItem.Command = NavigationBarCommands.ShowFewerPanes;
				menuItem.CommandTarget = navigationBar;
				image = new Image();
				image.Source = new BitmapImage(new Uri("/QuaneniaSoftware.Navigation.Wpf30;component/Resources/Images/ShowFewerButtons.png", UriKind.Relative));
				menuItem.Icon = image;
				_contextMenu.Items.Add(menuItem);
				if (!BrowserInteropHelper.IsBrowserHosted) {
					menuItem = new MenuItem();
					menuItem.Command = NavigationBarCommands.ShowOptionsWindow;
					menuItem.CommandTarget = navigationBar;
					menuItem.Header = String.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.UINavigationBarCustomizeMenuItemOptionsText), navigationBar.Title);
					_contextMenu.Items.Add(menuItem);
				}
				
				// Create the add/remove buttons menu item
				MenuItem addRemoveMenuItem = new MenuItem();
				addRemoveMenuItem.Header = SR.GetString(SRName.UINavigationBarCustomizeMenuItemAddRemoveButtonsText);
				_contextMenu.Items.Add(addRemoveMenuItem);
				
				// Add a toggle item for each pane and collect the visible panes that don't fit
				List<NavigationPane> overflowPanes = new List<NavigationPane>();
				for (int index = 0; index < navigationBar.Items.Count; index++) {
					NavigationPane pane = navigationBar.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
					if (pane == null)
						continue;
					
					menuItem = new MenuItem();
					menuItem.Command = NavigationBarCommands.TogglePaneVisibility;
					menuItem.CommandParameter = pane;
					menuItem.CommandTarget = navigationBar;
					menuItem.IsCheckable = true;
					menuItem.IsChecked = (pane.Visibility == Visibility.Visible);
					menuItem.Header = pane.Title;
					ImageSource imageSource = pane.ImageSourceSmall ?? pane.ImageSourceLarge;
					if (imageSource != null) {
						image = new Image();
						image.Source = imageSource;
						menuItem.Icon = image;
					}
					addRemoveMenuItem.Items.Add(menuItem);
					
					if (pane.Visibility == Visibility.Visible) {
						Size desiredSize = pane.DesiredSize;
						if ((desiredSize.Height == 0) || (pane.ActualHeight == 0))
							overflowPanes.Add(pane);
					}
				}
				
				// Add a select item for each pane that doesn't fit
				if (overflowPanes.Count > 0) {
					_contextMenu.Items.Add(new Separator());
					foreach (NavigationPane pane in overflowPanes) {
						menuItem = new MenuItem();
						menuItem.Command = NavigationBarCommands.SelectPane;
						menuItem.CommandParameter = pane;
						menuItem.CommandTarget = navigationBar;
						menuItem.Header = pane.Title;
						ImageSource imageSource = pane.ImageSourceSmall ?? pane.ImageSourceLarge;
						if (imageSource != null) {
							image = new Image();
							image.Source = imageSource;
							menuItem.Icon = image;
						}
						menuItem.IsEnabled = pane.IsEnabled;
						_contextMenu.Items.Add(menuItem);
					}
				}
				
				// Raise an event to allow customization of the customize button's context menu
				ContextMenuItemRoutedEventArgs eventArgs = new ContextMenuItemRoutedEventArgs(_contextMenu, NavigationBar.CustomizeButtonClickEvent, navigationBar);
				navigationBar.OnCustomizeButtonClick(eventArgs);
				
				// Show the context menu if it still has items
				if ((eventArgs.Item != null) && (eventArgs.Item.Items.Count > 0)) {
					
					// Indicate that the popup is open
					IsPopupOpen = true;

					// Set context menu reference
					_contextMenu = eventArgs.Item;
					_contextMenu.Closed += contextMenu_Closed;

					// Open the context menu
					_contextMenu.IsOpen = true;
				}
				else _contextMenu = null;
			}
		}
		
		/// <summary>
		/// Gets or sets if the popup is open.
		/// </summary>
		/// <value>If <c>true</c>, the popup is open; otherwise <c>false</c>.</value>
		public bool IsPopupOpen {
			get { return (bool)GetValue(IsPopupOpenProperty); }
			private set { SetValue(IsPopupOpenPropertyKey, value); }
		}
		
		/// <summary>
		/// Called when a <see cref="Button"/> is clicked.
		/// </summary>
		protected override void OnClick() {
			base.OnClick();
			
			// Create the context menu
			CreateContextMenu();
		}
	}
}
