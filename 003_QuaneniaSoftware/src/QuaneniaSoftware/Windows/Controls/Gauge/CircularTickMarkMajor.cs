/*
 * Defines the major tick mark, whose dependency properties all use AffectsRender so that any
 * change redraws the element. StartValue and EndValue share the identifiers of RangeBase's
 * properties but default to NaN for this type, while SkipValues and the two visibility settings
 * are registered here. GetValues passes these five values to GenerateTicks, and the base class's
 * OnRender draws one mark per returned value. The static constructor makes major marks default to
 * a larger shape than the base class does.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a visual element for major, circular tick mark.
	/// </summary>
	public class CircularTickMarkMajor : CircularTickMarkBase {

		/// <summary>
		/// AddOwner keeps RangeBase's property identifier, so styles and bindings written against
		/// RangeBase.EndValue also apply here, while this type gets its own NaN default.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty = RangeBase.EndValueProperty.AddOwner(typeof(CircularTickMarkMajor), new FrameworkPropertyMetadata(Double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Both visibility settings default to Always and are passed unchanged to GenerateTicks
		/// together with the range and SkipValues.
		/// </summary>
		public static readonly DependencyProperty MaximumTickVisibilityProperty = DependencyProperty.Register("MaximumTickVisibility", typeof(TickVisibility), typeof(CircularTickMarkMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
		public static readonly DependencyProperty MinimumTickVisibilityProperty = DependencyProperty.Register("MinimumTickVisibility", typeof(TickVisibility), typeof(CircularTickMarkMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// The default is null, so no collection instance is shared as a default across elements,
		/// and GenerateTicks receives null when nothing was set.
		/// </summary>
		public static readonly DependencyProperty SkipValuesProperty = DependencyProperty.Register("SkipValues", typeof(DoubleCollection), typeof(CircularTickMarkMajor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		public static readonly DependencyProperty StartValueProperty = RangeBase.StartValueProperty.AddOwner(typeof(CircularTickMarkMajor), new FrameworkPropertyMetadata(Double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Initializes the <see cref="CircularTickMarkMajor"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularTickMarkMajor() {
			// Overrides only the defaults for this type: 3 px ascent and 8 px extent, against the
			// base defaults of 1 px and 6 px. The minor mark overrides the same properties to 2 px
			// and 4 px.
			CircularTickMarkBase.TickMarkAscentProperty.OverrideMetadata(typeof(CircularTickMarkMajor), new FrameworkPropertyMetadata(Unit.Pixel(3), FrameworkPropertyMetadataOptions.AffectsRender));
			CircularTickMarkBase.TickMarkExtentProperty.OverrideMetadata(typeof(CircularTickMarkMajor), new FrameworkPropertyMetadata(Unit.Pixel(8), FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets the end value.
		/// </summary>
		public Double EndValue {
			get { return (Double)GetValue(CircularTickMarkMajor.EndValueProperty); }
			set { SetValue(CircularTickMarkMajor.EndValueProperty, value); }
		}

		/// <summary>
		/// When overridden in a derived class, returns values.
		/// </summary>
		protected override DoubleCollection GetValues() {
			// The base class's OnRender calls this on every render pass, so the tick list is
			// regenerated from the current property values each time rather than cached.
			return this.GenerateTicks(this.StartValue, this.EndValue, this.SkipValues, this.MaximumTickVisibility, this.MinimumTickVisibility);
		}

		/// <summary>
		/// Gets or sets the maximum tick visibility.
		/// </summary>
		public TickVisibility MaximumTickVisibility {
			get { return (TickVisibility)GetValue(CircularTickMarkMajor.MaximumTickVisibilityProperty); }
			set { SetValue(CircularTickMarkMajor.MaximumTickVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum tick visibility.
		/// </summary>
		public TickVisibility MinimumTickVisibility {
			get { return (TickVisibility)GetValue(CircularTickMarkMajor.MinimumTickVisibilityProperty); }
			set { SetValue(CircularTickMarkMajor.MinimumTickVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the skip values.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public DoubleCollection SkipValues {
			get { return (DoubleCollection)GetValue(CircularTickMarkMajor.SkipValuesProperty); }
			set { SetValue(CircularTickMarkMajor.SkipValuesProperty, value); }
		}

		/// <summary>
		/// Gets or sets the start value.
		/// </summary>
		public Double StartValue {
			get { return (Double)GetValue(CircularTickMarkMajor.StartValueProperty); }
			set { SetValue(CircularTickMarkMajor.StartValueProperty, value); }
		}
	}
}
