namespace QuaneniaSoftware.Windows.Controls.Navigation {

	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	/// <summary>
	/// Represents a pane of a <see cref="NavigationBar" />: a button in the bar's pane area whose content is shown in the bar's content area while it is selected.
	/// </summary>
	/// <remarks>A <b>NavigationPane</b> is the <see cref="Expander" /> container of a <see cref="NavigationBar" /> item: the selected pane is the expanded one.
	/// Its <see cref="UIElement.Visibility" /> tells whether it is active (shown in the bar) or hidden by the user.</remarks>
	public class NavigationPane : Expander {

		/// <summary>Identifies the DefaultSortOrder dependency property.</summary>
		public static readonly DependencyProperty DefaultSortOrderProperty = DependencyProperty.Register("DefaultSortOrder",
			typeof(int), typeof(NavigationPane),
			new FrameworkPropertyMetadata(-1));

		/// <summary>Identifies the DefaultVisibility dependency property.</summary>
		public static readonly DependencyProperty DefaultVisibilityProperty = DependencyProperty.Register("DefaultVisibility",
			typeof(Visibility), typeof(NavigationPane),
			new FrameworkPropertyMetadata(Visibility.Visible));

		/// <summary>Identifies the ImageSourceLarge dependency property.</summary>
		public static readonly DependencyProperty ImageSourceLargeProperty = DependencyProperty.Register("ImageSourceLarge",
			typeof(ImageSource), typeof(NavigationPane),
			new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the ImageSourceSmall dependency property.</summary>
		public static readonly DependencyProperty ImageSourceSmallProperty = DependencyProperty.Register("ImageSourceSmall",
			typeof(ImageSource), typeof(NavigationPane),
			new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the Title dependency property.</summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title",
			typeof(string), typeof(NavigationPane),
			new FrameworkPropertyMetadata(null));

		private static readonly DependencyPropertyKey variantSizePropertyKey = DependencyProperty.RegisterReadOnly("VariantSize",
			typeof(NavigationPaneVariantSize), typeof(NavigationPane),
			new FrameworkPropertyMetadata(NavigationPaneVariantSize.Large));

		/// <summary>Identifies the VariantSize dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = variantSizePropertyKey.DependencyProperty;

		/// <summary>
		/// Initializes the <see cref="NavigationPane"/> class.
		/// </summary>
		static NavigationPane() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationPane), new FrameworkPropertyMetadata(typeof(NavigationPane)));
		}

		/// <summary>
		/// Gets/sets the position of the pane when the options window resets the order; -1 until one is given.
		/// </summary>
		public int DefaultSortOrder {
			get { return (int)this.GetValue(NavigationPane.DefaultSortOrderProperty); }
			set { this.SetValue(NavigationPane.DefaultSortOrderProperty, value); }
		}

		/// <summary>
		/// Gets/sets the visibility of the pane when the options window resets the panes.
		/// </summary>
		public Visibility DefaultVisibility {
			get { return (Visibility)this.GetValue(NavigationPane.DefaultVisibilityProperty); }
			set { this.SetValue(NavigationPane.DefaultVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets/sets the image shown when the pane has the large size.
		/// </summary>
		public ImageSource ImageSourceLarge {
			get { return (ImageSource)this.GetValue(NavigationPane.ImageSourceLargeProperty); }
			set { this.SetValue(NavigationPane.ImageSourceLargeProperty, value); }
		}

		/// <summary>
		/// Gets/sets the image shown when the pane has the small size, and in menus.
		/// </summary>
		public ImageSource ImageSourceSmall {
			get { return (ImageSource)this.GetValue(NavigationPane.ImageSourceSmallProperty); }
			set { this.SetValue(NavigationPane.ImageSourceSmallProperty, value); }
		}

		/// <summary>
		/// Gets/sets the title of the pane.
		/// </summary>
		[Localizability(LocalizationCategory.Title)]
		public string Title {
			get { return (string)this.GetValue(NavigationPane.TitleProperty); }
			set { this.SetValue(NavigationPane.TitleProperty, value); }
		}

		/// <summary>
		/// Gets the size with which the <see cref="Primitives.NavigationBarPanel" /> displays the pane.
		/// </summary>
		public NavigationPaneVariantSize VariantSize {
			get { return (NavigationPaneVariantSize)this.GetValue(NavigationPane.VariantSizeProperty); }
			internal set { this.SetValue(NavigationPane.variantSizePropertyKey, value); }
		}
	}
}
