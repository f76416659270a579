using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents the popup gallery of a <see cref="PopupButton"/> control.
	/// </summary>
	[TemplatePart(Name = "PART_ScrollViewer", Type = typeof(ScrollViewer))]
	public class PopupGallery : Primitives.GalleryBase {

		#region Private Members

		private const string PART_SCROLL_VIEWER = "PART_ScrollViewer";
		
		private static readonly DependencyPropertyKey IsCategorizedPropertyKey = DependencyProperty.RegisterReadOnly("IsCategorized", typeof(bool), typeof(PopupGallery), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey MaxViewportSizePropertyKey = DependencyProperty.RegisterReadOnly("MaxViewportSize", typeof(Size), typeof(PopupGallery), new FrameworkPropertyMetadata(new Size(Double.PositiveInfinity, Double.PositiveInfinity)));
		private static readonly DependencyPropertyKey MinViewportSizePropertyKey = DependencyProperty.RegisterReadOnly("MinViewportSize", typeof(Size), typeof(PopupGallery), new FrameworkPropertyMetadata(new Size(0d, 0d)));
		private static readonly DependencyPropertyKey ViewportSizePropertyKey = DependencyProperty.RegisterReadOnly("ViewportSize", typeof(Size), typeof(PopupGallery), new FrameworkPropertyMetadata(new Size(Double.NaN, Double.NaN)));

		internal static readonly DependencyProperty MaxViewportSizeProperty = MaxViewportSizePropertyKey.DependencyProperty;
		internal static readonly DependencyProperty MinViewportSizeProperty = MinViewportSizePropertyKey.DependencyProperty;
		internal static readonly DependencyProperty ViewportSizeProperty = ViewportSizePropertyKey.DependencyProperty;

		#endregion

		#region Static Constructor/Initializer

		/// <summary>
		/// Initialize the <see cref="PopupGallery"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static PopupGallery() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupGallery), new FrameworkPropertyMetadata(typeof(PopupGallery)));

			CommandManager.RegisterClassCommandBinding(typeof(PopupGallery), new CommandBinding(Input.RibbonCommands.ApplyFilter, new ExecutedRoutedEventHandler(OnCommandApplyFilterExecuted)));
		}

		#endregion

		#region Public Styling-Related Members
		
		/// <summary>
		/// Identifies the <see cref="CanFilter"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanFilterProperty = DependencyProperty.Register("CanFilter", typeof(bool), typeof(PopupGallery), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="CategorizedItemsSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CategorizedItemsSourceProperty = DependencyProperty.Register("CategorizedItemsSource", typeof(IEnumerable), typeof(PopupGallery), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnCategorizedItemsSourcePropertyChanged)));
		
		/// <summary>
		/// Identifies the attached <see cref="CategoryProperty"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CategoryProperty = DependencyProperty.RegisterAttached("Category", typeof(string), typeof(PopupGallery), new FrameworkPropertyMetadata(null));
		
		/// <summary>
		/// Identifies the <see cref="CategoryTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CategoryTemplateProperty = DependencyProperty.Register("CategoryTemplate", typeof(DataTemplate), typeof(PopupGallery), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnCategoryTemplatePropertyChanged)));
		
		/// <summary>
		/// Identifies the <see cref="FilterCategory"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FilterCategoryProperty = DependencyProperty.RegisterAttached("FilterCategory", typeof(string), typeof(PopupGallery), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnFilterCategoryChanged)));
		
		/// <summary>
		/// Identifies the <see cref="InitialColumnCount"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InitialColumnCountProperty = DependencyProperty.Register("InitialColumnCount", typeof(int), typeof(PopupGallery), new FrameworkPropertyMetadata(1));
		
		/// <summary>
		/// Identifies the <see cref="IsCategorized"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCategorizedProperty = IsCategorizedPropertyKey.DependencyProperty;
		
		/// <summary>
		/// Identifies the <see cref="UseSingleColumn"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UseSingleColumnProperty = DependencyProperty.Register("UseSingleColumn", typeof(bool), typeof(PopupGallery), new FrameworkPropertyMetadata(false));
		
		/// <summary>
		/// Identifies the <see cref="VerticalScrollBarVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(PopupGallery), new FrameworkPropertyMetadata(ScrollBarVisibility.Visible));

		#endregion

		#region Public Methods

		#region CanFilter

		/// <summary>
		/// Gets or sets whether the filter UI will be visible and people can filter the items.
		/// </summary>
		public bool CanFilter {
			get { return (bool)GetValue(CanFilterProperty); }
			set { SetValue(CanFilterProperty, value); }
		}

		#endregion
		
		#region CategorizedItemsSource

		/// <summary>
		/// Gets or sets a collection used to generate the categorized content of the <see cref="PopupGallery"/> control.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public IEnumerable CategorizedItemsSource {
			get { return (IEnumerable)GetValue(CategorizedItemsSourceProperty); }
			set { SetValue(CategorizedItemsSourceProperty, value); }
		}
		
		#endregion
		
		#region Category

		/// <summary>
		/// Gets the category of the specified object.
		/// </summary>
		/// <param name="obj">The object for which to retrieve the category.</param>
		/// <returns>The category.</returns>
		public static string GetCategory(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (string)obj.GetValue(CategoryProperty);
		}
		
		/// <summary>
		/// Sets the category of the specified object.
		/// </summary>
		/// <param name="obj">The object for which to set the category.</param>
		/// <param name="value">The category.</param>
		public static void SetCategory(DependencyObject obj, string value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(CategoryProperty, value);
		}
		
		#endregion
		
		#region CategoryTemplate

		/// <summary>
		/// Gets or sets a template for generating the category heading.
		/// </summary>
		public DataTemplate CategoryTemplate {
			get { return (DataTemplate)GetValue(CategoryTemplateProperty); }
			set { SetValue(CategoryTemplateProperty, value); }
		}
		
		#endregion

		#region FilterCategory
		
		/// <summary>
		/// Gets or sets the category that's being filtered.
		/// </summary>
		public string FilterCategory {
			get { return (string)GetValue(FilterCategoryProperty); }
			set { SetValue(FilterCategoryProperty, value); }
		}
		
		#endregion
		
		#region GetCategorizedItemsSource

		/// <summary>
		/// Gets the categorized items source.
		/// </summary>
		/// <returns>The categorized items source.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected virtual IEnumerable GetCategorizedItemsSource() {
			return CategorizedItemsSource;
		}

		#endregion

		#region InitialColumnCount

		/// <summary>
		/// Gets or sets the number of columns the gallery initially shows.
		/// </summary>
		public int InitialColumnCount {
			get { return (int)GetValue(InitialColumnCountProperty); }
			set { SetValue(InitialColumnCountProperty, value); }
		}

		#endregion

		#region IsCategorized
		
		/// <summary>
		/// Gets whether the gallery is categorized.
		/// </summary>
		public bool IsCategorized {
			get { return (bool)GetValue(IsCategorizedProperty); }
			private set { SetValue(IsCategorizedPropertyKey, value); }
		}

		#endregion

		#region OnScreenTipOpening

		/// <summary>
		/// Called when the screen tip is opening for an item in the <see cref="GalleryBase"/> control.
		/// </summary>
		/// <param name="e">Event data associated with the event.</param>
		protected override void OnScreenTipOpening(RoutedEventArgs e) {
			if ((this.ZoomedInItemTemplate != null) || (this.ZoomedInItemTemplateSelector != null))
				e.Handled = true;
			else
				base.OnScreenTipOpening(e);
		}

		#endregion

		#region PrepareContainerForItemOverride
		
		/// <summary>
		/// Initializes the specified element to display the specified item.
		/// </summary>
		/// <param name="element">Element used to display the specified item.</param>
		/// <param name="item">Specified item to display.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);

			if (this.ItemSize.IsEmpty) {
				GalleryItem galleryItem = element as GalleryItem;
				if (galleryItem != null) {
					galleryItem.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
					this.ItemSize = galleryItem.DesiredSize;
				}
			}
		}

		#endregion

		#region UseSingleColumn

		/// <summary>
		/// Gets or sets whether the gallery has a single column when it's in the popup.
		/// </summary>
		public bool UseSingleColumn {
			get { return (bool)GetValue(UseSingleColumnProperty); }
			set { SetValue(UseSingleColumnProperty, value); }
		}

		#endregion

		#region VerticalScrollBarVisibility
		
		/// <summary>
		/// Gets or sets the vertical scrollbar visibility.
		/// </summary>
		public ScrollBarVisibility VerticalScrollBarVisibility {
			get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
			set { SetValue(VerticalScrollBarVisibilityProperty, value); }
		}
		
		#endregion

		#endregion

		#region Public Properties

		#region MaxViewportSize
		
		internal Size MaxViewportSize {
			get { return (Size)GetValue(MaxViewportSizeProperty); }
			set { SetValue(MaxViewportSizePropertyKey, value); }
		}
		
		#endregion
		
		#region MinViewportSize
		
		internal Size MinViewportSize {
			get { return (Size)GetValue(MinViewportSizeProperty); }
			set { SetValue(MinViewportSizePropertyKey, value); }
		}
		
		#endregion

		#region ScrollViewer
		
		internal System.Windows.Controls.ScrollViewer ScrollViewer {
			get {
				return (System.Windows.Controls.ScrollViewer)GetTemplateChild(PART_SCROLL_VIEWER);
			}
		}
		
		#endregion
		
		#region ViewportActualHeight

		internal double ViewportActualHeight {
			get {
				System.Windows.Controls.ScrollViewer scrollViewer = this.ScrollViewer;
				if (scrollViewer != null) return scrollViewer.ActualHeight;
				return 0; 
			}
		}

		#endregion

		#region ViewportSize
		
		internal Size ViewportSize {
			get { return (Size)GetValue(ViewportSizeProperty); }
			set { SetValue(ViewportSizePropertyKey, value); }
		}
		
		#endregion

		#endregion

		#region Private Methods

		#region Attached Dependency Property Event Handlers

		#region OnCategorizedItemsSourcePropertyChanged

		private static void OnCategorizedItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PopupGallery popupGallery = (PopupGallery)sender;
			if (e.NewValue != null) {
				CollectionViewSource collectionViewSource = new CollectionViewSource();
				collectionViewSource.GroupDescriptions.Add(new CategorizedItemsGroupDescription());
				collectionViewSource.Source = popupGallery.GetCategorizedItemsSource();
				collectionViewSource.View.Filter = popupGallery.Filter;
				popupGallery.ItemsSource = collectionViewSource.View;

				popupGallery.GroupStyle.Clear();
				GroupStyle groupStyle = new GroupStyle();
				groupStyle.HeaderTemplate = popupGallery.CategoryTemplate;
				popupGallery.GroupStyle.Add(groupStyle);

				popupGallery.IsCategorized = true;
			}
			else popupGallery.IsCategorized = false;
		}

		#endregion

		#region OnCategoryTemplatePropertyChanged
		
		private static void OnCategoryTemplatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PopupGallery popupGallery = (PopupGallery)sender;
			if (popupGallery.IsCategorized) {
				popupGallery.GroupStyle.Clear();
				GroupStyle groupStyle = new GroupStyle();
				groupStyle.HeaderTemplate = popupGallery.CategoryTemplate;
				popupGallery.GroupStyle.Add(groupStyle);
			}
		}
		
		#endregion

		#region OnFilterCategoryChanged
		
		private static void OnFilterCategoryChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PopupGallery popupGallery = (PopupGallery)sender;
			ICollectionView collectionView = popupGallery.ItemsSource as ICollectionView;
			if (collectionView != null) collectionView.Refresh();
		}
		
		#endregion

		#endregion

		internal string[] GetCategories() {
			IEnumerable items = (this.CategorizedItemsSource != null ? this.CategorizedItemsSource : (this.ItemsSource != null ? this.ItemsSource : this.Items));
			
			List<string> categories = new List<String>();
			categories.Add(null);

			foreach (object obj in items) {
				DependencyObject dependencyObj = obj as DependencyObject;
				if (dependencyObj != null) {
					string category = GetCategory(dependencyObj);
					if (!categories.Contains(category))
						categories.Add(category);
				}
			}
			
			return categories.ToArray();
		}

		private bool Filter(object obj) {
			if (!this.CanFilter) return true;
			if (this.FilterCategory == null) return true;
			if (this.CategorizedItemsSource == null) return true;
			DependencyObject dependencyObj = obj as DependencyObject;
			if (dependencyObj == null) return false;

			return (GetCategory(dependencyObj) == this.FilterCategory);
		}		
		
		internal void Reload() {
			object[] items;

			if (this.ItemsSource != null) {
				IEnumerable itemsSource = this.ItemsSource;
				this.ItemsSource = null;
				this.ItemsSource = itemsSource;
			}
			else {
				items = new object[this.Items.Count];
				for (int index = 0; index < items.Length; index++) {
					items[index] = this.Items[index];
				}

				this.Items.Clear();

				for (int index = 0; index < items.Length; index++) {
					this.Items.Add(items[index]);
				}
			}
		}
		
		#endregion

		#region Event Handlers

		private static void OnCommandApplyFilterExecuted(object sender, ExecutedRoutedEventArgs e) {
			PopupGallery popupGallery = (PopupGallery)sender;
			popupGallery.FilterCategory = e.Parameter as string;
		}
		
		#endregion

		#region CategorizedItemsGroupDescription

		private class CategorizedItemsGroupDescription : GroupDescription {

			/// <summary>
			/// Gets the name of the group description from an item.
			/// </summary>
			/// <param name="item">The item to get the name of the group description from.</param>
			/// <param name="level">The level of group.</param>
			/// <param name="culture">The culture to use during the operation.</param>
			/// <returns>
			/// The name of the group description.
			/// </returns>
			public override object GroupNameFromItem(object item, int level, System.Globalization.CultureInfo culture) {
				DependencyObject dependencyObject = item as DependencyObject;
				if (dependencyObject != null) return GetCategory(dependencyObject);
				return null;
			}
		}

		#endregion

	}

}
