namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
	using QuaneniaSoftware.Windows.Media;

	/// <summary>
	/// Represents an item in a gallery.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	public class GalleryItem : Button
	{
		/// <summary>
		/// Identifies the <see cref="ScreenTipClosing"/> routed event.
		/// </summary>
		public static readonly RoutedEvent ScreenTipClosingEvent = ScreenTipService.ScreenTipClosingEvent.AddOwner(typeof(GalleryItem));

		/// <summary>
		/// Identifies the <see cref="ScreenTipOpening"/> routed event.
		/// </summary>
		public static readonly RoutedEvent ScreenTipOpeningEvent = ScreenTipService.ScreenTipOpeningEvent.AddOwner(typeof(GalleryItem));

		private static readonly DependencyPropertyKey CanZoomInPropertyKey = DependencyProperty.RegisterReadOnly("CanZoomIn", typeof(bool), typeof(GalleryItem), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsMouseOverBoundsPropertyKey = DependencyProperty.RegisterReadOnly("IsMouseOverBounds", typeof(bool), typeof(GalleryItem), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsSelectedPropertyKey = DependencyProperty.RegisterReadOnly("IsSelected", typeof(bool), typeof(GalleryItem), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="CanZoomIn"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanZoomInProperty = CanZoomInPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="IsMouseOverBounds"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsMouseOverBoundsProperty = IsMouseOverBoundsPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="IsSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = IsSelectedPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="ScreenTipDescription"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ScreenTipDescriptionProperty = ScreenTipService.ScreenTipDescriptionProperty.AddOwner(typeof(GalleryItem));

		/// <summary>
		/// Identifies the <see cref="ScreenTipFooter"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ScreenTipFooterProperty = ScreenTipService.ScreenTipFooterProperty.AddOwner(typeof(GalleryItem));

		/// <summary>
		/// Identifies the <see cref="ScreenTipHeader"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ScreenTipHeaderProperty = ScreenTipService.ScreenTipHeaderProperty.AddOwner(typeof(GalleryItem));

		/// <summary>
		/// Identifies the <see cref="ScreenTipHelpUri"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ScreenTipHelpUriProperty = ScreenTipService.ScreenTipHelpUriProperty.AddOwner(typeof(GalleryItem));

		/// <summary>
		/// Identifies the <see cref="ScreenTipImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ScreenTipImageSourceProperty = ScreenTipService.ScreenTipImageSourceProperty.AddOwner(typeof(GalleryItem));

		/// <summary>
		/// Initializes static members of the <see cref="GalleryItem"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static GalleryItem()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GalleryItem), new FrameworkPropertyMetadata(typeof(GalleryItem)));

			// Register event handlers
			EventManager.RegisterClassHandler(typeof(GalleryItem), ButtonBase.ClickEvent, new RoutedEventHandler(GalleryItem.OnClickEvent));
			EventManager.RegisterClassHandler(typeof(GalleryItem), GalleryItem.ScreenTipClosingEvent, new RoutedEventHandler(GalleryItem.OnScreenTipClosingEvent));
			EventManager.RegisterClassHandler(typeof(GalleryItem), GalleryItem.ScreenTipOpeningEvent, new RoutedEventHandler(GalleryItem.OnScreenTipOpeningEvent));
		}

		/// <summary>
		/// Gets the owning <see cref="GalleryBase"/>.
		/// </summary>
		/// <value>The owning <see cref="GalleryBase"/>.</value>
		internal GalleryBase Gallery
		{
			get { return (GalleryBase)VisualTreeHelperExtended.GetAncestor(this, typeof(GalleryBase)); }
		}

		/// <summary>
		/// Called when the <see cref="ButtonBase.ClickEvent"/> is handled.
		/// </summary>
		/// <param name="o">The object that initiated the call.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		private static void OnClickEvent(object o, RoutedEventArgs e)
		{
			GalleryItem item = (GalleryItem)o;
			if (e.OriginalSource == item)
			{
				GalleryBase gallery = item.Gallery;
				if (gallery != null)
				{
					gallery.CommitChanges(item, ExecuteReason.Unknown);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Called when the <see cref="ScreenTipClosingEvent"/> is handled.
		/// </summary>
		/// <param name="sender">The object that initiated the call.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		private static void OnScreenTipClosingEvent(object sender, RoutedEventArgs e)
		{
			((GalleryItem)sender).OnScreenTipClosing(e);
		}

		/// <summary>
		/// Called when the <see cref="ScreenTipOpeningEvent"/> is handled.
		/// </summary>
		/// <param name="sender">The object that initiated the call.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		private static void OnScreenTipOpeningEvent(object sender, RoutedEventArgs e)
		{
			((GalleryItem)sender).OnScreenTipOpening(e);
		}

		/// <summary>
		/// Occurs before any screen tip on the control is closed.
		/// </summary>
		[Description("Occurs before any screen tip on the control is closed.")]
		public event RoutedEventHandler ScreenTipClosing
		{
			add { this.AddHandler(GalleryItem.ScreenTipClosingEvent, value); }
			remove { this.RemoveHandler(GalleryItem.ScreenTipClosingEvent, value); }
		}

		/// <summary>
		/// Occurs before any screen tip on the control is opened.
		/// </summary>
		[Description("Occurs before any screen tip on the control is opened.")]
		public event RoutedEventHandler ScreenTipOpening
		{
			add { this.AddHandler(GalleryItem.ScreenTipOpeningEvent, value); }
			remove { this.RemoveHandler(GalleryItem.ScreenTipOpeningEvent, value); }
		}

		/// <summary>
		/// Gets whether the gallery zoom in feature is enabled.
		/// </summary>
		/// <value><c>true</c> if the gallery zoom in feature is enabled; otherwise, <c>false</c>.</value>
		public bool CanZoomIn
		{
			get { return (bool)this.GetValue(GalleryItem.CanZoomInProperty); }
			internal set { this.SetValue(GalleryItem.CanZoomInPropertyKey, value); }
		}

		/// <summary>
		/// Gets whether the mouse is over the bounds of the gallery item; if the mouse is over the drop down arrow this returns false.
		/// </summary>
		/// <value><c>true</c> if the mouse is over the bounds of the gallery item; if the mouse is over the drop down arrow this returns <c>false</c>.</value>
		public bool IsMouseOverBounds
		{
			get { return (bool)this.GetValue(GalleryItem.IsMouseOverBoundsProperty); }
			private set { this.SetValue(GalleryItem.IsMouseOverBoundsPropertyKey, value); }
		}

		/// <summary>
		/// Gets whether the gallery item is selected within the drop down gallery.
		/// </summary>
		/// <value><c>true</c> if the gallery item is selected within the drop down gallery; otherwise, <c>false</c>.</value>
		public bool IsSelected
		{
			get { return (bool)this.GetValue(GalleryItem.IsSelectedProperty); }
			internal set { this.SetValue(GalleryItem.IsSelectedPropertyKey, value); }
		}

		/// <summary>
		/// Raises the <see cref="UIElement.MouseEnter"/> event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseEnter(MouseEventArgs e)
		{
			base.OnMouseEnter(e);

			if (!this.IsMouseOverBounds)
				this.IsMouseOverBounds = true;
		}

		/// <summary>
		/// Raises the <see cref="UIElement.MouseLeave"/> routed event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);

			if (this.IsMouseOverBounds)
				this.IsMouseOverBounds = false;
		}

		/// <summary>
		/// Raises the mouse move event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			GalleryBase gallery = this.Gallery;
			if (gallery != null)
				gallery.PrepareItem(this);

			Rect rect = new Rect(new Point(0, 0), this.RenderSize);
			bool result = rect.Contains(e.GetPosition(this));

			if (this.IsMouseOverBounds != result)
				this.IsMouseOverBounds = result;
		}

		/// <summary>
		/// Called when the <see cref="GalleryItem.ScreenTipClosing"/> is handled.
		/// </summary>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "OnScreen")]
		protected virtual void OnScreenTipClosing(RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Called when the <see cref="GalleryItem.ScreenTipOpening"/> is handled.
		/// </summary>
		/// <param name="e">The <see cref="RoutedEventArgs"/> that contains the event data.</param>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "OnScreen")]
		protected virtual void OnScreenTipOpening(RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Gets or sets the description of the screen tip.
		/// </summary>
		public object ScreenTipDescription
		{
			get { return this.GetValue(GalleryItem.ScreenTipDescriptionProperty); }
			set { this.SetValue(GalleryItem.ScreenTipDescriptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the footer of the screen tip.
		/// </summary>
		public object ScreenTipFooter
		{
			get { return this.GetValue(GalleryItem.ScreenTipFooterProperty); }
			set { this.SetValue(GalleryItem.ScreenTipFooterProperty, value); }
		}

		/// <summary>
		/// Gets or sets the header of the screen tip.
		/// </summary>
		public object ScreenTipHeader
		{
			get { return this.GetValue(GalleryItem.ScreenTipHeaderProperty); }
			set { this.SetValue(GalleryItem.ScreenTipHeaderProperty, value); }
		}

		/// <summary>
		/// Gets or sets the help URI for the screen tip.
		/// </summary>
		public Uri ScreenTipHelpUri
		{
			get { return (Uri)this.GetValue(GalleryItem.ScreenTipHelpUriProperty); }
			set { this.SetValue(GalleryItem.ScreenTipHelpUriProperty, value); }
		}

		/// <summary>
		/// Gets or sets the image source for the screen tip.
		/// </summary>
		public ImageSource ScreenTipImageSource
		{
			get { return (ImageSource)this.GetValue(GalleryItem.ScreenTipImageSourceProperty); }
			set { this.SetValue(GalleryItem.ScreenTipImageSourceProperty, value); }
		}
	}
}
