namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System;
	using System.Windows;
	using System.Windows.Automation.Peers;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// Represents a gallery shown in a <see cref="Group"/>: a row of <see cref="ColumnCount"/> items,
	/// whose count the group sets from the large and medium variant column counts as it resizes, and
	/// a popup button (<c>PART_PopupButton</c>) that opens its <see cref="PopupGallery"/>.
	/// </summary>
	[TemplatePart(Name = "PART_PopupButton", Type = typeof(PopupButton))]
	public class RibbonGallery : GalleryBase {

		/// <summary>Identifies the <see cref="ColumnCount"/> dependency property.</summary>
		public static readonly DependencyProperty ColumnCountProperty = DependencyProperty.Register("ColumnCount", typeof(int), typeof(RibbonGallery), new FrameworkPropertyMetadata(3, FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="LargeVariantColumnCount"/> dependency property.</summary>
		public static readonly DependencyProperty LargeVariantColumnCountProperty = DependencyProperty.Register("LargeVariantColumnCount", typeof(int), typeof(RibbonGallery), new FrameworkPropertyMetadata(3));
		/// <summary>Identifies the <see cref="MediumVariantColumnCount"/> dependency property.</summary>
		public static readonly DependencyProperty MediumVariantColumnCountProperty = DependencyProperty.Register("MediumVariantColumnCount", typeof(int), typeof(RibbonGallery), new FrameworkPropertyMetadata(3));
		/// <summary>Identifies the <see cref="PopupGallery"/> dependency property.</summary>
		public static readonly DependencyProperty PopupGalleryProperty = DependencyProperty.Register("PopupGallery", typeof(PopupGallery), typeof(RibbonGallery), new FrameworkPropertyMetadata(null));
		/// <summary>Identifies the <see cref="VariantBehavior"/> dependency property.</summary>
		public static readonly DependencyProperty VariantBehaviorProperty = DependencyProperty.Register("VariantBehavior", typeof(RibbonGalleryVariantBehavior), typeof(RibbonGallery), new FrameworkPropertyMetadata(RibbonGalleryVariantBehavior.Default));

		static RibbonGallery() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonGallery), new FrameworkPropertyMetadata(typeof(RibbonGallery)));
		}

		/// <summary>Gets whether the group may widen the gallery by whole items.</summary>
		internal bool CanAutoSize {
			get { return (this.VariantBehavior == RibbonGalleryVariantBehavior.Default) || (this.VariantBehavior == RibbonGalleryVariantBehavior.NoCollapse); }
		}

		/// <summary>Gets or sets the number of items shown in the row.</summary>
		public int ColumnCount { get { return (int)this.GetValue(ColumnCountProperty); } set { this.SetValue(ColumnCountProperty, value); } }
		/// <summary>Gets or sets the number of items shown while the group is large.</summary>
		public int LargeVariantColumnCount { get { return (int)this.GetValue(LargeVariantColumnCountProperty); } set { this.SetValue(LargeVariantColumnCountProperty, value); } }
		/// <summary>Gets or sets the number of items shown while the group is medium or small.</summary>
		public int MediumVariantColumnCount { get { return (int)this.GetValue(MediumVariantColumnCountProperty); } set { this.SetValue(MediumVariantColumnCountProperty, value); } }
		/// <summary>Gets or sets the gallery the popup button opens.</summary>
		public PopupGallery PopupGallery { get { return (PopupGallery)this.GetValue(PopupGalleryProperty); } set { this.SetValue(PopupGalleryProperty, value); } }
		/// <summary>Gets or sets how the gallery resizes with its group.</summary>
		public RibbonGalleryVariantBehavior VariantBehavior { get { return (RibbonGalleryVariantBehavior)this.GetValue(VariantBehaviorProperty); } set { this.SetValue(VariantBehaviorProperty, value); } }

		/// <summary>Gets the popup button that opens the popup gallery; key tips reach the gallery through it.</summary>
		internal UIElement PopupButton {
			get { return this.GetTemplateChild("PART_PopupButton") as UIElement; }
		}

		/// <summary>Opens the popup gallery when the key tip is accessed.</summary>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			PopupButton popupButton = this.PopupButton as PopupButton;
			if (popupButton != null) popupButton.IsPopupOpen = true;
			return false;
		}

		/// <summary>Returns the automation peer of the gallery.</summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new RibbonItemsControlAutomationPeer(this, AutomationControlType.List);
		}

		/// <summary>Measures the first item to learn the size of all items.</summary>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);
			GalleryItem galleryItem = element as GalleryItem;
			if ((galleryItem != null) && this.ItemSize.IsEmpty) {
				galleryItem.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				this.ItemSize = galleryItem.DesiredSize;
			}
		}
	}
}
