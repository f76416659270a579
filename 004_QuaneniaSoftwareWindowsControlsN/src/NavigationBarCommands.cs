namespace QuaneniaSoftware.Windows.Controls.Navigation {

	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using QuaneniaSoftware.Products.Navigation;

	/// <summary>
	/// Manages the commands for a <see cref="NavigationBar" /> control, which its customize menu and panes send to it.
	/// </summary>
	public static class NavigationBarCommands {

		private static RoutedCommand selectPane = new RoutedCommand("SelectPane", typeof(NavigationBar));
		private static RoutedUICommand showFewerPanes = new RoutedUICommand(SR.GetString(SRName.UINavigationBarCustomizeMenuItemShowFewerButtonsText), "ShowFewerPanes", typeof(NavigationBar));
		private static RoutedUICommand showMorePanes = new RoutedUICommand(SR.GetString(SRName.UINavigationBarCustomizeMenuItemShowMoreButtonsText), "ShowMorePanes", typeof(NavigationBar));
		private static RoutedCommand showOptionsWindow = new RoutedCommand("ShowOptionsWindow", typeof(NavigationBar));
		private static RoutedCommand togglePaneVisibility = new RoutedCommand("TogglePaneVisibility", typeof(NavigationBar));

		/// <summary>
		/// Initializes the <see cref="NavigationBarCommands"/> class: binds the commands on every <see cref="NavigationBar" />.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static NavigationBarCommands() {
			CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(selectPane, OnSelectPaneExecuted, OnPaneCommandCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(showFewerPanes, OnShowFewerPanesExecuted, OnShowFewerPanesCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(showMorePanes, OnShowMorePanesExecuted, OnShowMorePanesCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(showOptionsWindow, OnShowOptionsWindowExecuted));
			CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(togglePaneVisibility, OnTogglePaneVisibilityExecuted, OnPaneCommandCanExecute));
		}

		/// <summary>
		/// Gets the command that selects the <see cref="NavigationPane" /> given as its parameter.
		/// </summary>
		public static RoutedCommand SelectPane {
			get { return selectPane; }
		}

		/// <summary>
		/// Gets the command that shows one large pane fewer.
		/// </summary>
		public static RoutedUICommand ShowFewerPanes {
			get { return showFewerPanes; }
		}

		/// <summary>
		/// Gets the command that shows one large pane more.
		/// </summary>
		public static RoutedUICommand ShowMorePanes {
			get { return showMorePanes; }
		}

		/// <summary>
		/// Gets the command that shows the options window of the bar.
		/// </summary>
		public static RoutedCommand ShowOptionsWindow {
			get { return showOptionsWindow; }
		}

		/// <summary>
		/// Gets the command that hides or shows the <see cref="NavigationPane" /> given as its parameter.
		/// </summary>
		public static RoutedCommand TogglePaneVisibility {
			get { return togglePaneVisibility; }
		}

		private static void OnPaneCommandCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			NavigationPane pane = e.Parameter as NavigationPane;
			e.CanExecute = (pane != null) && (ItemsControl.ItemsControlFromItemContainer(pane) == sender);
		}

		private static void OnSelectPaneExecuted(object sender, ExecutedRoutedEventArgs e) {
			NavigationBar navigationBar = (NavigationBar)sender;
			NavigationPane pane = e.Parameter as NavigationPane;
			if (pane != null) {
				object item = navigationBar.ItemContainerGenerator.ItemFromContainer(pane);
				if (item != DependencyProperty.UnsetValue)
					navigationBar.SelectedItem = item;
			}
		}

		private static void OnShowFewerPanesCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = ((NavigationBar)sender).LargePaneCount > 0;
		}

		private static void OnShowFewerPanesExecuted(object sender, ExecutedRoutedEventArgs e) {
			NavigationBar navigationBar = (NavigationBar)sender;
			navigationBar.MaxLargePaneCount = Math.Max(0, navigationBar.LargePaneCount - 1);
		}

		private static void OnShowMorePanesCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			NavigationBar navigationBar = (NavigationBar)sender;
			e.CanExecute = navigationBar.LargePaneCount < navigationBar.ActivePaneCount;
		}

		private static void OnShowMorePanesExecuted(object sender, ExecutedRoutedEventArgs e) {
			NavigationBar navigationBar = (NavigationBar)sender;
			navigationBar.MaxLargePaneCount = Math.Min(navigationBar.ActivePaneCount, navigationBar.LargePaneCount + 1);
		}

		private static void OnShowOptionsWindowExecuted(object sender, ExecutedRoutedEventArgs e) {
			((NavigationBar)sender).ShowOptionsWindow();
		}

		private static void OnTogglePaneVisibilityExecuted(object sender, ExecutedRoutedEventArgs e) {
			NavigationPane pane = (NavigationPane)e.Parameter;
			pane.Visibility = (pane.Visibility == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
		}
	}
}
