/*
 * Builds the gallery's displayed items from CategorizedItemsSource. Each SolidColorBrush in the
 * source is copied first. Then five rows of derived shades are appended for every brush whose
 * LayoutBehavior attached property is Shaded. The static constructor registers that property and
 * overrides inherited defaults: ten columns, a hidden vertical scroll bar, and a change callback
 * on the source. That callback moves a CollectionChanged subscription to the new source, so edits
 * to an observable source rebuild the list through UpdateList. GetCategorizedItemsSource also
 * rebuilds on every call and always returns the same collection instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Specialized;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a control that displays a gallery of standard colors that a user can select.
	/// </summary>
	public class ColorPickerGallery : PopupGallery {

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ColorPickerGallery() {
			// Items that never set LayoutBehavior read as Default, so they are copied into the
			// gallery but never expanded into shades.
			LayoutBehaviorProperty = DependencyProperty.RegisterAttached("LayoutBehavior", typeof(ColorPickerGalleryItemLayoutBehavior), typeof(ColorPickerGallery), new FrameworkPropertyMetadata(ColorPickerGalleryItemLayoutBehavior.Default));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorPickerGallery), new FrameworkPropertyMetadata(typeof(ColorPickerGallery)));
			// Keeps a null default but adds the callback that rewires change notifications
			// whenever a new source is assigned.
			PopupGallery.CategorizedItemsSourceProperty.OverrideMetadata(typeof(ColorPickerGallery), new FrameworkPropertyMetadata(null, OnCategorizedItemsSourcePropertyChanged));
			PopupGallery.InitialColumnCountProperty.OverrideMetadata(typeof(ColorPickerGallery), new FrameworkPropertyMetadata(10));
			PopupGallery.VerticalScrollBarVisibilityProperty.OverrideMetadata(typeof(ColorPickerGallery), new FrameworkPropertyMetadata(ScrollBarVisibility.Hidden));
		}

		// Private
		private DeferrableObservableCollection<SolidColorBrush> brushes;

		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		public static Color[] DefaultThemeColors {

			// A new array is built on every get, so a caller that changes the returned array
			// affects no one else.
			get {	
					return new Color[]{
						Color.FromRgb(255, 255, 255),//Background 1
						Color.FromRgb(0, 0, 0),//Text 1
						Color.FromRgb(238, 236, 225),//Background 2
						Color.FromRgb(31, 73, 125),//Text 2
						Color.FromRgb(79, 129, 189),//Accent 1
						Color.FromRgb(192, 80, 77),//Accent 2
						Color.FromRgb(155, 187, 89),//Accent 3
						Color.FromRgb(128, 100, 162),//Accent 4
						Color.FromRgb(75, 172, 198),//Accent 5
						Color.FromRgb(247, 150, 70)//Accent 6
					};
			}
		}

		/// <summary>
		/// Every kind of collection change, including a single add or move, rebuilds the whole
		/// list.
		/// </summary>
		private void OnCategorizedItemsSourceChanged(object sender, NotifyCollectionChangedEventArgs e) {
			UpdateList();
		}

		/// <summary>
		/// Unsubscribes from the old source before subscribing to the new one, so a replaced source
		/// no longer triggers rebuilds. A source that does not implement INotifyCollectionChanged
		/// is only reread when GetCategorizedItemsSource is called.
		/// </summary>
		private static void OnCategorizedItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			ColorPickerGallery item = (ColorPickerGallery)sender;

			INotifyCollectionChanged oldValue = e.OldValue as INotifyCollectionChanged;
			if (oldValue != null) oldValue.CollectionChanged -= item.OnCategorizedItemsSourceChanged;

			INotifyCollectionChanged newValue = e.NewValue as INotifyCollectionChanged;
			if (newValue != null) newValue.CollectionChanged += item.OnCategorizedItemsSourceChanged;
		}
		
		/// <summary>
		/// The list is rebuilt on each request. When the source is null, the emptied collection is
		/// kept internally but null is returned.
		/// </summary>
		protected override IEnumerable GetCategorizedItemsSource() {
			UpdateList();
			if (this.CategorizedItemsSource == null) return null;
			return this.brushes;
		}

		/// <summary>
		/// Retrieves the layout behavior for a specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> to which the property is attached.</param>
		public static ColorPickerGalleryItemLayoutBehavior GetLayoutBehavior(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (ColorPickerGalleryItemLayoutBehavior)obj.GetValue(LayoutBehaviorProperty);
		}

		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		public static Color[] StandardColors {
			get {
					return new Color[]{
						Color.FromRgb(192, 0, 0),//Dark Red
						Color.FromRgb(255, 0, 0),//Red
						Color.FromRgb(255, 192, 0),//Orange
						Color.FromRgb(255, 255, 0),//Yellow
						Color.FromRgb(146, 208, 80),//Light Green
						Color.FromRgb(0, 176, 80),//Green
						Color.FromRgb(0, 176, 240),//Light Blue
						Color.FromRgb(0, 112, 192),//Blue
						Color.FromRgb(0, 32, 96),//Dark Blue
						Color.FromRgb(112, 48, 160)//Purple
					};
			}
		}
		
		/// <summary>
		/// Reuses one collection instance, so consumers holding it see the rebuilt contents. The
		/// Clear happens before BeginUpdate, so its notification is raised immediately rather than
		/// deferred.
		/// </summary>
		private void UpdateList() {
			if (this.brushes == null) this.brushes = new DeferrableObservableCollection<SolidColorBrush>();
			else this.brushes.Clear();

			if (this.CategorizedItemsSource == null) return;

			this.brushes.BeginUpdate();
			try {
				foreach (object group in this.CategorizedItemsSource) {
					SolidColorBrush brush = group as SolidColorBrush;
					// Source items that are not SolidColorBrush are skipped silently.
					if (brush != null) this.brushes.Add(brush);
				}

				const int ThemeColorCount = 5;//Number of shades to display for each shaded color.
				// Each inner array is one shade ladder of signed percentages: negative darkens and
				// positive lightens. The entry used is chosen by the current row.
				int[][] shadeValues = {
												 new int[]{-5, -15, -25, -35, -50},
												 new int[]{50, 35, 25, 15, 5},
												 new int[]{-10, -25, -50, -75, -90}, new int[]{80, 60, 40, -25, -50}};

				List<SolidColorBrush> list = new List<SolidColorBrush>();
				// Rows form the outer loop, so the added items run row by row: the first shade of
				// every Shaded brush, then the second shade of each, and so on.
				for (int row = 0; row < ThemeColorCount; row++) {
					foreach (SolidColorBrush brush in this.brushes) {
						if (GetLayoutBehavior(brush) != ColorPickerGalleryItemLayoutBehavior.Shaded) continue;

						UIColor color = UIColor.FromColor(brush.Color);
						SolidColorBrush item = new SolidColorBrush();
						PopupGallery.SetCategory(item, PopupGallery.GetCategory(brush));

						// Row 0 gets GroupStart, row 4 gets GroupEnd and rows 1 to 3 get
						// GroupInner, which lets templates draw each color's column of shades as
						// one group.
						if (row == 0) SetLayoutBehavior(item, ColorPickerGalleryItemLayoutBehavior.GroupStart);
						else if (row == (ThemeColorCount - 1)) SetLayoutBehavior(item, ColorPickerGalleryItemLayoutBehavior.GroupEnd);
						else SetLayoutBehavior(item, ColorPickerGalleryItemLayoutBehavior.GroupInner);

						string screenTip = ScreenTipService.GetScreenTipHeader(brush) as string;
						// The line break is added only when there is a header to separate from the
						// shade text.
						if (!string.IsNullOrEmpty(screenTip)) screenTip += "\r\n";

						int shadeIndex;
						// Exact color equality is used, so only pure white (255,255,255) takes
						// ladder 0 and only pure black takes ladder 1.
						if (brush.Color == Colors.White) shadeIndex = 0;//5% Darker -> 15% Darker -> 25% Darker -> 35% Darker -> 50% Darker
						else if (brush.Color == Colors.Black) shadeIndex = 1;//50% Lighter -> 35% Lighter -> 25% Lighter -> 15% Lighter -> 5% Lighter
						else { 
							// Colors with brightness of 178 or less mostly receive lighter shades,
							// and brighter colors receive only darker ones.
							if (color.W3CBrightness <= 178) shadeIndex = 3;//80% Lighter -> 60% Lighter -> 40% Lighter -> 25% Darker -> 50% Darker
							else shadeIndex = 2;//10% Darker -> 25% Darker -> 50% Darker -> 75% Darker -> 90% Darker
						}
						double shadeAmount = shadeValues[shadeIndex][row];

						if (shadeAmount < 0) {
							// Darkening scales lightness down. For example, lightness 0.8 with
							// amount -25 gives 0.8 × 75 / 100 = 0.6.
							color.HlsLightness = color.HlsLightness * (100 + shadeAmount) / 100.0;
							screenTip += SR.GetString(SRName.UIColorPickerGalleryItemShadeDarkerToolTip) + " " + Math.Abs(shadeAmount) + "%";
						}
						else {
							// Lightening moves lightness toward 1 by a share of the remaining
							// distance. For example, 0.2 with amount 50 gives 0.2 + 0.8 × 0.5 =
							// 0.6.
							color.HlsLightness += (1 - color.HlsLightness) * shadeAmount / 100.0;
							screenTip += SR.GetString(SRName.UIColorPickerGalleryItemShadeLighterToolTip) + " " + shadeAmount + "%";
						}

						ScreenTipService.SetScreenTipHeader(item, screenTip);
						item.Color = color.ToColor();
						list.Add(item);
					}
				}

				// Derived shades are added only after all originals, so source brushes always come
				// first in the gallery.
				foreach (SolidColorBrush brush in list) this.brushes.Add(brush);
			}
			finally {
				// EndUpdate runs in finally, so an exception during the rebuild still ends the
				// deferred update.
				this.brushes.EndUpdate();
			}
		}

		/// <summary>
		/// Sets the layout behavior for a specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> to set the value of the attached property to.</param>
		/// <param name="value">The value to set.</param>
		public static void SetLayoutBehavior(DependencyObject obj, ColorPickerGalleryItemLayoutBehavior value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(LayoutBehaviorProperty, value);
		}
	#region LayoutBehaviorProperty Attached Dependency Property
		/// <summary>
		/// Identifies the <c>LayoutBehavior</c> attached dependency property.
		/// </summary>
		public static readonly DependencyProperty LayoutBehaviorProperty;
	#endregion
	}
}
