using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Threading;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Specifies the coordinate origin to use for a <see cref="RadialGauge"/>.
	/// </summary>
	public enum CoordinateOrigin {
	
		/// <summary>
		/// Ellipse/Rectangle Center
		/// </summary>
		Center,

		/// <summary>
		/// Ellipse/Rectangle Top Left
		/// </summary>
		TopLeft,

		/// <summary>
		/// Ellipse/Rectangle Top Right
		/// </summary>
		TopRight,

		/// <summary>
		/// Ellipse/Rectangle Bottom Left
		/// </summary>
		BottomLeft,

		/// <summary>
		/// Ellipse/Rectangle Bottom Right
		/// </summary>
		BottomRight,

		/// <summary>
		/// Rectangle Center Top
		/// </summary>
		CenterTop,

		/// <summary>
		/// Rectangles Center Bottom
		/// </summary>
		CenterBottom,

		/// <summary>
		/// Rectangle Middle Left
		/// </summary>
		MiddleLeft,

		/// <summary>
		/// Rectangle Middle Right
		/// </summary>
		MiddleRight
	}

	/// <summary>
	/// Used with <see cref="DigitalText"/> to specify digital character drawing algorithms.
	/// </summary>
	public enum DigitalCharacterType {

		/// <summary>
		/// 14-segment character drawing algorithm with normal segments.
		/// </summary>
		Segment14Normal,

		/// <summary>
		/// 7-segment character drawing with normal segments.
		/// </summary>
		Segment7Normal,

		/// <summary>
		/// 7-segment character drawing with trapezoidal segments.
		/// </summary>
		Segment7Trapezoid
	}

	/// <summary>
	/// Specifies the origin of an interval.
	/// </summary>
	public enum IntervalOrigin {

		/// <summary>
		/// The gauge minimum.
		/// </summary>
		Minimum,

		/// <summary>
		/// Zero on the gauge, taking into account the <see cref="Reversed"/> property value.
		/// </summary>
		Zero,

		/// <summary>
		/// The gauge maximum.
		/// </summary>
		Maximum
	}

	/// <summary>
	/// Specifies the origin of a linear pointer bar.
	/// </summary>
	public enum PointerBarOrigin {

		/// <summary>
		/// Minimum of gauge, taking into account reversal.
		/// </summary>
		Minimum,

		/// <summary>
		/// Maximum of gauge, taking into account reversal.
		/// </summary>
		Maximum
	}

	/// <summary>
	/// Specifies the pointer bar type.
	/// </summary>
	public enum PointerBarType {

		/// <summary>
		/// A rectangle using the <see cref="LinearPointerBar.Length"/> and <see cref="LinearPointerBar.Thickness"/> properties.
		/// </summary>
		Rectangle,

		/// <summary>
		/// A rounded rectangle using the <see cref="LinearPointerBar.Length"/> and <see cref="LinearPointerBar.Thickness"/> properties.
		/// </summary>
		RoundedRectangle,

		/// <summary>
		/// A forked rectangle that contains a circular bulb using the <see cref="LinearPointerBar.Length"/> and <see cref="LinearPointerBar.Thickness"/> properties for the bar portion.
		/// </summary>
		CircleBulbRectangle,

		/// <summary>
		/// A forked rounded rectangle that contains a circular bulb using the <see cref="LinearPointerBar.Length"/> and <see cref="LinearPointerBar.Thickness"/> properties for the bar portion.
		/// </summary>
		CircleBulbRoundedRectangle,

		/// <summary>
		/// A segment-based rectangle using the <see cref="LinearPointerBar.Length"/> and <see cref="LinearPointerBar.Thickness"/> properties.
		/// </summary>
		SegmentedRectangle,

		/// <summary>
		/// A segment-based rounded rectangle using the <see cref="LinearPointerBar.Length"/> and <see cref="LinearPointerBar.Thickness"/> properties.
		/// </summary>
		SegmentedRoundedRectangle
	}

	/// <summary>
	/// Specifies the shape of a <see cref="CircularPointerCap"/>.
	/// </summary>
	public enum PointerCapType {

		/// <summary>
		/// A circle with a sunken face.
		/// </summary>
		CircleConcave,

		/// <summary>
		/// A circle with a raised face.
		/// </summary>
		CircleConvex,

		/// <summary>
		/// A circle with a flat face.
		/// </summary>
		CircleFlat,

		/// <summary>
		/// A circle with a shiny face.
		/// </summary>
		CircleShiny,

		/// <summary>
		/// A gear with a sunken face.
		/// </summary>
		GearConcave,

		/// <summary>
		/// A gear with a raised face.
		/// </summary>
		GearConvex,

		/// <summary>
		/// A gear with a flat face.
		/// </summary>
		GearFlat,

		/// <summary>
		/// A gear with a shiny face.
		/// </summary>
		GearShiny,

		/// <summary>
		/// Custom defined with an <see cref="Image"/>.
		/// </summary>
		CustomImage
	}

	/// <summary>
	/// Specifies the shape of a marker pointer.
	/// </summary>
	public enum PointerMarkerType {

		/// <summary>
		/// Circle.
		/// </summary>
		Circle,

		/// <summary>
		/// Diamond.
		/// </summary>
		Diamond,

		/// <summary>
		/// Ellipse.
		/// </summary>
		Ellipse,

		/// <summary>
		/// Rectangle.
		/// </summary>
		Rectangle,

		/// <summary>
		/// Rounded rectangle.
		/// </summary>
		RoundedRectangle,

		/// <summary>
		/// Sword with blunted tail.
		/// </summary>
		SwordBlunt,

		/// <summary>
		/// Sword with sharp tail.
		/// </summary>
		SwordSharp,

		/// <summary>
		/// Triangle with blunted tail.
		/// </summary>
		TriangleBlunt,

		/// <summary>
		/// Triangle with sharp tail.
		/// </summary>
		TriangleSharp,

		/// <summary>
		/// Custom defined with an <see cref="Image"/>.
		/// </summary>
		CustomImage
	}

	/// <summary>
	/// Specifies the shape of a <see cref="CircularPointerNeedle"/>.
	/// </summary>
	public enum PointerNeedleType {

		/// <summary>
		/// Rectangle.
		/// </summary>
		Rectangle,

		/// <summary>
		/// Rounded rectangle.
		/// </summary>
		RoundedRectangle,

		/// <summary>
		/// Rectangle over a pivot circle.
		/// </summary>
		PivotRectangle,

		/// <summary>
		/// Rounded rectangle over a pivot circle.
		/// </summary>
		PivotRoundedRectangle,

		/// <summary>
		/// Sword with blunted tail over a pivot circle.
		/// </summary>
		PivotSwordBlunt,

		/// <summary>
		/// Sword with sharp tail over a pivot circle.
		/// </summary>
		PivotSwordSharp,

		/// <summary>
		/// Teardrop over a pivot circle.
		/// </summary>
		PivotTeardrop,

		/// <summary>
		/// Triangle with blunted tail over a pivot circle.
		/// </summary>
		PivotTriangleBlunt,

		/// <summary>
		/// Triangle with sharp tail over a pivot circle.
		/// </summary>
		PivotTriangleSharp,

		/// <summary>
		/// Sword with blunted tail.
		/// </summary>
		SwordBlunt,

		/// <summary>
		/// Sword with sharp tail.
		/// </summary>
		SwordSharp,

		/// <summary>
		/// Teardrop.
		/// </summary>
		Teardrop,

		/// <summary>
		/// Triangle with blunted tail.
		/// </summary>
		TriangleBlunt,

		/// <summary>
		/// Triangle with sharp tail.
		/// </summary>
		TriangleSharp,

		/// <summary>
		/// A gear-shaped knob with a grip.
		/// </summary>
		Knob,

		/// <summary>
		/// Custom defined with an <see cref="Image"/>.
		/// </summary>
		CustomImage,

		/// <summary>
		/// Custom defined with a <see cref="CircularPointerNeedle.Geometry"/>.
		/// </summary>
		CustomGeometry
	}

	/// <summary>
	/// Specifies the rectangular frame type.
	/// </summary>
	public enum RectangularFrameType {

		/// <summary>
		/// Rounded corners, about 20 pixels deep.
		/// </summary>
		RoundedRectangleDarkerGradient,

		/// <summary>
		/// Rounded corners, about 20 pixels deep.
		/// </summary>
		RoundedRectangleLightGradient,

		/// <summary>
		/// Rounded corners, around 4 pixels deep.
		/// </summary>
		RoundedRectangleThinRim,

		/// <summary>
		/// Square corners that are no deeper than 30 pixels.
		/// </summary>
		ClippedRectangle,

		/// <summary>
		/// Square corners.
		/// </summary>
		RectangleGradient,

		/// <summary>
		/// The internal ellipse neither contacts nor overlaps the external rectangle.
		/// </summary>
		RoundedSideThinRim,

		/// <summary>
		/// The internal ellipse neither contacts nor overlaps the external rectangle.
		/// </summary>
		RoundedSideThickRim,

		/// <summary>
		/// No frame.
		/// </summary>
		None
	}

	/// <summary>
	/// Specifies the placement of a radial scale's tick marks and labels.
	/// </summary>
	public enum ScalePlacement {
		
		/// <summary>
		/// Markers and labels are placed inside the gauge area.
		/// </summary>
		Inside,
		
		/// <summary>
		/// Markers and labels are placed outside the gauge area.
		/// </summary>
		Outside,
		
		/// <summary>
		/// Markers and labels are placed in the gauge area.
		/// </summary>
		Overlay
	}

	/// <summary>
	/// Specifies the orientation of the text draw as the scale tick labels.
	/// </summary>
	public enum TextOrientation {
		
		/// <summary>
		/// Normal read orientation (Top line for Top Gauge, Bottom line for Bottom gauge)
		/// </summary>
		Normal,
		
		/// <summary>
		/// Linear readout orientation (Left to right)
		/// </summary>
		Rotated,
		
		/// <summary>
		/// Rotated readout orientation that flips labels that appear on the left side of the gauge
		/// </summary>
		RotatedAdjusted
	}

	/// <summary>
	/// Specifies the type of tick mark.
	/// </summary>
	public enum TickMarkType {

		/// <summary>
		/// Diamond.
		/// </summary>
		Diamond,

		/// <summary>
		/// Ellipse.
		/// </summary>
		Ellipse,

		/// <summary>
		/// Rectangle.
		/// </summary>
		Rectangle,

		/// <summary>
		/// Rounded rectangle.
		/// </summary>
		RoundedRectangle,

		/// <summary>
		/// Sword with blunted tail.
		/// </summary>
		SwordBlunt,

		/// <summary>
		/// Sword with sharp tail.
		/// </summary>
		SwordSharp,

		/// <summary>
		/// Triangle with blunted tail.
		/// </summary>
		TriangleBlunt,

		/// <summary>
		/// Triangle with sharp tail.
		/// </summary>
		TriangleSharp,

		/// <summary>
		/// Custom defined with an <see cref="Image"/>.
		/// </summary>
		CustomImage
	}

	/// <summary>
	/// Specifies the visibility of tick mark.
	/// </summary>
	public enum TickVisibility {

		/// <summary>
		/// Always visible
		/// </summary>
		Always,

		/// <summary>
		/// Never visible
		/// </summary>
		Never,

		/// <summary>
		/// Visible on interval.
		/// </summary>
		OnInterval
	}
}
