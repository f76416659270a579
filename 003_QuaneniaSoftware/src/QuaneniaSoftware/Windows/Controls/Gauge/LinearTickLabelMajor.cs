namespace QuaneniaSoftware.Windows.Controls.Gauge {
	using System.Windows;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
    using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents a labelled tick on a <see cref="LinearGaugeControl"/>.
	/// </summary>
	public class LinearTickLabelMajor : LinearTickLabelBase {

		// Dependency properties

		/// <summary>
		/// Identifies the EndValue dependency property.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty;

		/// <summary>
		/// Identifies the MaximumTickVisibility dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumTickVisibilityProperty;

		/// <summary>
		/// Identifies the MinimumTickVisibility dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumTickVisibilityProperty;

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
			// Reads go through the dependency property, so styles, bindings and the NaN default
			// all feed this value.
			get { return (double)this.GetValue(EndValueProperty); }
			set { this.SetValue(EndValueProperty, value); }
		}

        /// <summary>
        /// Override this method to return the values where a tick should be drawn.
        /// </summary>
        /// <returns>A <see cref="DoubleCollection"/> of values where a tick should be drawn.</returns>
        protected override DoubleCollection GetValues() {
            // The first and last ticks are controlled separately from the skip list. A value is
            // removed either by appearing in SkipValues or by its end's TickVisibility setting.
            // Both checks happen in the base overload, so this override only forwards the current
            // property values.
            return this.CalculateTickValues(StartValue, EndValue, SkipValues, MaximumTickVisibility, MinimumTickVisibility);
        }

		/// <summary>
		/// Gets or sets the <see cref="TickVisibility"/>.
		/// </summary>
		public TickVisibility MaximumTickVisibility {
			get { return (TickVisibility)this.GetValue(MaximumTickVisibilityProperty); }
			set { this.SetValue(MaximumTickVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="TickVisibility"/>.
		/// </summary>
		public TickVisibility MinimumTickVisibility {
			get { return (TickVisibility)this.GetValue(MinimumTickVisibilityProperty); }
			set { this.SetValue(MinimumTickVisibilityProperty, value); }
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
		/// Initializes static members of the <see cref="LinearTickLabelMajor"/> class.
		/// </summary>
		static LinearTickLabelMajor() {

			// Dependency properties
			EndValueProperty = RangeBase.EndValueProperty.AddOwner(
				typeof(LinearTickLabelMajor),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
			// AddOwner reuses the identifier registered on LinearTickMarkMajor, so the mark and
			// the label expose one shared property rather than two unrelated ones. The metadata
			// passed here applies only to this type, with a default of Always and a redraw on
			// change.
			MaximumTickVisibilityProperty = LinearTickMarkMajor.MaximumTickVisibilityProperty.AddOwner(
				typeof(LinearTickLabelMajor),
				new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
			MinimumTickVisibilityProperty = LinearTickMarkMajor.MinimumTickVisibilityProperty.AddOwner(
				typeof(LinearTickLabelMajor),
				new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
			// The default is null, not an empty collection. A shared mutable default would be
			// common to every instance, and null means nothing is skipped.
			SkipValuesProperty = LinearTickMarkMajor.SkipValuesProperty.AddOwner(
				typeof(LinearTickLabelMajor),
				new FrameworkPropertyMetadata((DoubleCollection)null, FrameworkPropertyMetadataOptions.AffectsRender));
			// Start and end default to NaN rather than zero, so a label with no range assigned is
			// not treated as a real 0-to-0 range. AffectsRender makes any change to the range
			// redraw the labels.
			StartValueProperty = RangeBase.StartValueProperty.AddOwner(
				typeof(LinearTickLabelMajor),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
		}
	}
}
