/*
 * Base for pointers on a linear scale. It turns Value into ValueExtent, a pixel distance along the
 * scale bar, and animates it. Changes to Value, Minimum, Maximum, IsReversed or the render size
 * call UpdateValueExtent. That method gets the target from CalculateExtent and sets it at once
 * before initialization, or afterwards runs a storyboard whose length grows with the distance
 * moved. Subclasses read ValueExtent when they render.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuaneniaSoftware.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	public abstract class LinearPointerBase : PointerBase {
		#region Static Fields
		/// <summary>
		/// AffectsRender makes each animated step of ValueExtent redraw the pointer.
		/// </summary>
		protected static readonly DependencyProperty ValueExtentProperty = DependencyProperty.Register("ValueExtent", typeof(double), typeof(LinearPointerBase), new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.AffectsRender), ValidationHelper.ValidateDoubleIsPositive);
		#endregion

		#region Fields
		/// <summary>
		/// Created on first use and reused for every later animation.
		/// </summary>
		private Storyboard storyboard;
		#endregion
		
		#region Static Constructor
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static LinearPointerBase() {
			// Each override sends its property change to UpdateValueExtent so the pointer moves to
			// match.
			TickSetBase.IsReversedProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(delegate(DependencyObject element, DependencyPropertyChangedEventArgs e) { ((LinearPointerBase)element).UpdateValueExtent(); }));
			TickSetBase.MaximumProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(delegate(DependencyObject element, DependencyPropertyChangedEventArgs e) { ((LinearPointerBase)element).UpdateValueExtent(); }));
			TickSetBase.MinimumProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(delegate(DependencyObject element, DependencyPropertyChangedEventArgs e) { ((LinearPointerBase)element).UpdateValueExtent(); }));
			PointerBase.ValueProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(delegate(DependencyObject element, DependencyPropertyChangedEventArgs e) { ((LinearPointerBase)element).UpdateValueExtent(); }));
		}
		#endregion

		#region Protected Methods
		protected double CalculateExtent(double value) {
			var minimum = Minimum;
			var maximum = Maximum;

			var scaleBarExtent = this.ScaleBarExtent;

			// Equal bounds would divide by zero, so the pointer sits at the start: 0, or the full
			// bar length when reversed.
			if (minimum == maximum) return (this.IsReversed ? scaleBarExtent : 0d);

			var ratio = scaleBarExtent / (maximum - minimum);

			// Values outside the range are clamped, so the pointer never leaves the bar.
			if (value < minimum) value = minimum;
			else if (value > maximum) value = maximum;

			// Example: range 0–100 on a 200 px bar gives ratio 2, so value 25 yields 50 px, or
			// (100 - 25) * 2 = 150 px when reversed.
			if (this.IsReversed) return (maximum - value) * ratio;

			return (value - minimum) * ratio;
		}

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			// The pixel extent depends on size, so it is recomputed before the base handles the
			// change.
			this.UpdateValueExtent();
			base.OnRenderSizeChanged(sizeInfo);
		}
		#endregion

		#region Protected Properties
		protected Orientation Orientation {
			get { return (Orientation)this.GetValue(LinearGauge.OrientationProperty); }
		}
		
		protected double ScaleBarAscent {
			get {
				var ascent = LinearScale.GetBarAscent(this);
				return (this.Orientation == Orientation.Horizontal ? ascent.GetPixels(this.ActualHeight) : ascent.GetPixels(this.ActualWidth));
			}
		}
		
		protected double ScaleBarExtent {
			get {
				var extent = ScaleBase.GetBarExtent(this);
				return (this.Orientation == Orientation.Horizontal ? extent.GetPixels(this.ActualWidth) : extent.GetPixels(this.ActualHeight));
			}
		}
		
		protected virtual void UpdateValueExtent() {
			if (this.storyboard is null) this.storyboard = new Storyboard();

			var fromExtent = this.ValueExtent;
			var toExtent = this.CalculateExtent(this.Value);

			Duration duration;
			// Before initialization the value is set directly, with no animation.
			if (this.IsInitialized) {
				var maximumDurationValue = 0d;
				var maximumDuration = this.DampeningMaximumDuration;
				if (maximumDuration.HasTimeSpan) maximumDurationValue = maximumDuration.TimeSpan.TotalMilliseconds;

				double minimumDurationValue;
				var minimumDuration = this.DampeningMinimumDuration;
				if (minimumDuration.HasTimeSpan) minimumDurationValue = minimumDuration.TimeSpan.TotalMilliseconds;
				else minimumDurationValue = 0d;

				// A minimum longer than the maximum is cut down to the maximum.
				if (minimumDurationValue > maximumDurationValue) minimumDurationValue = maximumDurationValue;

				var scaleBarExtent = this.ScaleBarExtent;
				// A zero maximum duration or a zero-length bar gives an instant jump.
				if ((0d == maximumDurationValue) || (0d == scaleBarExtent)) duration = new Duration(TimeSpan.Zero);
				else {
					// Duration grows with the share of the bar covered. Example: 100–500 ms and a
					// 50 px move on a 200 px bar gives 100 + 400 * 0.25 = 200 ms.
					var newDurationValue = minimumDurationValue + ((maximumDurationValue - minimumDurationValue) * (Math.Abs(toExtent - fromExtent) / scaleBarExtent));
					duration = new Duration(TimeSpan.FromMilliseconds(newDurationValue));
				}

				var da = new DoubleAnimation(fromExtent, toExtent, duration, FillBehavior.HoldEnd);
				Storyboard.SetTargetProperty(da, new PropertyPath(ValueExtentProperty));
				// fromExtent was read from the current, possibly mid-animation value, so the new
				// animation replaces the old one and continues from where the pointer is.
				this.storyboard.Children.Clear();
				this.storyboard.Children.Add(da);
				this.storyboard.Begin(this, HandoffBehavior.Compose);
			}
			else this.ValueExtent = toExtent;
		}

		protected double ValueExtent {
			get { return (double)this.GetValue(ValueExtentProperty); }
			set { this.SetValue(ValueExtentProperty, value); }
		}
		#endregion
	}
}
