using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents the circular labels that appear next to the major tick marks of a gauge scale.
	/// </summary>
	public class CircularTickLabelMajor : CircularTickLabelBase
	{
		// Static fields
		public static readonly DependencyProperty EndValueProperty;
		public static readonly DependencyProperty MaximumTickVisibilityProperty;
		public static readonly DependencyProperty MinimumTickVisibilityProperty;
		public static readonly DependencyProperty SkipValuesProperty;
		public static readonly DependencyProperty StartValueProperty;

		static CircularTickLabelMajor() {
			EndValueProperty = RangeBase.EndValueProperty.AddOwner(typeof(CircularTickLabelMajor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
			MaximumTickVisibilityProperty = CircularTickMarkMajor.MaximumTickVisibilityProperty.AddOwner(typeof(CircularTickLabelMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
			MinimumTickVisibilityProperty = CircularTickMarkMajor.MinimumTickVisibilityProperty.AddOwner(typeof(CircularTickLabelMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
			SkipValuesProperty = CircularTickMarkMajor.SkipValuesProperty.AddOwner(typeof(CircularTickLabelMajor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
			StartValueProperty = RangeBase.StartValueProperty.AddOwner(typeof(CircularTickLabelMajor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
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
			return this.GenerateTicks(this.StartValue, this.EndValue, this.SkipValues, this.MaximumTickVisibility, this.MinimumTickVisibility);
		}
	
		#region MaximumTickVisibility

		/// <summary>Gets or sets a value that determines whether the maximum tick is visible.</summary>
		/// <value>A value that determines whether the maximum tick is visible.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="MaximumTickVisibilityProperty"/>
		public TickVisibility MaximumTickVisibility { 
			get { return (TickVisibility)this.GetValue(MaximumTickVisibilityProperty); }
			set { this.SetValue(MaximumTickVisibilityProperty, value); }
		}
		
		#endregion

		#region MinimumTickVisibility

		/// <summary>Gets or sets a value that determines whether the minimum tick is visible.</summary>
		/// <value>A value that determines whether the minimum tick is visible.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="MinimumTickVisibilityProperty"/>
		public TickVisibility MinimumTickVisibility { 
			get { return (TickVisibility)this.GetValue(MinimumTickVisibilityProperty); }
			set { this.SetValue(MinimumTickVisibilityProperty, value); }
		}
		
		#endregion
	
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
