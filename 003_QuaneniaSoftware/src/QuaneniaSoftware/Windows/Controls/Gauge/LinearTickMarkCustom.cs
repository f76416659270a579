namespace QuaneniaSoftware.Windows.Controls.Gauge {
	using System.Windows;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
    using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents a custom tick mark on a <see cref="LinearGaugeControl"/>.
	/// </summary>
	public class LinearTickMarkCustom : LinearTickMarkBase {

		// Dependency properties

		/// <summary>
		/// Identifies the Value dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty =
			PointerBase.ValueProperty.AddOwner(
				typeof(LinearTickMarkCustom));

        /// <summary>
        /// Override this method to return the values where a tick should be drawn.
        /// </summary>
        /// <returns>A <see cref="DoubleCollection"/> of values where a tick should be drawn.</returns>
        protected override DoubleCollection GetValues() {
            // A custom mark always yields exactly one value and ignores any start, end or skip
            // settings. A new collection is built on each call, so changes made by the caller
            // never reach the Value property.
            DoubleCollection collection = new DoubleCollection();
            collection.Add(Value);
            return collection;
        }

		/// <summary>
		/// Gets or sets the value of the object.
		/// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
        public double Value {
			// The identifier comes from PointerBase with no metadata of its own, so the default
			// and the change behaviour are those of that registration.
			get { return (double)this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}
	}
}
