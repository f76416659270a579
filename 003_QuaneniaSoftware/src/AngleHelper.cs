/*
 * Maps an angle and radius around an origin to a WPF Point, after folding the angle into [0, 360).
 * Each branch of PolarToPoint takes cos and sin of an angle reduced to its quadrant and restores
 * the signs, so the result equals origin plus radius times (cos, sin).
 */
using System;
using System.Windows;

internal static class AngleHelper
{
	public static Point PolarToPoint(Point originPoint, double radius, double degrees)
	{
		Point result = new Point();

		degrees = NormalizeAngle(degrees);

		// Example: origin (0,0), radius 10, 135 degrees takes the second branch: X = -10·cos 45 ≈
		// -7.07, Y = 10·sin 45 ≈ 7.07; Y grows with the angle, and WPF's Y axis points down.
		if (degrees <= 90)
		{
			result.X = radius * Math.Cos((degrees) * (Math.PI / 180)) + originPoint.X;
			result.Y = radius * Math.Sin((degrees) * (Math.PI / 180)) + originPoint.Y;
		}
		else
		{
			if (degrees <= 180)
			{
				result.X = originPoint.X - radius * Math.Cos((180 - degrees) * (Math.PI / 180));
				result.Y = radius * Math.Sin((180 - degrees) * (Math.PI / 180)) + originPoint.Y;
			}
			else
			{
				if (degrees <= 270)
				{
					result.X = originPoint.X - radius * Math.Cos((degrees - 180) * (Math.PI / 180));
					result.Y = originPoint.Y - radius * Math.Sin((degrees - 180) * (Math.PI / 180));
				}
				else
				{
					result.X = radius * Math.Cos((360 - degrees) * (Math.PI / 180)) + originPoint.X;
					result.Y = originPoint.Y - radius * Math.Sin((360 - degrees) * (Math.PI / 180));
				}
			}
		}

		return result;
	}

	public static double NormalizeAngle(double degrees)
	{
		// Adds or removes one full turn per pass, so -30 becomes 330, 725 becomes 5 and 360
		// becomes 0.
		while ((degrees < 0) || (degrees >= 360))
		{
			if (degrees >= 360)
				degrees -= 360;
			else
				degrees += 360;
		}

		return degrees;
	}

	public static double Normalize(double degrees) => NormalizeAngle(degrees);

	/// <summary>
	/// Reduces an angle below one turn, keeping its sign: -370 gives -10, 370 gives 10.
	/// </summary>
	public static double GetPositiveOrNegativeAngle(double degrees) => degrees % 360;
}
