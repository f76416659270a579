namespace QuaneniaSoftware.Windows.Controls.Gauge {
	using System.Windows;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
    using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents a labelled tick on a <see cref="LinearGaugeControl"/>.
	/// </summary>
	public class LinearTickLabelMinor : LinearTickLabelBase {

		// Dependency properties
		
		/// <summary>
		/// Identifies the EndValue dependency property.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty;

		/// <summary>
		/// Identifies the SkipValues dependency property.
		/// </summary>
		public static readonly DependencyProperty SkipValuesProperty;

		/// <summary>
		/// Identifies the StartValue dependency property.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty;

		/// <summary>
		/// Gets or sets the logical end value of the object.
		/// </summary>
		public double EndValue {
			get { return (double)this.GetValue(EndValueProperty); }
			set { this.SetValue(EndValueProperty, value); }
		}

        /// <summary>
        /// Override this method to return the values where a tick should be drawn.
        /// </summary>
        /// <returns>A <see cref="DoubleCollection"/> of values where a tick should be drawn.</returns>
        protected override DoubleCollection GetValues() {
            // Minor labels have no first/last visibility settings, so the three-argument overload
            // is used. Only the range and the skip list decide where ticks go.
            return this.CalculateMinorTickValues(StartValue, EndValue, SkipValues);
        }

		/// <summary>
		/// Gets or sets the values to skip from the value range for tick rendering.
		/// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public DoubleCollection SkipValues {
			get { return (DoubleCollection)this.GetValue(SkipValuesProperty); }
			set { this.SetValue(SkipValuesProperty, value); }
		}

		/// <summary>
		/// Gets or sets the logical start value of the object.
		/// </summary>
		public double StartValue {
			get { return (double)this.GetValue(StartValueProperty); }
			set { this.SetValue(StartValueProperty, value); }
		}

		/// <summary>
		/// Initializes static members of the <see cref="LinearTickLabelMinor"/> class.
		/// </summary>
		static LinearTickLabelMinor() {
			// Dependency properties
			EndValueProperty = RangeBase.EndValueProperty.AddOwner(
				typeof(LinearTickLabelMinor),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
			// No metadata is supplied here, so this type inherits the default and options from the
			// LinearTickMarkMajor registration. It does not override them the way the major label
			// does.
			SkipValuesProperty = LinearTickMarkMajor.SkipValuesProperty.AddOwner(
				typeof(LinearTickLabelMinor));
			// The NaN default and the redraw on change match the major label, so both kinds of
			// label react to range edits in the same way.
			StartValueProperty = RangeBase.StartValueProperty.AddOwner(
				typeof(LinearTickLabelMinor),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
		}
	}
}
