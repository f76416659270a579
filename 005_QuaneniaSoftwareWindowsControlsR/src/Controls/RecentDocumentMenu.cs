using System.Text;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Automation;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Utility;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.DocumentManagement;

using DoubleValueCommandParameter = QuaneniaSoftware.Windows.Controls.Ribbon.Input.DoubleValueCommandParameter;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a list of recently accessed documents.
	/// </summary>
	[ContentProperty("Manager")]
	public class RecentDocumentMenu : Menu {

		/// <summary>
		/// Identifies the <see cref="Label"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(RecentDocumentMenu), new FrameworkPropertyMetadata(SR.GetString(SRName.UIRecentDocumentListHeaderText)));

		/// <summary>
		/// Identifies the <see cref="Manager"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ManagerProperty = DependencyProperty.Register("Manager", typeof(RecentDocumentManager), typeof(RecentDocumentMenu), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(RecentDocumentMenu.OnManagerChanged)));

		/// <summary>
		/// Occurs when the <see cref="Manager"/> property value changes.
		/// </summary>
		/// <param name="d">The object for which the property value has changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that describes the property value change.</param>
		private static void OnManagerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			RecentDocumentMenu recentDocumentMenu = (RecentDocumentMenu)d;
			recentDocumentMenu.ItemsSource = (recentDocumentMenu.Manager != null ? recentDocumentMenu.Manager.FilteredDocuments : null);
		}

		/// <summary>
		/// Initializes the <see cref="RecentDocumentMenu"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static RecentDocumentMenu() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RecentDocumentMenu), new FrameworkPropertyMetadata(typeof(RecentDocumentMenu)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(RecentDocumentMenu), new FrameworkPropertyMetadata(true));

			// Register event handlers
			CommandManager.RegisterClassCommandBinding(typeof(RecentDocumentMenu), new CommandBinding(RibbonCommands.TogglePin, new ExecutedRoutedEventHandler(RecentDocumentMenu.TogglePin_Executed)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecentDocumentMenu"/> class.
		/// </summary>
		public RecentDocumentMenu()
			: base() {
			this.Manager = new RecentDocumentManager();
		}

		/// <summary>
		/// Occurs when the toggle pin command is executed.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
		private static void TogglePin_Executed(object sender, ExecutedRoutedEventArgs e) {
			RecentDocumentMenu recentDocumentMenu = (RecentDocumentMenu)sender;
			IDocumentReference documentReference = e.Parameter as IDocumentReference;

			if (documentReference == null) return;

			e.Handled = true;
			documentReference.IsPinnedRecentDocument = !documentReference.IsPinnedRecentDocument;

			if (recentDocumentMenu.Manager != null) {
				recentDocumentMenu.Focus();
				recentDocumentMenu.Manager.RebindFilteredDocuments();
			}
		}

		/// <summary>
		/// Gets or sets the text to use for the header.
		/// </summary>
		/// <value>The text to use for the header.</value>
		[Localizability(LocalizationCategory.Title)]
		public string Label {
			get { return (string)GetValue(RecentDocumentMenu.LabelProperty); }
			set { SetValue(RecentDocumentMenu.LabelProperty, value); }
		}

		/// <summary>
		/// Gets or sets the manager of recent document information.
		/// </summary>
		/// <value>The manager.</value>
		public RecentDocumentManager Manager {
			get { return (RecentDocumentManager)GetValue(RecentDocumentMenu.ManagerProperty); }
			set { SetValue(RecentDocumentMenu.ManagerProperty, value); }
		}

		/// <summary>
		/// Called before the KeyDown event occurs.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnKeyDown(KeyEventArgs e) {
			// Handle moving between items with the up and down keys
			if (!e.Handled) {
				Key key = e.Key;
				QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.MenuItem menuItem = this.CurrentSelection;
				if (menuItem != null) {
					int originalCurrentSelectionIndex = ItemContainerGenerator.IndexFromContainer(menuItem);
					if (originalCurrentSelectionIndex != -1) {
						switch (key) {
							case Key.Down:
								if (originalCurrentSelectionIndex < Items.Count - 1) {
									UIElement nextItemContainer = this.ItemContainerGenerator.ContainerFromIndex(originalCurrentSelectionIndex + 1) as UIElement;
									if (nextItemContainer != null) {
										e.Handled = true;
										nextItemContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
									}
								}
								break;

							case Key.Up:
								if (originalCurrentSelectionIndex > 0) {
									UIElement priorItemContainer = this.ItemContainerGenerator.ContainerFromIndex(originalCurrentSelectionIndex - 1) as UIElement;
									if (priorItemContainer != null) {
										e.Handled = true;
										priorItemContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
									}
								}
								break;
						}
					}
				}
			}
			base.OnKeyDown(e);
		}
	}
}
