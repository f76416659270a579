namespace QuaneniaSoftware.Windows.Controls.Gauge {
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

	/// <summary>
	/// Represents a custom label applied to a specific tick.
	/// </summary>
	public class LinearTickLabelCustom : LinearTickLabelBase {

		// Dependency properties
		/// <summary>
		/// Identifies the Text dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty;

		/// <summary>
		/// Identifies the Value dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty;

		/// <summary>
		/// Returns a collection of values associated with this tick generator.
		/// </summary>
		/// <returns>A collection of values.</returns>
		protected override DoubleCollection GetValues() {
			// The label is placed at exactly one scale value: Value.
			DoubleCollection result = new DoubleCollection();
			result.Add(this.Value);
			return result;
		}

		/// <summary>
		/// Returns the label text for the specified value.
		/// </summary>
		/// <param name="value">The value to retrieve the label text for.</param>
		/// <returns>The label text for the specified value.</returns>
		protected override string GetValueText(double value) {
			string result = this.Text;
			// The custom text applies only when the value matches Value exactly. Every other
			// value, and a null Text, falls back to the base label text.
			if ((value == this.Value) && (result != null))
				return result;
			return base.GetValueText(value);
		}

		/// <summary>
		/// Gets/sets the text of this LinearTickLabelCustom.
		/// </summary>
		[Localizability(LocalizationCategory.Title)]
		public string Text {
			get { return (string)this.GetValue(TextProperty); }
			set { this.SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Gets/sets the value that identifies where this Label is applied on the scale.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public double Value {
			get { return (double)this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}

		/// <summary>
		/// Static constructor.
		/// </summary>
		static LinearTickLabelCustom() {
			// Text shares its identity with TextBlock.TextProperty, defaults to null so that the
			// base text is used, and redraws the label when it changes.
			TextProperty = TextBlock.TextProperty.AddOwner(typeof(LinearTickLabelCustom), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
			// Value reuses the pointer's Value property, so it keeps that property's metadata,
			// including its default value.
			ValueProperty = QuaneniaSoftware.Windows.Controls.Gauge.Primitives.PointerBase.ValueProperty.AddOwner(typeof(LinearTickLabelCustom));
		}
	}
}
