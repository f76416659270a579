using System;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a visual element for minor, circular tick mark.
	/// </summary>
	public class CircularTickMarkMinor : CircularTickMarkBase {

		public static readonly DependencyProperty EndValueProperty = RangeBase.EndValueProperty.AddOwner(typeof(CircularTickMarkMinor), new FrameworkPropertyMetadata(Double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
		public static readonly DependencyProperty SkipValuesProperty = CircularTickMarkMajor.SkipValuesProperty.AddOwner(typeof(CircularTickMarkMinor));
		public static readonly DependencyProperty StartValueProperty = RangeBase.StartValueProperty.AddOwner(typeof(CircularTickMarkMinor), new FrameworkPropertyMetadata(Double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Initializes the <see cref="CircularTickMarkMinor"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularTickMarkMinor() {
			CircularTickMarkBase.TickMarkAscentProperty.OverrideMetadata(typeof(CircularTickMarkMinor), new FrameworkPropertyMetadata(Unit.Pixel(2), FrameworkPropertyMetadataOptions.AffectsRender));
			CircularTickMarkBase.TickMarkExtentProperty.OverrideMetadata(typeof(CircularTickMarkMinor), new FrameworkPropertyMetadata(Unit.Pixel(4), FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets the end value.
		/// </summary>
		public Double EndValue {
			get { return (Double)GetValue(CircularTickMarkMinor.EndValueProperty); }
			set { SetValue(CircularTickMarkMinor.EndValueProperty, value); }
		}

		/// <summary>
		/// When overridden in a derived class, returns values.
		/// </summary>
		protected override DoubleCollection GetValues() {
			return this.GenerateMinorTicks(this.StartValue, this.EndValue, this.SkipValues);
		}

		/// <summary>
		/// Gets or sets the skip values.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public DoubleCollection SkipValues {
			get { return (DoubleCollection)GetValue(CircularTickMarkMinor.SkipValuesProperty); }
			set { SetValue(CircularTickMarkMinor.SkipValuesProperty, value); }
		}

		/// <summary>
		/// Gets or sets the start value.
		/// </summary>
		public Double StartValue {
			get { return (Double)GetValue(CircularTickMarkMinor.StartValueProperty); }
			set { SetValue(CircularTickMarkMinor.StartValueProperty, value); }
		}
	}
}
