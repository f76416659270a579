using QuaneniaSoftware.Products;
using QuaneniaSoftware.Products.Navigation;
using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;
using QuaneniaSoftware.Windows.Media;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
	/// <summary>
	/// Represents a breadcrumb bar: the trail of items from its root item down to the selected item, each with a menu of its children.
	/// </summary>
	/// <remarks>
	/// The first item of the <see cref="ItemsControl.Items"/> is the root of the trail; each <see cref="BreadcrumbItem"/> shows
	/// its <see cref="BreadcrumbItem.ExpandedContainer"/> after itself. Items that don't fit are minimized or overflowed into the overflow menu.
	/// </remarks>
	[StyleTypedProperty(Property = "ItemContainerStyle", StyleTargetType = typeof(BreadcrumbItem))]
	[StyleTypedProperty(Property = "MenuItemContainerExpandedStyle", StyleTargetType = typeof(MenuItem))]
	[StyleTypedProperty(Property = "MenuItemContainerStyle", StyleTargetType = typeof(MenuItem))]
	public class Breadcrumb : ItemsControl, IBreadcrumbCommon {

		private QuaneniaLicenseToken licenseToken;

		#region Commands and Routed Event Fields
		/// <summary>
		/// The command that selects a <see cref="BreadcrumbItem"/>: the item itself when it has no parameter, else the child given as its parameter.
		/// </summary>
		public static readonly RoutedCommand SelectItem = new RoutedCommand("SelectItem", typeof(Breadcrumb));

		/// <summary>
		/// Identifies the <see cref="OverflowButtonClick"/> event.
		/// </summary>
		public static readonly RoutedEvent OverflowButtonClickEvent = EventManager.RegisterRoutedEvent("OverflowButtonClick", RoutingStrategy.Bubble, typeof(EventHandler<ContextMenuItemRoutedEventArgs>), typeof(Breadcrumb));

		/// <summary>
		/// Identifies the <see cref="SelectedItemChanged"/> event.
		/// </summary>
		public static readonly RoutedEvent SelectedItemChangedEvent = EventManager.RegisterRoutedEvent("SelectedItemChanged", RoutingStrategy.Bubble, typeof(EventHandler<BreadcrumbItemPropertyChangedRoutedEventArgs>), typeof(Breadcrumb));
		#endregion

		#region Dependency Property Fields
		private static readonly DependencyPropertyKey RootContainerPropertyKey = DependencyProperty.RegisterReadOnly("RootContainer", typeof(BreadcrumbItem), typeof(Breadcrumb), new FrameworkPropertyMetadata(null));
		private static readonly DependencyPropertyKey SelectedContainerPropertyKey = DependencyProperty.RegisterReadOnly("SelectedContainer", typeof(BreadcrumbItem), typeof(Breadcrumb), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="ItemMinimizedTemplate"/> dependency property.</summary>
		public static readonly DependencyProperty ItemMinimizedTemplateProperty = DependencyProperty.Register("ItemMinimizedTemplate", typeof(DataTemplate), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="ItemMinimizedTemplateSelector"/> dependency property.</summary>
		public static readonly DependencyProperty ItemMinimizedTemplateSelectorProperty = DependencyProperty.Register("ItemMinimizedTemplateSelector", typeof(DataTemplateSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuHorizontalOffset"/> dependency property.</summary>
		public static readonly DependencyProperty MenuHorizontalOffsetProperty = DependencyProperty.Register("MenuHorizontalOffset", typeof(double), typeof(Breadcrumb), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuItemContainerExpandedStyle"/> dependency property.</summary>
		public static readonly DependencyProperty MenuItemContainerExpandedStyleProperty = DependencyProperty.Register("MenuItemContainerExpandedStyle", typeof(Style), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuItemContainerExpandedStyleSelector"/> dependency property.</summary>
		public static readonly DependencyProperty MenuItemContainerExpandedStyleSelectorProperty = DependencyProperty.Register("MenuItemContainerExpandedStyleSelector", typeof(StyleSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuItemContainerStyle"/> dependency property.</summary>
		public static readonly DependencyProperty MenuItemContainerStyleProperty = DependencyProperty.Register("MenuItemContainerStyle", typeof(Style), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuItemContainerStyleSelector"/> dependency property.</summary>
		public static readonly DependencyProperty MenuItemContainerStyleSelectorProperty = DependencyProperty.Register("MenuItemContainerStyleSelector", typeof(StyleSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuItemExpandedTemplate"/> dependency property.</summary>
		public static readonly DependencyProperty MenuItemExpandedTemplateProperty = DependencyProperty.Register("MenuItemExpandedTemplate", typeof(DataTemplate), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuItemExpandedTemplateSelector"/> dependency property.</summary>
		public static readonly DependencyProperty MenuItemExpandedTemplateSelectorProperty = DependencyProperty.Register("MenuItemExpandedTemplateSelector", typeof(DataTemplateSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuItemTemplate"/> dependency property.</summary>
		public static readonly DependencyProperty MenuItemTemplateProperty = DependencyProperty.Register("MenuItemTemplate", typeof(DataTemplate), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuItemTemplateSelector"/> dependency property.</summary>
		public static readonly DependencyProperty MenuItemTemplateSelectorProperty = DependencyProperty.Register("MenuItemTemplateSelector", typeof(DataTemplateSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="MenuVerticalOffset"/> dependency property.</summary>
		public static readonly DependencyProperty MenuVerticalOffsetProperty = DependencyProperty.Register("MenuVerticalOffset", typeof(double), typeof(Breadcrumb), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="Path"/> dependency property.</summary>
		public static readonly DependencyProperty PathProperty = DependencyProperty.Register("Path", typeof(string), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPathPropertyChanged));

		/// <summary>Identifies the <see cref="RootContainer"/> dependency property.</summary>
		public static readonly DependencyProperty RootContainerProperty = RootContainerPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="SelectedContainer"/> dependency property.</summary>
		public static readonly DependencyProperty SelectedContainerProperty = SelectedContainerPropertyKey.DependencyProperty;
		#endregion

		/// <summary>
		/// Initializes the <see cref="Breadcrumb"/> class.
		/// </summary>
		static Breadcrumb() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Breadcrumb), new FrameworkPropertyMetadata(typeof(Breadcrumb)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Breadcrumb"/> class.
		/// </summary>
		public Breadcrumb() {
			// Load/Unload for licensing
			this.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(this.OnLoaded));
			this.AddHandler(FrameworkElement.UnloadedEvent, new RoutedEventHandler(this.OnUnloaded));
		}

		#region Internal Members

		/// <summary>
		/// Gets or sets whether moving the mouse over another button of the breadcrumb opens its menu, which is so while a menu is open.
		/// </summary>
		internal bool AutoOpenPopups { get; set; }

		/// <summary>
		/// Gets whether the breadcrumb itself is changing the selection, so that the items' own changes are not handed back to it.
		/// </summary>
		internal bool UpdatingSelection { get; private set; }

		/// <summary>
		/// Moves the selection to <paramref name="container"/> when it becomes selected, or clears it when it is unselected.
		/// </summary>
		/// <param name="container">The container whose <see cref="BreadcrumbItem.IsSelected"/> property changed.</param>
		/// <param name="isSelected">The new value of the property.</param>
		internal void OnItemIsSelectedPropertyChange(BreadcrumbItem container, bool isSelected) {
			BreadcrumbItem oldContainer = this.SelectedContainer;
			if (isSelected == ReferenceEquals(oldContainer, container))
				return;

			this.UpdatingSelection = true;
			try {
				if (oldContainer != null) {
					oldContainer.IsSelected = false;
					oldContainer.SelectImmediateInParentBreadcrumbItem(false);
				}
				BreadcrumbItem newContainer = isSelected ? container : null;
				this.SetValue(SelectedContainerPropertyKey, newContainer);
				if (newContainer != null)
					newContainer.SelectImmediateInParentBreadcrumbItem(true);

				// Number the items that follow the selection
				BreadcrumbItem rootContainer = this.RootContainer;
				if (rootContainer != null)
					rootContainer.SetTailIndex(int.MaxValue);

				this.Path = BreadcrumbItem.ConstructPathEntry(newContainer);
			} finally {
				this.UpdatingSelection = false;
			}

			this.InvalidateMeasure();
			this.OnSelectedItemChanged(new BreadcrumbItemPropertyChangedRoutedEventArgs(SelectedItemChangedEvent, oldContainer, this.SelectedContainer));
		}

		/// <summary>
		/// Opens the menu of the button under the mouse, when the mouse moves there while the menu of <paramref name="button"/> is open.
		/// </summary>
		/// <param name="button">The button whose menu is open.</param>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		internal void OnMouseMove(BreadcrumbButtonBase button, MouseEventArgs e) {
			if (!this.AutoOpenPopups)
				return;

			DependencyObject hit = this.InputHitTest(e.GetPosition(this)) as DependencyObject;
			BreadcrumbButtonBase target = (hit != null) ? VisualTreeHelperExtended.GetCurrentOrAncestor(hit, typeof(BreadcrumbButtonBase)) as BreadcrumbButtonBase : null;
			if ((target != null) && (!ReferenceEquals(target, button)) && (target.IsEnabled) && (!target.IsPopupOpen)) {
				button.Close();
				target.IsPopupOpen = true;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Marks the trail, from each of its containers up to the breadcrumb, as needing a new measure.
		/// </summary>
		private void InvalidateTrail() {
			for (BreadcrumbItem container = this.RootContainer; container != null; container = container.ExpandedContainer) {
				for (DependencyObject element = container; (element != null) && (!ReferenceEquals(element, this)); element = VisualTreeHelper.GetParent(element)) {
					UIElement uiElement = element as UIElement;
					if (uiElement != null)
						uiElement.InvalidateMeasure();
				}
			}
		}

		/// <summary>
		/// Measures the template's root without a width limit, and returns whether it fits in <paramref name="constraint"/>.
		/// </summary>
		private bool Fits(UIElement child, Size constraint) {
			this.InvalidateTrail();
			child.Measure(new Size(double.PositiveInfinity, constraint.Height));
			return child.DesiredSize.Width <= constraint.Width;
		}

		private void OnLoaded(object sender, RoutedEventArgs e) {
			// Request a license
			this.licenseToken = new NavigationLicenseToken(this);
		}

		private static void OnPathPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Breadcrumb breadcrumb = (Breadcrumb)d;
			if (breadcrumb.UpdatingSelection)
				return;

			// Expand the trail that the path names, and select its last item
			var trail = BreadcrumbItem.FindItemsByPath(breadcrumb.RootContainer, (string)e.NewValue);
			if (trail == null)
				return;
			for (int index = 0; index < trail.Count - 1; index++)
				((BreadcrumbItem)trail[index]).ExpandedItem = trail[index + 1];
			((BreadcrumbItem)trail[trail.Count - 1]).IsSelected = true;
		}

		private void OnUnloaded(object sender, RoutedEventArgs e) {
			// Dispose of the license token
			if (this.licenseToken != null) {
				this.licenseToken.Dispose();
				this.licenseToken = null;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Makes the first item the root of the trail, and selects it when nothing in its trail is selected yet.
		/// </summary>
		/// <param name="e">A <see cref="NotifyCollectionChangedEventArgs"/> that contains the event data.</param>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);

			object rootItem = (this.Items.Count > 0) ? this.Items[0] : null;
			BreadcrumbItem rootContainer = this.RootContainer;
			if ((rootContainer != null) && ReferenceEquals(rootContainer.Data, rootItem))
				return;

			rootContainer = BreadcrumbItem.GenerateContainer(this, rootItem);
			this.SetValue(RootContainerPropertyKey, rootContainer);
			BreadcrumbItem container = rootContainer;
			while ((container != null) && (!container.IsSelected))
				container = container.ExpandedContainer;
			if ((rootContainer != null) && (container == null))
				rootContainer.IsSelected = true;
		}

		/// <summary>
		/// Minimizes and overflows the items of the trail that don't fit: first the items that follow the selection, from the last,
		/// then the items before it, from the root.
		/// </summary>
		/// <param name="constraint">The available size.</param>
		/// <returns>The desired size.</returns>
		protected override Size MeasureOverride(Size constraint) {
			BreadcrumbItem rootContainer = this.RootContainer;
			UIElement child = (this.VisualChildrenCount > 0) ? this.GetVisualChild(0) as UIElement : null;
			if ((rootContainer == null) || (child == null) || double.IsInfinity(constraint.Width))
				return base.MeasureOverride(constraint);

			// The first measure shows the containers that were just expanded, which may select one of them
			rootContainer.nullify();
			bool fits = this.Fits(child, constraint);

			var trail = new List<BreadcrumbItem>();
			for (BreadcrumbItem container = rootContainer; container != null; container = container.ExpandedContainer)
				trail.Add(container);
			int selectedIndex = trail.IndexOf(this.SelectedContainer);
			if (selectedIndex == -1)
				selectedIndex = trail.Count - 1;

			for (int index = trail.Count - 1; (index > selectedIndex) && (!fits); index--) {
				trail[index].IsOverflowed = true;
				fits = this.Fits(child, constraint);
			}
			for (int index = 0; (index < selectedIndex) && (!fits); index++) {
				trail[index].IsMinimized = true;
				fits = this.Fits(child, constraint);
				if (!fits) {
					trail[index].IsMinimized = false;
					trail[index].IsOverflowed = true;
					fits = this.Fits(child, constraint);
				}
			}

			this.InvalidateTrail();
			return base.MeasureOverride(constraint);
		}

		/// <summary>
		/// Raises the <see cref="OverflowButtonClick"/> event.
		/// </summary>
		/// <param name="e">A <see cref="ContextMenuItemRoutedEventArgs"/> that contains the event data.</param>
		protected internal virtual void OnOverflowButtonClick(ContextMenuItemRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="SelectedItemChanged"/> event.
		/// </summary>
		/// <param name="e">A <see cref="BreadcrumbItemPropertyChangedRoutedEventArgs"/> that contains the event data.</param>
		protected virtual void OnSelectedItemChanged(BreadcrumbItemPropertyChangedRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the custom <see cref="DataTemplate"/> to apply to an item when it is minimized.
		/// </summary>
		public DataTemplate ItemMinimizedTemplate {
			get { return (DataTemplate)GetValue(ItemMinimizedTemplateProperty); }
			set { SetValue(ItemMinimizedTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the custom <see cref="DataTemplateSelector"/> to apply to an item when it is minimized.
		/// </summary>
		public DataTemplateSelector ItemMinimizedTemplateSelector {
			get { return (DataTemplateSelector)GetValue(ItemMinimizedTemplateSelectorProperty); }
			set { SetValue(ItemMinimizedTemplateSelectorProperty, value); }
		}

		/// <summary>
		/// Gets or sets the horizontal distance between the target origin and the popup.
		/// </summary>
		public double MenuHorizontalOffset {
			get { return (double)GetValue(MenuHorizontalOffsetProperty); }
			set { SetValue(MenuHorizontalOffsetProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Style"/> that is applied when items appear in expanded containers.
		/// </summary>
		public Style MenuItemContainerExpandedStyle {
			get { return (Style)GetValue(MenuItemContainerExpandedStyleProperty); }
			set { SetValue(MenuItemContainerExpandedStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="StyleSelector"/> to use when selecting a style for items being shown in expanded containers.
		/// </summary>
		public StyleSelector MenuItemContainerExpandedStyleSelector {
			get { return (StyleSelector)GetValue(MenuItemContainerExpandedStyleSelectorProperty); }
			set { SetValue(MenuItemContainerExpandedStyleSelectorProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Style"/> that is applied to the menu item generated for each item.
		/// </summary>
		public Style MenuItemContainerStyle {
			get { return (Style)GetValue(MenuItemContainerStyleProperty); }
			set { SetValue(MenuItemContainerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="StyleSelector"/> to use when selecting a style for the menu items.
		/// </summary>
		public StyleSelector MenuItemContainerStyleSelector {
			get { return (StyleSelector)GetValue(MenuItemContainerStyleSelectorProperty); }
			set { SetValue(MenuItemContainerStyleSelectorProperty, value); }
		}

		/// <summary>
		/// Gets or sets the custom <see cref="DataTemplate"/> to apply to a menu item when its item is expanded.
		/// </summary>
		public DataTemplate MenuItemExpandedTemplate {
			get { return (DataTemplate)GetValue(MenuItemExpandedTemplateProperty); }
			set { SetValue(MenuItemExpandedTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the custom <see cref="DataTemplateSelector"/> to apply to a menu item when its item is expanded.
		/// </summary>
		public DataTemplateSelector MenuItemExpandedTemplateSelector {
			get { return (DataTemplateSelector)GetValue(MenuItemExpandedTemplateSelectorProperty); }
			set { SetValue(MenuItemExpandedTemplateSelectorProperty, value); }
		}

		/// <summary>
		/// Gets or sets the custom <see cref="DataTemplate"/> to apply to items that have been converted to menu items within a drop-down menu.
		/// </summary>
		public DataTemplate MenuItemTemplate {
			get { return (DataTemplate)GetValue(MenuItemTemplateProperty); }
			set { SetValue(MenuItemTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the custom <see cref="DataTemplateSelector"/> to apply to items that have been converted to menu items within a drop-down menu.
		/// </summary>
		public DataTemplateSelector MenuItemTemplateSelector {
			get { return (DataTemplateSelector)GetValue(MenuItemTemplateSelectorProperty); }
			set { SetValue(MenuItemTemplateSelectorProperty, value); }
		}

		/// <summary>
		/// Gets or sets the vertical distance between target origin and the popup.
		/// </summary>
		public double MenuVerticalOffset {
			get { return (double)GetValue(MenuVerticalOffsetProperty); }
			set { SetValue(MenuVerticalOffsetProperty, value); }
		}

		/// <summary>
		/// Gets or sets the path of the selected item: the <see cref="BreadcrumbItem.PathEntry"/> values of the trail, separated by '\'.
		/// Setting it selects the item that it names.
		/// </summary>
		public string Path {
			get { return (string)GetValue(PathProperty); }
			set { SetValue(PathProperty, value); }
		}

		/// <summary>
		/// Gets the container of the root item.
		/// </summary>
		public BreadcrumbItem RootContainer {
			get { return (BreadcrumbItem)GetValue(RootContainerProperty); }
		}

		/// <summary>
		/// Gets the container of the selected item.
		/// </summary>
		public BreadcrumbItem SelectedContainer {
			get { return (BreadcrumbItem)GetValue(SelectedContainerProperty); }
		}

		#endregion

		#region Public Events
		/// <summary>
		/// Occurs when the overflow button is clicked, allowing for customization of the ContextMenu it will display.
		/// </summary>
		[Description("Occurs when the overflow button is clicked, allowing for customization of the ContextMenu it will display.")]
		public event EventHandler<ContextMenuItemRoutedEventArgs> OverflowButtonClick {
			add { AddHandler(Breadcrumb.OverflowButtonClickEvent, value); }
			remove { RemoveHandler(Breadcrumb.OverflowButtonClickEvent, value); }
		}

		/// <summary>
		/// Occurs when the selected item changes.
		/// </summary>
		[Description("Occurs when the selected item changes.")]
		public event EventHandler<BreadcrumbItemPropertyChangedRoutedEventArgs> SelectedItemChanged {
			add { AddHandler(Breadcrumb.SelectedItemChangedEvent, value); }
			remove { RemoveHandler(Breadcrumb.SelectedItemChangedEvent, value); }
		}
		#endregion
	}
}
