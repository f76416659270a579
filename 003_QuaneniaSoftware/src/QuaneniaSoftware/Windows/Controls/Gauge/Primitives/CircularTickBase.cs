namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// Serves as a base class for custom radial tick primitives to be displayed on a <see cref="CircularScale"/>.
	/// </summary>
	public abstract class CircularTickBase : TickBase
	{
		/// <summary>
		/// Builds major tick values from the scale's interval origin; the minimum/maximum arguments
		/// only filter, while the loops always walk the scale's own Minimum..Maximum. A zero
		/// MajorInterval returns null instead of an empty collection.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal DoubleCollection GenerateTicks(double minimum, double maximum, DoubleCollection existingValues, TickVisibility maximumVisibility, TickVisibility minimumVisibility)
		{
			double majorInterval = MajorInterval;
			if (0d == majorInterval)
				return null;

			IntervalOrigin origin = this.IntervalOrigin;
			double scaleMaximum = Maximum;
			double scaleMinimum = Minimum;
			double sweepAngle = AngleHelper.NormalizeAngle(SweepAngle);
			// A normalized sweep of zero means the ends meet, so the minimum tick would sit on the
			// maximum and is left out.
			bool isFullCircle = (0d == sweepAngle);

			// Create the values from the minimum to the maximum
			if (minimum > maximum)
			{
				// Swap the min/max
				double swap = minimum;
				minimum = maximum;
				maximum = swap;
			}
			
			// A NaN bound becomes infinite, so that side of the filter accepts every value.
			if (Double.IsNaN(minimum))
				minimum = Double.NegativeInfinity;
			if (Double.IsNaN(maximum))
				maximum = Double.PositiveInfinity;

			// Values that are already present are not added again
			if (existingValues != null)
			{
				// An end value already drawn by another tick set is treated as Never so it is not
				// added twice.
				if ((TickVisibility.Never != maximumVisibility) && existingValues.Contains(scaleMaximum))
					maximumVisibility = TickVisibility.Never;
				if ((TickVisibility.Never != minimumVisibility) && existingValues.Contains(scaleMinimum))
					minimumVisibility = TickVisibility.Never;
			}

			DoubleCollection majorValues = new DoubleCollection();

			double currentValue;
			switch (origin)
			{
				case IntervalOrigin.Minimum:
					// Ensure that the minimum and maximum values are added if they're visible
					if (TickVisibility.Always == maximumVisibility)
						majorValues.Add(scaleMaximum);
					// With this origin the minimum is not on the stepping path (the loop skips
					// it), so it is added here for Always and OnInterval.
					if ((TickVisibility.Never != minimumVisibility) && !isFullCircle)
						majorValues.Add(scaleMinimum);

					// A negative MajorInterval never ends this loop, and a small interval on a
					// wide range yields one value per step.
					for (currentValue = scaleMinimum; currentValue <= scaleMaximum; currentValue += majorInterval)
					{
						// Ends are added above, so only interior values pass, plus the maximum
						// when it lands exactly on a step, e.g. 0..100 by 20 reaches 100.
						if (((currentValue > scaleMinimum) && (currentValue < scaleMaximum))
							|| ((TickVisibility.OnInterval == maximumVisibility) && (currentValue == scaleMaximum)))
						{
							if ((currentValue >= minimum) && (currentValue <= maximum))
							{
								if (existingValues == null || !existingValues.Contains(currentValue))
									majorValues.Add(currentValue);
							}
						}
					}
					break;

				case IntervalOrigin.Maximum:
					// Ensure that the minimum and maximum values are added if they're visible
					if (TickVisibility.Never != maximumVisibility)
						majorValues.Add(scaleMaximum);
					// The maximum is the stepping start here, so OnInterval for it is covered by
					// the unconditional add above.
					if ((TickVisibility.Always == minimumVisibility) && !isFullCircle)
						majorValues.Add(scaleMinimum);

					for (currentValue = scaleMaximum; currentValue >= scaleMinimum; currentValue -= majorInterval)
					{
						if (((currentValue > scaleMinimum) && (currentValue < scaleMaximum))
							|| ((TickVisibility.OnInterval == minimumVisibility) && (currentValue == scaleMinimum) && !isFullCircle))
						{
							if ((currentValue >= minimum) && (currentValue <= maximum))
							{
								if (existingValues == null || !existingValues.Contains(currentValue))
									majorValues.Add(currentValue);
							}
						}
					}
					break;

				case IntervalOrigin.Zero:
					// Ensure that the minimum and maximum values are added if they're visible
					if (TickVisibility.Always == maximumVisibility)
						majorValues.Add(scaleMaximum);
					if ((TickVisibility.Always == minimumVisibility) && !isFullCircle)
						majorValues.Add(scaleMinimum);

					// Add negative values
					for (currentValue = 0d; currentValue >= scaleMinimum; currentValue -= majorInterval)
					{
						// The first loop starts at 0, so 0 is added here and the positive loop
						// below starts one interval up; with a minimum above 0 this loop adds
						// nothing.
						if (((currentValue > scaleMinimum) && (currentValue < scaleMaximum))
							|| ((TickVisibility.OnInterval == maximumVisibility) && (currentValue == scaleMaximum))
							|| ((TickVisibility.OnInterval == minimumVisibility) && (currentValue == scaleMinimum) && !isFullCircle))
						{
							if ((currentValue >= minimum) && (currentValue <= maximum))
							{
								if (existingValues == null || !existingValues.Contains(currentValue))
									majorValues.Add(currentValue);
							}
						}
					}

					// Add positive values
					for (currentValue = majorInterval; currentValue <= scaleMaximum; currentValue += majorInterval)
					{
						// The stepping values come from repeated addition, so end values match
						// only when the sum is exact; 0.1 steps can miss 1.0.
						if (0d == currentValue)
							continue;

						if (((currentValue > scaleMinimum) && (currentValue < scaleMaximum))
							|| ((TickVisibility.OnInterval == maximumVisibility) && (currentValue == scaleMaximum))
							|| ((TickVisibility.OnInterval == minimumVisibility) && (currentValue == scaleMinimum)))
						{
							if ((currentValue >= minimum) && (currentValue <= maximum))
							{
								if (existingValues == null || !existingValues.Contains(currentValue))
									majorValues.Add(currentValue);
							}
						}
					}
					break;
			}

			return majorValues;
		}

		/// <summary>
		/// Builds minor tick values, skipping those whose offset from the origin is a whole
		/// multiple of MajorInterval; a zero MajorInterval skips nothing.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal DoubleCollection GenerateMinorTicks(double minimum, double maximum, DoubleCollection existingValues)
		{
			double majorInterval = MajorInterval;
			double minorInterval = MinorInterval;
			if (0d == minorInterval)
				return null;

			IntervalOrigin origin = this.IntervalOrigin;
			double scaleMaximum = Maximum;
			double scaleMinimum = Minimum;

			// Create the values from the minimum to the maximum
			if (minimum > maximum)
			{
				// Swap the min/max
				double swap = minimum;
				minimum = maximum;
				maximum = swap;
			}

			if (Double.IsNaN(minimum))
				minimum = Double.NegativeInfinity;
			if (Double.IsNaN(maximum))
				maximum = Double.PositiveInfinity;

			DoubleCollection minorValues = new DoubleCollection();

			double currentValue;
			switch (origin)
			{
				case IntervalOrigin.Minimum:
					// Determine the current value
					currentValue = scaleMinimum;
					// On a full circle the minimum coincides with the maximum, so the first minor
					// step is taken from one interval up.
					if (0d == AngleHelper.NormalizeAngle(SweepAngle))
						currentValue = scaleMinimum + minorInterval;

					// The do loop runs once even when Minimum equals Maximum, so a value may be
					// added before the bound check.
					do
					{
						// Skip values that fall on a major tick
						if ((0d == majorInterval) || (0d != (currentValue - scaleMinimum) % majorInterval))
						{
							if ((currentValue >= minimum) && (currentValue <= maximum))
							{
								if (existingValues == null || !existingValues.Contains(currentValue))
									minorValues.Add(currentValue);
							}
						}

						currentValue += minorInterval;
					}
					while (currentValue < scaleMaximum);
					break;

				case IntervalOrigin.Maximum:
					// Determine the current value
					currentValue = scaleMaximum;
					// Raising the local minimum ends the loop one interval early, keeping a minor
					// tick off the shared full-circle end.
					if (0d == AngleHelper.NormalizeAngle(SweepAngle))
						scaleMinimum += minorInterval;

					do
					{
						// Skip values that fall on a major tick
						if ((0d == majorInterval) || (0d != (scaleMaximum - currentValue) % majorInterval))
						{
							if ((currentValue >= minimum) && (currentValue <= maximum))
							{
								if (existingValues == null || !existingValues.Contains(currentValue))
									minorValues.Add(currentValue);
							}
						}

						currentValue -= minorInterval;
					}
					while (currentValue > scaleMinimum);
					break;

				case IntervalOrigin.Zero:
					// Add negative values
					if (scaleMinimum <= 0d)
					{
						// The raised local minimum also filters the values tested in both halves
						// below.
						if (0d == AngleHelper.NormalizeAngle(SweepAngle))
							scaleMinimum += minorInterval;

						currentValue = 0d;
						do
						{
							// Skip values that fall on a major tick
							if ((0d == majorInterval) || (0d != currentValue % majorInterval))
							{
								if ((currentValue >= scaleMinimum) && (currentValue <= scaleMaximum) && (currentValue >= minimum) && (currentValue <= maximum))
								{
									if (existingValues == null || !existingValues.Contains(currentValue))
										minorValues.Add(currentValue);
								}
							}

							currentValue -= minorInterval;
						}
						while (currentValue > scaleMinimum);
					}

					// Add positive values
					if (scaleMaximum > 0d)
					{
						// Starting one interval above 0 keeps 0 out of the positive half, since
						// the negative half already tested it.
						currentValue = 0d + minorInterval;
						do
						{
							// Skip values that fall on a major tick
							if ((0d == majorInterval) || (0d != currentValue % majorInterval))
							{
								if ((currentValue >= scaleMinimum) && (currentValue <= scaleMaximum) && (currentValue >= minimum) && (currentValue <= maximum))
								{
									if (existingValues == null || !existingValues.Contains(currentValue))
										minorValues.Add(currentValue);
								}
							}

							currentValue += minorInterval;
						}
						while (currentValue < scaleMaximum);
					}
					break;
			}

			return minorValues;
		}

		/// <summary>
		/// Calculates the angle for a specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The angle.</returns>
		protected double CalculateAngle(double value)
		{
			double scaleMinimum = Minimum;
			double scaleMaximum = Maximum;
			double scaleStartAngle = StartAngle;
			double scaleSweepAngle = SweepAngle;

			// A scale without a range places every value at one end
			if (scaleMinimum == scaleMaximum)
			{
				// With no range the division below would be by zero, so the value maps to the
				// start or, reversed, to the end of the sweep.
				if (IsReversed)
					return AngleHelper.NormalizeAngle(scaleStartAngle + scaleSweepAngle);
				else
					return AngleHelper.NormalizeAngle(scaleStartAngle);
			}

			// Keep the value within the range of the scale
			if (value < scaleMinimum)
				value = scaleMinimum;
			else if (value > scaleMaximum)
				value = scaleMaximum;

			// Example: 0..100 over a 270 degree sweep gives 2.7 degrees per unit, so 50 maps to
			// StartAngle + 135.
			double anglePerValue = scaleSweepAngle / (scaleMaximum - scaleMinimum);

			// Ensure the start/sweep angle are normalized
			if (IsReversed)
				return AngleHelper.NormalizeAngle(scaleStartAngle + (scaleMaximum - value) * anglePerValue);
			else
				return AngleHelper.NormalizeAngle(scaleStartAngle + (value - scaleMinimum) * anglePerValue);
		}

		/// <summary>
		/// Gets the radius of the scale.
		/// </summary>
		protected double Radius
		{
			get { return (double)this.GetValue(CircularScale.RadiusProperty); }
		}

		/// <summary>
		/// Gets the range extent of the scale bar in pixels.
		/// </summary>
		protected double ScaleBarExtent
		{
			// The bar extent may be relative, so it is converted to pixels against the current
			// radius.
			get { return ScaleBase.GetBarExtent(this).GetPixels(Radius); }
		}

		/// <summary>
		/// Gets the start angle.
		/// </summary>
		protected double StartAngle
		{
			get { return (double)this.GetValue(CircularScale.StartAngleProperty); }
		}

		/// <summary>
		/// Gets the sweep angle.
		/// </summary>
		protected double SweepAngle
		{
			get { return (double)this.GetValue(CircularScale.SweepAngleProperty); }
		}
	}
}
