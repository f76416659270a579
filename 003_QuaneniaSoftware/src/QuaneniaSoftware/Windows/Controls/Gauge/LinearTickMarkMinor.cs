using System.Linq;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents minor tick marks displayed from a linear gauge.
	/// </summary>
	public class LinearTickMarkMinor : LinearTickMarkBase {

		/// <summary>
		/// Identifies the <see cref="EndValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty;

		/// <summary>
		/// Identifies the <see cref="SkipValues"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SkipValuesProperty;

		/// <summary>
		/// Identifies the <see cref="StartValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty;

		/// <summary>
		/// Initializes static members of the <see cref="LinearTickMarkMinor"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static LinearTickMarkMinor() {
			// The NaN defaults are passed to CalculateMinorTickValues unchanged.
			EndValueProperty = RangeBase.EndValueProperty.AddOwner(typeof(LinearTickMarkMinor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
			// No metadata is given, so SkipValues keeps the default and options of
			// LinearTickMarkMajor's property.
			SkipValuesProperty = LinearTickMarkMajor.SkipValuesProperty.AddOwner(typeof(LinearTickMarkMinor));
			StartValueProperty = RangeBase.StartValueProperty.AddOwner(typeof(LinearTickMarkMinor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

			// Minor marks default to 4px ascent and 2px extent, unlike the base defaults of 6px
			// and 1px.
			TickMarkAscentProperty.OverrideMetadata(typeof(LinearTickMarkMinor), new FrameworkPropertyMetadata(Unit.Pixel(4), FrameworkPropertyMetadataOptions.AffectsRender));
			TickMarkExtentProperty.OverrideMetadata(typeof(LinearTickMarkMinor), new FrameworkPropertyMetadata(Unit.Pixel(2), FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets the end value.
		/// </summary>
		/// <value>
		/// The end value.
		/// </value>
		public double EndValue {
			get { return (double)this.GetValue(EndValueProperty); }
			set { this.SetValue(EndValueProperty, value); }
		}

		/// <summary>
		/// Gets the set of tick mark values to render.
		/// </summary>
		/// <returns>
		/// A set of tick mark values to render.
		/// </returns>
		protected override DoubleCollection GetValues() {
			// Recomputed on every render, so changes to the range or skip list show on the next
			// pass.
			return this.CalculateMinorTickValues(this.StartValue, this.EndValue, this.SkipValues);
		}

		/// <summary>
		/// Gets or sets a <see cref="DoubleCollection"/> of specific ticks to skip.
		/// </summary>
		/// <value>
		/// A <see cref="DoubleCollection"/> of specific ticks to skip.
		/// </value>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public DoubleCollection SkipValues {
			get { return (DoubleCollection)this.GetValue(SkipValuesProperty); }
			set { this.SetValue(SkipValuesProperty, value); }
		}
	
		/// <summary>
		/// Gets or sets the starting value.
		/// </summary>
		/// <value>
		/// The starting value.
		/// </value>
		public double StartValue {
			get { return (double)this.GetValue(StartValueProperty); }
			set { this.SetValue(StartValueProperty, value); }
		}
	}

}
