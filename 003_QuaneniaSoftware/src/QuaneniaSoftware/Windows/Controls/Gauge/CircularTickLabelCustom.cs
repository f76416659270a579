namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents an label for <see cref="CircularScale"/> created with no dependence on the scale's tick information.
	/// </summary>
	public class CircularTickLabelCustom : CircularTickLabelBase
	{
		/// <summary>
		/// Identifies the <see cref="Text"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty = TextBlock.TextProperty.AddOwner(typeof(CircularTickLabelCustom), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = PointerBase.ValueProperty.AddOwner(typeof(CircularTickLabelCustom));

		/// <summary>
		/// Gets the values to use for rendering label text.
		/// </summary>
		/// <returns>
		/// The <see cref="DoubleCollection"/> to use for the <see cref="Text"/> label values.
		/// </returns>
		protected override DoubleCollection GetValues()
		{
			// Exactly one label is produced, always at Value, regardless of the scale's tick
			// settings.
			DoubleCollection values = new DoubleCollection();
			values.Add(Value);
			return values;
		}

		/// <summary>
		/// Gets the text to render for the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The text value to use.</returns>
		protected override string GetValueText(double value)
		{
			string text = Text;

			// Text replaces the formatted number only at Value; a null Text falls back to the base
			// formatting, while an empty string is still used as the label.
			if ((value == Value) && (null != text))
				return text;

			return base.GetValueText(value);
		}

		/// <summary>
		/// Gets or sets the label text value.
		/// </summary>
		[
		Localizability(LocalizationCategory.Title)
		]
		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value that indicates the scale value.
		/// </summary>
		/// <value>The scale value.</value>
		[
		SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods"),
		]
		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
	}
}
