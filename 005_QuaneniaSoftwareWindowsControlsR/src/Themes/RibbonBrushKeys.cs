/*
 * Holds the Ribbon brush ids as string constants, each valued the same as its own name. Ids are
 * grouped by the part painted (inner and outer borders, large and small backgrounds, radial
 * backgrounds, the track), each followed by a state suffix. The class is static and holds no
 * state.
 */
namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {

	/// <summary>Names the brushes of the Ribbon controls, the ids of their resource keys.</summary>
	internal static class RibbonBrushKeys {

		/// <summary>
		/// The inner border states are Disabled, HoverSelected, PopupOpen, Pressed and Selected,
		/// and the outer border set below uses the same five.
		/// </summary>
		internal const string InnerBorderDisabled = "InnerBorderDisabled";
		internal const string InnerBorderHoverSelected = "InnerBorderHoverSelected";
		internal const string InnerBorderPopupOpen = "InnerBorderPopupOpen";
		internal const string InnerBorderPressed = "InnerBorderPressed";
		internal const string InnerBorderSelected = "InnerBorderSelected";
		/// <summary>
		/// The large background set adds SemiHover to those five states, and the small set below
		/// repeats all six.
		/// </summary>
		internal const string LargeBackgroundDisabled = "LargeBackgroundDisabled";
		internal const string LargeBackgroundHoverSelected = "LargeBackgroundHoverSelected";
		internal const string LargeBackgroundPopupOpen = "LargeBackgroundPopupOpen";
		internal const string LargeBackgroundPressed = "LargeBackgroundPressed";
		internal const string LargeBackgroundSelected = "LargeBackgroundSelected";
		internal const string LargeBackgroundSemiHover = "LargeBackgroundSemiHover";
		/// <summary>
		/// Radial ids exist only for PopupOpen and Pressed, in both large and small sizes.
		/// </summary>
		internal const string LargeRadialBackgroundPopupOpen = "LargeRadialBackgroundPopupOpen";
		internal const string LargeRadialBackgroundPressed = "LargeRadialBackgroundPressed";
		internal const string OuterBorderDisabled = "OuterBorderDisabled";
		internal const string OuterBorderHoverSelected = "OuterBorderHoverSelected";
		internal const string OuterBorderPopupOpen = "OuterBorderPopupOpen";
		internal const string OuterBorderPressed = "OuterBorderPressed";
		internal const string OuterBorderSelected = "OuterBorderSelected";
		internal const string SmallBackgroundDisabled = "SmallBackgroundDisabled";
		internal const string SmallBackgroundHoverSelected = "SmallBackgroundHoverSelected";
		internal const string SmallBackgroundPopupOpen = "SmallBackgroundPopupOpen";
		internal const string SmallBackgroundPressed = "SmallBackgroundPressed";
		internal const string SmallBackgroundSelected = "SmallBackgroundSelected";
		internal const string SmallBackgroundSemiHover = "SmallBackgroundSemiHover";
		internal const string SmallRadialBackgroundPopupOpen = "SmallRadialBackgroundPopupOpen";
		internal const string SmallRadialBackgroundPressed = "SmallRadialBackgroundPressed";
		/// <summary>
		/// The track background has one id per orientation, but the track border has a single id.
		/// </summary>
		internal const string TrackBorder = "TrackBorder";
		internal const string TrackHorizontalBackground = "TrackHorizontalBackground";
		internal const string TrackVerticalBackground = "TrackVerticalBackground";
	}
}
