using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents major tick marks displayed from a linear gauge.
	/// </summary>
	public class LinearTickMarkMajor : LinearTickMarkBase {

		/// <summary>
		/// Identifies the <see cref="EndValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty;

		/// <summary>
		/// Identifies the <see cref="MaximumTickVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumTickVisibilityProperty;

		/// <summary>
		/// Identifies the <see cref="MinimumTickVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumTickVisibilityProperty;

		/// <summary>
		/// Identifies the <see cref="SkipValues"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SkipValuesProperty;

		/// <summary>
		/// Identifies the <see cref="StartValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty;

		/// <summary>
		/// Initializes static members of the <see cref="LinearTickMarkMajor"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static LinearTickMarkMajor() {
			EndValueProperty = RangeBase.EndValueProperty.AddOwner(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
			// The labels and the minor marks add themselves as owners of these three.
			MaximumTickVisibilityProperty = CircularTickMarkMajor.MaximumTickVisibilityProperty.AddOwner(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
			MinimumTickVisibilityProperty = CircularTickMarkMajor.MinimumTickVisibilityProperty.AddOwner(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
			SkipValuesProperty = CircularTickMarkMajor.SkipValuesProperty.AddOwner(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
			StartValueProperty = RangeBase.StartValueProperty.AddOwner(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

			// Major marks are longer and thicker than the minor ones (4px by 2px).
			TickMarkAscentProperty.OverrideMetadata(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(Unit.Pixel(8), FrameworkPropertyMetadataOptions.AffectsRender));
			TickMarkExtentProperty.OverrideMetadata(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(Unit.Pixel(3), FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets the end value.
		/// </summary>
		public double EndValue {
			get { return (double)this.GetValue(EndValueProperty); }
			set { this.SetValue(EndValueProperty, value); }
		}

		/// <summary>
		/// Gets the set of tick mark values to render.
		/// </summary>
		protected override DoubleCollection GetValues() {
			return this.CalculateTickValues(this.StartValue, this.EndValue, this.SkipValues, this.MaximumTickVisibility, this.MinimumTickVisibility);
		}

		/// <summary>
		/// Gets or sets the visibility of the tick at the maximum.
		/// </summary>
		public TickVisibility MaximumTickVisibility {
			get { return (TickVisibility)this.GetValue(MaximumTickVisibilityProperty); }
			set { this.SetValue(MaximumTickVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the visibility of the tick at the minimum.
		/// </summary>
		public TickVisibility MinimumTickVisibility {
			get { return (TickVisibility)this.GetValue(MinimumTickVisibilityProperty); }
			set { this.SetValue(MinimumTickVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets a <see cref="DoubleCollection"/> of specific ticks to skip.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public DoubleCollection SkipValues {
			get { return (DoubleCollection)this.GetValue(SkipValuesProperty); }
			set { this.SetValue(SkipValuesProperty, value); }
		}

		/// <summary>
		/// Gets or sets the starting value.
		/// </summary>
		public double StartValue {
			get { return (double)this.GetValue(StartValueProperty); }
			set { this.SetValue(StartValueProperty, value); }
		}
	}

}
