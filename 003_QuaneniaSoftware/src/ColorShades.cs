/*
 * Darkens or lightens WPF colors by scaling channels with Color.Multiply, then setting alpha to a
 * given or the original value; the Darker, Lighter and similar members just forward.
 */
using System.Windows.Media;

internal static class ColorShades
{
	public static Color ShadeColor(Color value, float amount) => ShadeColorWithAlpha(value, amount, value.A);

	public static Color ShadeColorWithAlpha(Color value, float amount, byte alpha)
	{
		// Amounts outside 0..10 return the input as is; inside, the factor is amount/10, so 5
		// halves each channel.
		if (!((amount >= 0) && (amount <= 10)))
			return value;

		Color color = Color.Multiply(value, amount / 10);
		// Color.Multiply also scaled alpha, so it is set back here.
		color.A = alpha;

		return color;
	}

	public static Color TintColor(Color value, float amount) => TintColorWithAlpha(value, amount, value.A);

	public static Color TintColorWithAlpha(Color value, float amount, byte alpha)
	{
		Color color;

		// Amounts below 1 or NaN return the input unchanged; pure black becomes 30,30,30 first,
		// since scaling zero channels keeps them zero.
		if (!(amount >= 1))
			color = value;
		else
		{
			color = value;
			if (value == Colors.Black)
				color = Color.FromArgb(value.A, 30, 30, 30);
			color = Color.Multiply(color, amount);
			color.A = alpha;
		}

		return color;
	}

	public static Color Darker(Color value, float amount) => ShadeColor(value, amount);

	public static Color Darker(Color value, float amount, byte alpha) => ShadeColorWithAlpha(value, amount, alpha);

	public static Color Lighter(Color value, float amount) => TintColor(value, amount);

	public static Color Lighter(Color value, float amount, byte alpha) => TintColorWithAlpha(value, amount, alpha);

	public static Color LightenByExtent(Color value, float amount) => TintColor(value, amount);

	public static Color Lightened(Color value, float amount) => TintColor(value, amount);
}
