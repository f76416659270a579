using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a custom tick mark that appears in a circular scale.
	/// </summary>
	public class CircularTickMarkCustom : CircularTickMarkBase
	{
		// Static fields
		public static readonly DependencyProperty ValueProperty = PointerBase.ValueProperty.AddOwner(typeof(CircularTickMarkCustom));

		#region Value

		/// <summary>Gets or sets the value.</summary>
		/// <value>The value.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="ValueProperty"/>
		[SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public double Value { 
			get { return (double)this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}
		
		#endregion

		/// <summary>
		/// Gets the collection of values at which to display ticks.
		/// </summary>
		/// <returns>A collection of values at which to display ticks.</returns>
		protected override DoubleCollection GetValues() {
			var values = new DoubleCollection();
			values.Add(this.Value);
			return values;
		}
	}
}
