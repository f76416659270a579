/*
 * Bit-flag animation kinds that combine, e.g. Slide | Fade gives 5; None is 0.
 */
using System;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	[Flags]
	public enum SlideAnimations {
		None = 0,
		Slide = 1,
		Scale = 2,
		Fade = 4,
	}
}
