/*
 * Turns a linear gauge's minimum, maximum and intervals into tick values, and turns values into
 * pixel offsets along the scale bar. CalculateTickValues builds major ticks by stepping from the
 * minimum, the maximum or zero, as IntervalOrigin selects. CalculateMinorTickValues builds minor
 * ticks that do not land on a major step. Both keep only values inside the caller's min/max window
 * that are not already in the supplied collection. CalculateExtent maps a value onto
 * ScaleBarExtent, which resolves the attached bar extent against the actual width or height
 * depending on Orientation.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

	/// <summary>
	/// Base class for tick elements on a LinearGauge.
	/// </summary>
	public abstract class LinearTickBase : TickBase {

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal DoubleCollection CalculateTickValues(double min, double max, DoubleCollection values, TickVisibility maximumTickVisibility, TickVisibility minimumTickVisibility) {
			// Process only on an interval
			double interval = this.MajorInterval;
			// A zero major interval returns null rather than an empty collection, and it also
			// keeps the stepping loops below from running with no step, which would never end.
			if (interval == 0d)
				return null;

			IntervalOrigin intervalOrigin = this.IntervalOrigin;
			double actualMax = this.Maximum;
			double actualMin = this.Minimum;

			// A NaN bound means no limit on that side, so it becomes the matching infinity; the
			// window is then put into ascending order.
			if (!double.IsNaN(min)) {
			}
			else min = double.NegativeInfinity;
			if (!double.IsNaN(max)) {
			}
			else max = double.PositiveInfinity;

			if (min > max) {
				double temp = min;
				min = max;
				max = temp;
			}

			// Skip end ticks that are already in the values
			if (values != null) {
				// When the caller's values already hold an end value, that end tick is switched to
				// Never so it is not produced twice.
				if (maximumTickVisibility != TickVisibility.Never && values.Contains(actualMax))
					maximumTickVisibility = TickVisibility.Never;
				if (minimumTickVisibility != TickVisibility.Never && values.Contains(actualMin))
					minimumTickVisibility = TickVisibility.Never;
			}

			DoubleCollection answer = new DoubleCollection();

			double checkValue;
			// With the minimum as origin, the minimum tick is added unless Never, but the maximum
			// only when Always; under OnInterval the maximum appears only if a step lands exactly
			// on it. Example: range 0..10 with interval 4 gives 0, 4 and 8, and leaves out 10.
			if (intervalOrigin == IntervalOrigin.Minimum) {
				// Add end ticks
				if (maximumTickVisibility == TickVisibility.Always)
					answer.Add(actualMax);
				if (minimumTickVisibility != TickVisibility.Never)
					answer.Add(actualMin);

				// Loop for subsequent ticks
				checkValue = actualMin;
				do {
					if (((checkValue > actualMin) && (checkValue < actualMax)) ||
						((maximumTickVisibility == TickVisibility.OnInterval) && (checkValue == actualMax))) {
						// Stepped values must also lie inside the window and be absent from
						// values; the end ticks added above skip the window check.
						if (checkValue >= min && checkValue <= max && (values == null || (!values.Contains(checkValue)))) {
							answer.Add(checkValue);
						}
					}
					checkValue += interval;
				} while (checkValue <= actualMax);
			}
			else if (intervalOrigin == IntervalOrigin.Maximum) {
				// Add end ticks
				if (maximumTickVisibility != TickVisibility.Never)
					answer.Add(actualMax);
				// This mirrors the minimum-origin case: steps run down from the maximum, and the
				// minimum is added directly only when Always.
				if (minimumTickVisibility == TickVisibility.Always)
					answer.Add(actualMin);

				// Loop for subsequent ticks
				checkValue = actualMax;
				do {
					if (((checkValue > actualMin) && (checkValue < actualMax)) ||
						((minimumTickVisibility == TickVisibility.OnInterval) && (checkValue == actualMin))) {
						if (checkValue >= min && checkValue <= max && (values == null || (!values.Contains(checkValue)))) {
							answer.Add(checkValue);
						}
					}
					checkValue -= interval;
				} while (checkValue >= actualMin);
			}
			else if (intervalOrigin == IntervalOrigin.Zero) {
				// Add end ticks
				if (maximumTickVisibility == TickVisibility.Always)
					answer.Add(actualMax);
				// The zero origin adds neither end directly unless Always, so OnInterval ends
				// appear only when a step from zero hits them exactly.
				if (minimumTickVisibility == TickVisibility.Always)
					answer.Add(actualMin);

				// Loop for negative ticks (including zero)
				if (actualMin <= 0d) {
					// This loop walks down from zero and includes zero itself. Example: range
					// -5..7 with interval 3 yields 0 and -3 here, then 3 and 6 from the upward
					// loop, so the result is not sorted.
					checkValue = 0d;
					do {
						if (((checkValue > actualMin) && (checkValue < actualMax)) ||
							((maximumTickVisibility == TickVisibility.OnInterval) && (checkValue == actualMax)) ||
							((minimumTickVisibility == TickVisibility.OnInterval) && (checkValue == actualMin))) {
							if (checkValue >= min && checkValue <= max && (values == null || (!values.Contains(checkValue)))) {
								answer.Add(checkValue);
							}
						}
						checkValue -= interval;
					} while (checkValue >= actualMin);
				}

				// Loop for positive ticks
				if (actualMax > 0d) {
					checkValue = 0d;
					do {
						// Zero was already handled by the downward loop, so it is skipped here.
						if (checkValue != 0d) {
							if (((checkValue > actualMin) && (checkValue < actualMax)) ||
								((maximumTickVisibility == TickVisibility.OnInterval) && (checkValue == actualMax)) ||
								((minimumTickVisibility == TickVisibility.OnInterval) && (checkValue == actualMin))) {
								if (checkValue >= min && checkValue <= max && (values == null || (!values.Contains(checkValue)))) {
									answer.Add(checkValue);
								}
							}
						}
						checkValue += interval;
					} while (checkValue <= actualMax);
				}
			}

			return answer;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal DoubleCollection CalculateMinorTickValues(double min, double max, DoubleCollection values) {
			// Process only on a minor interval
			double interval = this.MajorInterval;
			// The major interval is read only to drop minor positions that coincide with major
			// steps; when it is zero, every minor step is kept.
			double minorInterval = this.MinorInterval;
			if (minorInterval == 0d)
				return null;

			IntervalOrigin intervalOrigin = this.IntervalOrigin;

			double actualMax = this.Maximum;
			double actualMin = this.Minimum;

			if (!double.IsNaN(min)) {
			}
			else min = double.NegativeInfinity;
			if (!double.IsNaN(max)) {
			}
			else max = double.PositiveInfinity;

			if (min > max) {
				double temp = min;
				min = max;
				max = temp;
			}

			DoubleCollection answer = new DoubleCollection();

			double loopValue;

			if (intervalOrigin == IntervalOrigin.Minimum) {
				// Loop for minor ticks that are not on a major interval
				loopValue = actualMin;
				do {
					// The offset from the origin is tested rather than the raw value. Example:
					// minimum 0, interval 10, minor interval 2.5 keeps 2.5, 5 and 7.5 and drops 0
					// and 10. The loop stops below the maximum, so the maximum is never a minor
					// tick.
					if (interval == 0d || 0d != ((loopValue - actualMin) % interval)) {
						if (loopValue >= min && loopValue <= max && (values == null || (!values.Contains(loopValue)))) {
							answer.Add(loopValue);
						}
					}

					loopValue = loopValue + minorInterval;
				} while (loopValue < actualMax);
			}
			else if (intervalOrigin == IntervalOrigin.Maximum) {
				// Loop for minor ticks that are not on a major interval
				loopValue = actualMax;
				do {
					if (interval == 0d || 0d != ((actualMax - loopValue) % interval)) {
						if (loopValue >= min && loopValue <= max && (values == null || (!values.Contains(loopValue)))) {
							answer.Add(loopValue);
						}
					}

					loopValue = loopValue - minorInterval;
				} while (loopValue > actualMin);
			}
			else if (intervalOrigin == IntervalOrigin.Zero) {
				// Loop for minor negative ticks
				if (actualMin <= 0d) {
					loopValue = 0d;
					do {
						if (interval == 0d || 0d != (loopValue % interval)) {
							// Steps from zero can fall outside the scale, so these loops also
							// check them against the gauge range.
							if (loopValue >= actualMin && loopValue <= actualMax && loopValue >= min && loopValue <= max && (values == null || (!values.Contains(loopValue)))) {
								answer.Add(loopValue);
							}
						}
						loopValue -= minorInterval;
					} while (loopValue > actualMin);
				}

				// Loop for minor positive ticks
				if (actualMax > 0d) {
					// This loop starts one minor step above zero because zero belongs to the
					// downward loop.
					loopValue = 0d + minorInterval;
					do {
						if (interval == 0d || 0d != (loopValue % interval)) {
							if (loopValue >= actualMin && loopValue <= actualMax && loopValue >= min && loopValue <= max && (values == null || (!values.Contains(loopValue)))) {
								answer.Add(loopValue);
							}
						}
						loopValue += minorInterval;
					} while (loopValue < actualMax);
				}
			}

			return answer;
		}

		/// <summary>
		/// Calculates the extent (the distance from the minimum to <paramref name="value"/>).
		/// </summary>
		/// <param name="value">The value to calculate the extent to.</param>
		/// <returns>The extent (the distance from the minimum to <paramref name="value"/>).</returns>
		protected double CalculateExtent(double value) {
			double scale;
			double actualMinimum = this.Minimum;
			double actualMaximum = this.Maximum;
			double scaleBarExtent = this.ScaleBarExtent;

			// An empty range would divide by zero here, so the result is pinned to one end of the
			// bar: the full extent when reversed, otherwise zero.
			if (actualMaximum == actualMinimum) {
				if (IsReversed)
					return scaleBarExtent;
				else
					return 0d;
			}

			// Example: a 200 px bar over the range 0..50 gives 4 px per unit. A value of 60 is
			// clamped to 50, which gives 200 px, or 0 px when reversed.
			scale = scaleBarExtent / (actualMaximum - actualMinimum);

			if (value < actualMinimum)
				value = actualMinimum;
			else if (value > actualMaximum)
				value = actualMaximum;

			if (IsReversed)
				return ((actualMaximum - value) * scale);
			else
				return ((value - actualMinimum) * scale);
		}

		/// <summary>
		/// Gets the orientation of the gauge.
		/// </summary>
		protected Orientation Orientation {
			get { return (Orientation)this.GetValue(LinearGauge.OrientationProperty); }
		}

		/// <summary>
		/// Gets the scale bar ascent in pixels.
		/// </summary>
		protected double ScaleBarAscent {
			get {
				Unit barAscent = LinearScale.GetBarAscent(this);
				// Ascent is the thickness across the bar, so a horizontal bar measures it against
				// height, while extent below runs along the bar and uses width.
				if (Orientation == Orientation.Horizontal)
					return barAscent.GetPixels(this.ActualHeight);
				else
					return barAscent.GetPixels(this.ActualWidth);
			}
		}

		/// <summary>
		/// Gets the scale bar extent in pixels.
		/// </summary>
		protected double ScaleBarExtent {
			get {
				Unit barExtent = ScaleBase.GetBarExtent(this);
				if (Orientation == Orientation.Horizontal)
					return barExtent.GetPixels(this.ActualWidth);
				else
					return barExtent.GetPixels(this.ActualHeight);
			}
		}
	}
}
