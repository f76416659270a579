#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using QuaneniaSoftware.Products.Navigation;

namespace QuaneniaSoftware.Windows.Controls.Navigation{
	// This class handles managing the display of a NavigationBar's NavigationPanes
	[SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", MessageId = "IComponentConnector.Connect")]
	internal class NavigationBarOptionsWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector{
		
		// Fields
		private NavigationBar navigationBar;
		private DeferrableObservableCollection<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem> navigationPaneProperties = new DeferrableObservableCollection<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem>();
		internal ListBox _navigationPaneList;
		internal Button _navigationPaneUpButton;
		internal Button _navigationPaneDownButton;
		private bool _contentLoaded;

		// Methods

		// Initializes a new instance of the NavigationBarOptionsWindow class
		internal NavigationBarOptionsWindow(NavigationBar navigationBar) : base() {
			// Hold onto the NavigationBar
			this.navigationBar = navigationBar;
			
			// Configure the window
			this.Title = SR.GetString(SRName.UINavigationBarOptionsWindowTitle, new object[] { navigationBar.Title });
			
			// Initialize components
			this.InitializeComponent();
		}
		
		// Populates the navigation pane list
		private void ApplyNavigationPaneChanges(){
			ListBox _navigationPaneList = this._navigationPaneList;

  		  _navigationPaneList.ItemsSource = this.navigationPaneProperties;
			
			for ( int index = 0; index < this.navigationPaneProperties.Count; index++ ) {
				// Select the first active navigation pane
				if ( this.navigationPaneProperties[index].Pane.IsExpanded ){
					_navigationPaneList.SelectedIndex = index;
					break;
				}
			}

			// Update the UI
			this.UpdateUI();
		}
		
		// Configures the NavigationBarPanes with the ordered list
		private void ApplyOrderedNavigationPanes(ICollection<NavigationPane> orderedNavigationPanes){
			// Remember the selected navigation pane
			NavigationPane selectedNavigationPane = this.navigationBar.SelectedItem as NavigationPane;
			
			// Configure the NavigationBar
			if ( this.navigationBar.ItemsSource == null )
				this.navigationBar.Items.Clear();
			this.navigationBar.ItemsSource = orderedNavigationPanes;
			
			// Restore the selected navigation pane
			if ( selectedNavigationPane != null )
				this.navigationBar.SelectedItem = selectedNavigationPane;
		}
		
		// Handles the Click event of the downButton control
		private void downButton_Click(object sender, System.EventArgs e) {
			int selectedIndex = this._navigationPaneList.SelectedIndex;
			
			if ( selectedIndex < this._navigationPaneList.Items.Count - 1 )
				this.navigationPaneProperties.Move(this._navigationPaneList.SelectedIndex, this._navigationPaneList.SelectedIndex + 1);

			this.UpdateUI();
		}
		
		// Handles the SelectionChanged event of the _navigationPaneList control
		private void _navigationPaneList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			this.UpdateUI();
		}
		
		// Handles the Click event of the okayButton control
		private void okayButton_Click(object sender, System.EventArgs e) {
			List<NavigationPane> orderedNavigationPanes = new List<NavigationPane>();
			
			foreach ( QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem item in this.navigationPaneProperties ){
				// Configure the navigation pane visibility
				item.Pane.Visibility = item.Active ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
				orderedNavigationPanes.Add(item.Pane);
			}
			
			// Apply the ordered navigation panes
			this.ApplyOrderedNavigationPanes(orderedNavigationPanes);
			
			// Close the window
			this.Close();
		}
		
		// Handles the Click event of the resetButton control
		private void resetButton_Click(object sender, System.EventArgs e) {
			// Restore the default visibility
			List<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem> orderedItems = new List<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem>();
			
			foreach ( QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem item in this.navigationPaneProperties ){
				item.Active = item.Pane.DefaultVisibility == System.Windows.Visibility.Visible;
				orderedItems.Add(item);
			}
			
			// Arrange items by DefaultSortOrder
			orderedItems.Sort(new DefaultSortOrderComparer());
			
			// Configure the navigation pane list
			this.navigationPaneProperties.Clear();
			foreach ( QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem item in orderedItems ){
				this.navigationPaneProperties.Add(item);
			}

			// Update the UI
			this.ApplyNavigationPaneChanges();
		}
		
		// Updates the UI
		private void UpdateUI(){
			// Configure buttons based on selection
			this._navigationPaneUpButton.IsEnabled = this._navigationPaneList.SelectedIndex > 0;
			this._navigationPaneDownButton.IsEnabled = (this._navigationPaneList.SelectedIndex >= 0) && (this._navigationPaneList.SelectedIndex < this._navigationPaneList.Items.Count - 1);
		}
		
		#region Auto-Configured Event Handlers

		// Occurs after the template is applied
		public override void OnApplyTemplate() {
			// Call base implementation
			base.OnApplyTemplate();

			// Build the navigation pane properties
			this.navigationPaneProperties.Clear();
			for ( int index = 0; index < this.navigationBar.Items.Count; index++ ){
				NavigationPane pane = this.navigationBar.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
				if ( pane != null ){
					QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem item = new QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem();
					item.Pane = pane;
					item.Active = pane.Visibility == System.Windows.Visibility.Visible;
					item.Title = pane.Title;

					this.navigationPaneProperties.Add(item);
				}
			}			
			
			// Update the UI
			this.ApplyNavigationPaneChanges();
		}
		
		// Initializes the UI components
		[DebuggerNonUserCode()]
		public void InitializeComponent() {
			if (_contentLoaded) {
				return;
			}
			_contentLoaded = true;
			System.Uri resourceLocater = new System.Uri(global::Module.a("ÿ\b\0\0\u0006ç\u001dÜ%õß\ufff4\u001f1ÿ±ì", 6), System.UriKind.Relative);
			System.Windows.Application.LoadComponent(this, resourceLocater);
		}

		// Attaches events and names to compiled content.
		[DebuggerNonUserCode(), SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"), EditorBrowsable(EditorBrowsableState.Never)]
		void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
			switch (connectionId) {
				case 4:
					// <event> (Event) :  RoutedEventHandler (Button:Button) 
					((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.resetButton_Click);
					return;
				case 2:
					// _navigationPaneUpButton (Property#) :  Button (Button:Button) = (Button)target
					this._navigationPaneUpButton = ((System.Windows.Controls.Button)(target));
					
					// <event> (Event) :  RoutedEventHandler (Button:Button) 
					this._navigationPaneUpButton.Click += new System.Windows.RoutedEventHandler(this.upButton_Click);
					return;
				case 5:
					// <event> (Event) :  RoutedEventHandler (Button:Button) 
					((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.okayButton_Click);
					return;
				case 1:
					// _navigationPaneList (Property#) :  ListBox (ListBox:List) = (ListBox)target
					this._navigationPaneList = ((System.Windows.Controls.ListBox)(target));
					
					// <event> (Event) :  SelectionChangedEventHandler (ListBox:List) 
					this._navigationPaneList.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this._navigationPaneList_SelectionChanged);
					return;
				case 3:
					// _navigationPaneDownButton (Property#) :  Button (Button:Button) = (Button)target
					this._navigationPaneDownButton = ((System.Windows.Controls.Button)(target));
					
					// <event> (Event) :  RoutedEventHandler (Button:Button) 
					this._navigationPaneDownButton.Click += new System.Windows.RoutedEventHandler(this.downButton_Click);
					return;
			}
			this._contentLoaded = true;
		}
		
		// Handles the Click event of the upButton control
		private void upButton_Click(object sender, System.EventArgs e) {
			if ( this._navigationPaneList.SelectedIndex > 0 )
				this.navigationPaneProperties.Move(this._navigationPaneList.SelectedIndex, this._navigationPaneList.SelectedIndex - 1);

			this.UpdateUI();
		}
		#endregion
		
		// <summary>
		//	This is a class which describes DefaultSortOrder comparison.
		// </summary>
		private class DefaultSortOrderComparer : System.Collections.Generic.IComparer<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem> {
			// <summary>
			// Performs a comparison of two objects of the same type.
			// <summary>
			// <returns>Less than zero if <paramref name="x"/> is less than <paramref name="y"/>; zero if <paramref name="x"/> equals <paramref name="y"/>; and greater than zero if <paramref name="x"/> is greater than <paramref name="y"/>.</returns>
			public int Compare(QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem first, QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem second) {
				return first.Pane.DefaultSortOrder.CompareTo(second.Pane.DefaultSortOrder);
			}
		}
	}
}
