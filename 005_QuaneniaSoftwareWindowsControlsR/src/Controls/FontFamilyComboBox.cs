using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Automation;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Utility;
using QuaneniaSoftware.Products.Ribbon;
using System.Globalization;

using DoubleValueCommandParameter = QuaneniaSoftware.Windows.Controls.Ribbon.Input.DoubleValueCommandParameter;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a <see cref="ComboBox"/> that works with font family NAMES.
	/// </summary>
	public class FontFamilyComboBox : ComboBox {

		private object defaultCommandParameterValue;

		/// <summary>
		/// Identifies the <see cref="UsePreviewInItemRendering"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UsePreviewInItemRenderingProperty = DependencyProperty.Register("UsePreviewInItemRendering", typeof(bool), typeof(FontFamilyComboBox), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Coerces the value of the command parameter.
		/// </summary>
		/// <param name="obj">The object on which the property value changed.</param>
		/// <param name="value">The value of the commmand parameter.</param>
		/// <returns>The dependency property value.</returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value) {
			if ((this.Command != null) && (value == null))
				return this.defaultCommandParameterValue ?? (this.defaultCommandParameterValue = new FontFamilyValueCommandParameter());
			return value;
		}

		/// <summary>
		/// Returns a <see cref="Boolean"/> indicating if the specifed font family name is valid.
		/// </summary>
		/// <param name="fontFamilyName">The font family name.</param>
		/// <returns>A <see cref="Boolean"/> indicating if the specifed font family name is valid.</returns>
		public static bool IsValidFontFamilyName(string fontFamilyName) {
			if (fontFamilyName == null) return false;
			fontFamilyName = fontFamilyName.ToLower(System.Globalization.CultureInfo.CurrentCulture);

			foreach (FontFamily fontFamily in Fonts.SystemFontFamilies) {
				if (fontFamily.Source.ToLower(System.Globalization.CultureInfo.CurrentCulture) == fontFamilyName) return true;
			}
			return false;
		}

		/// <summary>
		/// Called when initialization of this component is complete.
		/// </summary>
		/// <param name="e">Event data associated with the event.</param>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);
			this.RefreshFontFamilies();
		}

		/// <summary>
		/// Refreshes the font families available in the combobox.
		/// </summary>
		public void RefreshFontFamilies() {
			this.Items.Clear();
			foreach (FontFamily fontFamily in Fonts.SystemFontFamilies) {
				ComboBoxItem item = new ComboBoxItem();
				item.Content = fontFamily;
				if (this.UsePreviewInItemRendering) {
					item.FontFamily = fontFamily;
					item.FontSize = this.FontSize + 3;
				}
				item.ToolTip = fontFamily.ToString();
				this.Items.Add(item);
			}
		}

		/// <summary>
		/// Initializes the <see cref="FontFamilyComboBox"/> class control.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static FontFamilyComboBox() {
			ItemsControl.ItemsPanelProperty.OverrideMetadata(typeof(FontFamilyComboBox), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(GrowOnlyVirtualizingStackPanel)))));
			ComboBox.IsEditableProperty.OverrideMetadata(typeof(FontFamilyComboBox), new FrameworkPropertyMetadata(true));
			ComboBox.IsPreviewEnabledProperty.OverrideMetadata(typeof(FontFamilyComboBox), new FrameworkPropertyMetadata(true));
			ComboBox.TextToValueConverterProperty.OverrideMetadata(typeof(FontFamilyComboBox), new FrameworkPropertyMetadata(new FontFamilyConverter()));
		}

		/// <summary>
		/// Gets or sets a value indicating whether previews are used to format items in the control.
		/// </summary>
		/// <value>
		///		<c>true</c> if previews are used to format items; otherwise, <c>false</c>. The default is <c>true</c>.
		///	</value>
		public bool UsePreviewInItemRendering {
			get { return (bool)this.GetValue(FontFamilyComboBox.UsePreviewInItemRenderingProperty); }
			set { this.SetValue(FontFamilyComboBox.UsePreviewInItemRenderingProperty, value); }
		}
	}
}
