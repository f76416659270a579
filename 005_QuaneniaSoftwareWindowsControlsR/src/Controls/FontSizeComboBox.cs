using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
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

using DoubleValueCommandParameter = QuaneniaSoftware.Windows.Controls.Ribbon.Input.DoubleValueCommandParameter;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a <see cref="ComboBox"/> that works with font sizes.
	/// </summary>
	public class FontSizeComboBox : ComboBox {

		private object defaultCommandParameterValue;

		/// <summary>
		/// Initializes the <see cref="FontSizeComboBox"/> class control.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static FontSizeComboBox() {
			ComboBox.IsEditableProperty.OverrideMetadata(typeof(FontSizeComboBox), new FrameworkPropertyMetadata(true));
			ComboBox.IsPreviewEnabledProperty.OverrideMetadata(typeof(FontSizeComboBox), new FrameworkPropertyMetadata(true));
			ComboBox.TextToValueConverterProperty.OverrideMetadata(typeof(FontSizeComboBox), new FrameworkPropertyMetadata(new DoubleConverter()));
		}

		/// <summary>
		/// Coerces the value of the command parameter.
		/// </summary>
		/// <param name="obj">The object on which the property value changed.</param>
		/// <param name="value">The value of the commmand parameter.</param>
		/// <returns>The dependency property value.</returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value) {
			if ((this.Command != null) && (value == null))
				return this.defaultCommandParameterValue ?? (this.defaultCommandParameterValue = new DoubleValueCommandParameter());
			return value;
		}

		/// <summary>
		/// Extracts a value from the container's item.
		/// </summary>
		/// <param name="itemContainer">The item container.</param>
		/// <returns>The value for the container.</returns>
		protected override object ExtractDataItem(object itemContainer) {
			return base.ExtractDataItem(itemContainer) ?? Double.NaN;
		}

		/// <summary>
		/// Occurs when a value is determined to be null.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns><c>true</c> if <paramref name="value"/> is null; otherwise <c>false</c>.</returns>
		protected override bool IsNullValue(object value) {
			return ((value is double) && (Double.IsNaN((double)value)));
		}

		/// <summary>
		/// Called when initialization of this component is complete.
		/// </summary>
		/// <param name="e">Event data associated with the event.</param>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);
			this.InitializeSizeItems();
		}

		/// <summary>
		/// Initializes the size items.
		/// </summary>
		private void InitializeSizeItems() {
			double[] standardSizes = new double[]{8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72};

			this.Items.Clear();
			foreach (double standardSize in standardSizes) {
				ComboBoxItem item = new ComboBoxItem();
				item.Content = standardSize;
				this.Items.Add(item);
			}
		}
	}
}
