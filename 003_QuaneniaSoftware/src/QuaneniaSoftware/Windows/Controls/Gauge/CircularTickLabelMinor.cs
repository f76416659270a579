using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents the circular labels that appear next to the minor tick marks of a gauge scale.
	/// </summary>
	public class CircularTickLabelMinor : CircularTickLabelBase
	{
		// Static fields
		public static readonly DependencyProperty EndValueProperty;
		public static readonly DependencyProperty SkipValuesProperty;
		public static readonly DependencyProperty StartValueProperty;

		static CircularTickLabelMinor() {
			EndValueProperty = RangeBase.EndValueProperty.AddOwner(typeof(CircularTickLabelMinor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
			SkipValuesProperty = CircularTickMarkMajor.SkipValuesProperty.AddOwner(typeof(CircularTickLabelMinor));
			StartValueProperty = RangeBase.StartValueProperty.AddOwner(typeof(CircularTickLabelMinor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
		}

		#region EndValue
		
		/// <summary>
		/// Gets or sets the end value of the range of values the ticks represent.
		/// </summary>
		/// <value>The end value of the range of values the ticks represent.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="EndValueProperty"/>
		public double EndValue { 
			get { return (double)this.GetValue(EndValueProperty); }
			set { this.SetValue(EndValueProperty, value); }
		}
		
		#endregion

		/// <summary>
		/// Gets the collection of values at which to display labels.
		/// </summary>
		/// <returns>A collection of values at which to display labels.</returns>
		protected override DoubleCollection GetValues() {
			return this.GenerateMinorTicks(this.StartValue, this.EndValue, this.SkipValues);
		}

		#region SkipValues

		/// <summary>Gets or sets the values to skip over.</summary>
		/// <value>The values to skip over.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="SkipValuesProperty"/>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public DoubleCollection SkipValues { 
			get { return (DoubleCollection)this.GetValue(SkipValuesProperty); }
			set { this.SetValue(SkipValuesProperty, value); }
		}
		
		#endregion

		#region StartValue
		
		/// <summary>
		/// Gets or sets the start value of the range of values the ticks represent.
		/// </summary>
		/// <value>The start value of the range of values the ticks represent.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="StartValueProperty"/>
		public double StartValue { 
			get { return (double)this.GetValue(StartValueProperty); }
			set { this.SetValue(StartValueProperty, value); }
		}
		
		#endregion
	}
}
