/*
 * Draws text characters as filled polygons in the style of a segmented display, using a WPF
 * DrawingContext and the bounds rectangle passed in for each character. DrawCharacter draws '.'
 * and ':' as round dots and returns. For every other character it picks an array of segment
 * numbers, paints segments 1 to 7 in the background brush, then paints the chosen segments in the
 * foreground brush. DrawPath turns one segment number and the bounds into a single closed
 * PathFigure and fills it. IsSeparator reports the same two dot characters that DrawCharacter
 * handles specially.
 */
#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// Only the per-character drawing and the separator test are overridden here; the bounds arrive as
/// a parameter and both brushes come from the inherited GetForegroundBrush and GetBackgroundBrush
/// calls.
/// </summary>
[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
internal class SegmentGlyphRenderer : GlyphRendererBase {

	/// <summary>
	/// Builds the polygon for one segment number from 1 to 21 and fills it with the given brush and
	/// no outline pen. All coordinates come from the bounds, so the glyph scales with the cell.
	/// Horizontal positions are fractions of cellWith, mostly in thirds or sixths. Vertical
	/// positions are sixths of cellHeight. A number outside 1..21 leaves pathFigure null and
	/// nothing is drawn.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
	private static void DrawPath(DrawingContext dc, Rect bounds, Brush brush, int index) {
		// The drawing cell is 80% of the bounds width, and cellLeft adds 10% of that (8% of the
		// width), so glyphs span 8%..88% of the width. For a 100-wide bounds at x=0, cellWith is
		// 80 and cellLeft is 8. That leaves 8 on the left and 12 on the right.
		double cellWith = bounds.Width * 0.8;
		double cellHeight = bounds.Height;
		double cellLeft = bounds.Left + (cellWith * 0.1);
		double cellTop = bounds.Top;
		// dotSpacing is 1.25% of the bounds width (1.25 for a width of 100). It is added to or
		// subtracted from the ends of the horizontal segments 1, 6 and 7, pulling them in from the
		// vertical segments so a thin gap shows between neighbours.
		double dotSpacing = bounds.Width * 0.0125;
		PathFigure pathFigure = null;
		// Layout of segments 1 to 7: 1 is the top bar, 2 upper left, 3 upper right, 4 lower left,
		// 5 lower right, 6 the bottom bar, 7 the middle bar. Verticals are a third of cellWith
		// wide. Top and bottom bars are a sixth of cellHeight high. Numbers 8 to 21 are extra
		// shapes used only by a few characters.
		switch (index) {
			// Top bar as a trapezoid, wide at the top edge and narrow at one-sixth height. With
			// bounds (0,0,100,60) the points are (9.25,0), (86.75,0), (60.08,10), (35.92,10). Its
			// slanted ends run parallel to the top edges of segments 2 and 3, dotSpacing apart.
			case 1: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + dotSpacing, cellTop);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft - dotSpacing + (cellWith * 2) / 3 + cellWith / 3, cellTop), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft - dotSpacing + (cellWith * 2) / 3, cellTop + cellHeight / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + dotSpacing + cellWith / 3, cellTop + cellHeight / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Upper-left vertical. With bounds (0,0,100,60) it is (8,0), (34.67,10), (34.67,25),
			// (21.33,30), (8,20). Its slanted top edge has the same slope as segment 1's left end,
			// shifted left by dotSpacing. Its pointed bottom at (cellWith/6, half height) is the
			// same point where segment 4 starts.
			case 2: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft, cellTop);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + cellWith / 3, cellTop + cellHeight / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + cellWith / 3, cellTop + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith / 2) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop + (cellHeight * 2) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Mirror of segment 2 in the right third of the cell, from cellWith*2/3 to cellWith.
			// It is pointed at (cellWith*5/6, half height), where segment 5 starts.
			case 3: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + (cellWith * 2) / 3, cellTop + (cellHeight * 1) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3 + cellWith / 3, cellTop + 0), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3 + cellWith / 3, cellTop + (cellHeight * 2) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3 + (cellWith / 2) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Lower-left vertical, the upside-down counterpart of segment 2. It starts at the
			// shared middle point (cellWith/6, 3/6 height) and reaches the bottom-left corner of
			// the cell.
			case 4: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + (cellWith * 1) / 2 / 3, cellTop + (cellHeight * 3) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1) / 3, cellTop + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1) / 3, cellTop + (cellHeight * 5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop + cellHeight), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop + (cellHeight * 4) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Mirror of segment 4 in the right third, starting at the shared point (cellWith*5/6,
			// half height) and reaching the bottom-right corner.
			case 5: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + (cellWith * 2) / 3 + (cellWith * 1) / 2 / 3, cellTop + (cellHeight * 3) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3 + cellWith / 3, cellTop + (cellHeight * 4) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3 + cellWith / 3, cellTop + cellHeight), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + (cellHeight * 5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Bottom bar, segment 1 flipped vertically. It is narrow at 5/6 height and wide at the
			// bottom edge, with both ends pulled in by dotSpacing.
			case 6: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + dotSpacing + cellWith / 3, cellTop + (cellHeight * 5) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft - dotSpacing + (cellWith * 2) / 3, cellTop + (cellHeight * 5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft - dotSpacing + (cellWith * 2) / 3 + cellWith / 3, cellTop + cellHeight), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + dotSpacing, cellTop + cellHeight), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Middle bar as a hexagon between 2.5/6 and 3.5/6 of the height, with pointed ends at
			// half height. With bounds (0,0,100,60) the tips are at x=22.58 and x=73.42 and the
			// flat edges at y=25 and y=35. Each tip sits dotSpacing inside the pointed ends of the
			// verticals.
			case 7: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft - dotSpacing + (cellWith * 2) / 3 + cellWith / 2 / 3, cellTop + (cellHeight * 3) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft - dotSpacing + (cellWith * 2) / 3, cellTop + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + dotSpacing + cellWith / 3, cellTop + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + dotSpacing + cellWith / 2 / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + dotSpacing + cellWith / 3, cellTop + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft - dotSpacing + (cellWith * 2) / 3, cellTop + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Diagonal from the top-right corner through the centre to the bottom-left corner,
			// drawn for '/', '*', 'X' and '%'. The outline meets the centre point (cellWith/2,
			// half height) twice, once from each side, so the upper and lower halves join through
			// a short vertical edge there.
			case 8: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 2) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2.5) / 3, cellTop + 0), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 3) / 3, cellTop + (cellHeight * 1) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 4) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 0.5) / 3, cellTop + cellHeight), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop + (cellHeight * 5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + cellWith / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Mirror of segment 8, running from the top-left to the bottom-right corner, used for
			// '\', '*' and 'X'. It passes through the same centre points as segment 8.
			case 9: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + (cellWith * 1) / 3, cellTop + (cellHeight * 3) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft, cellTop + (cellHeight * 1) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 0.5) / 3, cellTop), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 2) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 3) / 3, cellTop + (cellHeight * 5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2.5) / 3, cellTop + (cellHeight * 6) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 4) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Vertical bar for '+', centred on cellWith/2 and one sixth of cellWith wide. With
			// cellWith 80 and cellLeft 8, barLeft is 41.33 and barRight is 54.67. Between 2/6 and
			// 4/6 of the height both sides taper to the centre point, so the upper and lower arms
			// touch only there.
			case 10: {
				double barRight = cellLeft + cellWith * 3.5 * 0.5 / 3;
				double barLeft = cellLeft + cellWith * 2.5 * 0.5 / 3;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(barRight, cellTop + (cellHeight * 2) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(barRight, cellTop), true));
				pathFigure.Segments.Add(new LineSegment(new Point(barLeft, cellTop), true));
				pathFigure.Segments.Add(new LineSegment(new Point(barLeft, cellTop + (cellHeight * 2) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(barLeft, cellTop + (cellHeight * 4) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(barLeft, cellTop + (cellHeight * 6) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(barRight, cellTop + (cellHeight * 6) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(barRight, cellTop + (cellHeight * 4) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Full-width horizontal bar between 2.5/6 and 3.5/6 of the height, drawn for '-' and
			// '+'. Its top and bottom edges dip to the centre point between cellWith/3 and
			// cellWith*2/3, so the left and right arms meet at a point. For '+' the arms of
			// segment 10 sit in those notches.
			case 11: {
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + (cellWith * 1) / 3, cellTop + (cellHeight * 2.5) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1) / 3, cellTop + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 3) / 3, cellTop + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 3) / 3, cellTop + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + (cellHeight * 3) / 6), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Copy of segment 11 moved up by 0.75/6 of the height. With height 60 the shift is
			// 7.5, so the bar covers y 17.5..27.5 instead of 25..35. Used with segment 13 for '='.
			case 12: {
				double shiftY = cellHeight * 0.75 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + (cellWith * 1) / 3, cellTop - shiftY + (cellHeight * 2.5) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop - shiftY + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop - shiftY + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1) / 3, cellTop - shiftY + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop - shiftY + ((cellHeight * 3) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop - shiftY + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 3) / 3, cellTop - shiftY + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 3) / 3, cellTop - shiftY + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop - shiftY + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop - shiftY + ((cellHeight * 3) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Copy of segment 11 moved down by the same 0.75/6 of the height. With height 60 it
			// covers y 32.5..42.5, so the two '=' bars overlap vertically by 5 units at the
			// centre.
			case 13: {
				double shiftY = cellHeight * 0.75 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + (cellWith * 1) / 3, cellTop + shiftY + (cellHeight * 2.5) / 6);
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop + shiftY + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + 0, cellTop + shiftY + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1) / 3, cellTop + shiftY + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + shiftY + ((cellHeight * 3) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + shiftY + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 3) / 3, cellTop + shiftY + (cellHeight * 3.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 3) / 3, cellTop + shiftY + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 2) / 3, cellTop + shiftY + (cellHeight * 2.5) / 6), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 1.5) / 3, cellTop + shiftY + ((cellHeight * 3) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Segments 14 to 17 are four small hexagons forming a ring at the upper left of '%'.
			// This one is the ring's top piece, from cellWith/8 to 7/24 of cellWith across and
			// 0.5/6 to 1/6 of the height. Both shifts are zero, so it sits at the cell's corner
			// area unmoved.
			case 14: {
				double shiftX = cellWith * 0 * 0.5 / 3;
				double shiftY = cellHeight * 0 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + shiftX + ((cellWith * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.5) / 6));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + (cellWith * 0.5) / 3, cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Left piece of the upper ring: a small upright hexagon centred on cellWith/8, from
			// 0.75/6 to 1.75/6 of the height. Its ends share the point (cellWith/8, 0.75/6 height)
			// with segment 14's left tip.
			case 15: {
				double shiftX = cellWith * 0 * 0.5 / 3;
				double shiftY = cellHeight * 0 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + shiftX + ((cellWith * 0.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + (cellWith * 0.5 / 3), cellTop + shiftY + ((cellHeight * 1.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + (cellWith * 1 * 0.5 / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Same shape as segment 15 moved right by cellWith/6, forming the right piece of the
			// upper ring. Its top point lands on segment 14's right tip at 7/24 of cellWith.
			case 16: {
				double shiftX = cellWith * 1 * 0.5 / 3;
				double shiftY = cellHeight * 0 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + shiftX + ((cellWith * 0.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + (cellWith * 0.5 / 3), cellTop + shiftY + ((cellHeight * 1.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + (cellWith * 1 * 0.5 / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Same shape as segment 14 moved down by one sixth of the height, closing the bottom
			// of the upper ring at 1.5/6 to 2/6 of the height.
			case 17: {
				double shiftY = cellHeight * 1 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + ((cellWith * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.5) / 6));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + ((cellWith * 1.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + ((cellWith * 1.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + ((cellWith * 1.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + (cellWith * 0.5) / 3, cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Segments 18 to 21 repeat the 14 to 17 ring at the lower right for '%'. Each is
			// shifted right by 0.75 of cellWith and down by 3.5/6 of the height. This one is the
			// top piece, at 4/6 to 4.5/6 of the height.
			case 18: {
				double shiftY = cellHeight * 3.5 / 6;
				double shiftX = cellWith * 4.5 * 0.5 / 3;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + shiftX + ((cellWith * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.5) / 6));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + (cellWith * 0.5) / 3, cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Left piece of the lower ring, segment 15 moved by the same 0.75 cellWith and 3.5/6
			// height offsets.
			case 19: {
				double shiftX = cellWith * 4.5 * 0.5 / 3;
				double shiftY = cellHeight * 3.5 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + shiftX + ((cellWith * 0.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Right piece of the lower ring, shifted a further cellWith/6 compared with segment
			// 19. Its x range is 1.0 to 1.083 of cellWith, so it reaches past the cell's right
			// edge into the right margin. With a width of 100 that is 88 to 94.67, still inside
			// the bounds.
			case 20: {
				double shiftX = cellWith * 5.5 * 0.5 / 3;
				double shiftY = cellHeight * 3.5 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + shiftX + ((cellWith * 0.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;

			// Bottom piece of the lower ring, like segment 18 but one sixth of the height lower,
			// at 5/6 to 5.5/6.
			case 21: {
				double shiftX = cellWith * 4.5 * 0.5 / 3;
				double shiftY = cellHeight * 4.5 / 6;
				pathFigure = new PathFigure();
				pathFigure.StartPoint = new Point(cellLeft + shiftX + ((cellWith * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.5) / 6));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.5) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 1.5 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + (cellWith * 0.5 / 3), cellTop + shiftY + ((cellHeight * 1) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(new Point(cellLeft + shiftX + ((cellWith * 0.75 * 0.5) / 3), cellTop + shiftY + ((cellHeight * 0.75) / 6)), true));
				pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true));
				pathFigure.IsClosed = true;
			}
			break;
		}

		// Each call wraps the figure in a new PathGeometry and fills it. Passing a null pen means
		// no outline is drawn, so the shape's size is exactly the computed points.
		if (pathFigure != null) {
			PathGeometry pathGeometry = new PathGeometry();
			pathGeometry.Figures.Add(pathFigure);
			dc.DrawGeometry(brush, null, pathGeometry);
		}
	}

	/// <summary>
	/// Matches exactly the two characters that DrawCharacter draws as dots rather than as segments.
	/// </summary>
	protected override bool IsSeparator(char c) {
		return (c == '.') || (c == ':');
	}

	/// <summary>
	/// Dots are handled first and return early, so they never get the unlit segment background.
	/// Every other character is mapped to an array of segment numbers for DrawPath.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
	protected override void DrawCharacter(DrawingContext dc, Rect bounds, char c) {
		// The dot is a circle whose diameter is 60% of the bounds width, centred horizontally and
		// resting on the bottom edge. For bounds (0,0,10,30) it is a 6-by-6 circle at (2,24).
		if (c == '.') {
			double dotSize = bounds.Width * 0.6;
			double dotLeft = bounds.Left + bounds.Width * 0.2;
			Geometry dot = new EllipseGeometry(new Rect(dotLeft, bounds.Bottom - dotSize, dotSize, dotSize));
			dc.DrawGeometry(GetForegroundBrush(), null, dot);
			return;
		}

		// Two circles of the same size as the '.' dot, centred at one quarter and three quarters
		// of the bounds height. For bounds (0,0,10,30) their tops are at y=4.5 and y=19.5.
		if (c == ':') {
			double dotSize = bounds.Width * 0.6;
			double dotLeft = bounds.Left + bounds.Width * 0.2;
			Geometry dot = new EllipseGeometry(new Rect(dotLeft, bounds.Top + bounds.Height / 4 - dotSize / 2, dotSize, dotSize));
			dc.DrawGeometry(GetForegroundBrush(), null, dot);
			dot = new EllipseGeometry(new Rect(dotLeft, bounds.Top + bounds.Height * 0.75 - dotSize / 2, dotSize, dotSize));
			dc.DrawGeometry(GetForegroundBrush(), null, dot);
			return;
		}

		// Each case fills indicies with segment numbers. Order inside an array does not change
		// which areas end up painted. Several characters share arrays and so look identical:
		// '0'/'O', '1'/'I', '5'/'S', '7'/'T' and 'V'/'W'.
		int[] indicies;
		switch (c) {
			// An empty array leaves only the unlit segments 1 to 7 from the background pass.
			case ' ':
				indicies = new int[0];
				break;

			case '0':
				indicies = new int[] { 1, 2, 4, 6, 3, 5 };
				break;

			case '1':
				indicies = new int[] { 3, 5 };
				break;

			case '2':
				indicies = new int[] { 1, 3, 7, 4, 6 };
				break;

			case '3':
				indicies = new int[] { 1, 3, 7, 5, 6 };
				break;

			case '4':
				indicies = new int[] { 2, 7, 3, 5 };

				break;

			case '5':
				indicies = new int[] { 1, 2, 7, 5, 6 };
				break;

			case '6':
				indicies = new int[] { 1, 2, 7, 4, 5, 6 };
				break;

			case '7':
				indicies = new int[] { 1, 3, 5 };
				break;

			case '8':
				indicies = new int[] { 1, 2, 3, 4, 5, 6, 7 };
				break;

			case '9':
				indicies = new int[] { 1, 2, 3, 7, 5, 6 };
				break;

			// '-' uses the full-width bar 11, not the shorter middle segment 7 that unknown
			// characters get.
			case '-':
				indicies = new int[] { 11 };
				break;

			case '\\':
				indicies = new int[] { 9 };
				break;

			case '/':
				indicies = new int[] { 8 };
				break;

			case '*':
				indicies = new int[] { 8, 9 };
				break;

			// The diagonal 8 plus the two small rings, 14 to 17 at the upper left and 18 to 21 at
			// the lower right.
			case '%':
				indicies = new int[] { 8, 14, 15, 16, 17, 18, 19, 20, 21 };
				break;

			// The pinched bars 10 and 11 meet at the cell centre to form the cross.
			case '+':
				indicies = new int[] { 10, 11 };
				break;

			// The two shifted copies of bar 11.
			case '=':
				indicies = new int[] { 12, 13 };
				break;

			// Letters are matched case-insensitively by pairing each uppercase and lowercase
			// character on the same case.
			case 'A':
			case 'a':
				indicies = new int[] { 1, 2, 3, 4, 5, 7 };
				break;

			case 'B':
			case 'b':
				indicies = new int[] { 2, 4, 6, 5, 7 };
				break;

			case 'C':
			case 'c':
				indicies = new int[] { 1, 2, 4, 6 };
				break;

			case 'D':
			case 'd':
				indicies = new int[] { 3, 5, 6, 4, 7 };
				break;

			case 'E':
			case 'e':
				indicies = new int[] { 1, 2, 4, 6, 7 };
				break;

			case 'F':
			case 'f':
				indicies = new int[] { 1, 2, 4, 7 };
				break;

			case 'G':
			case 'g':
				indicies = new int[] { 1, 2, 4, 6, 5 };
				break;

			case 'H':
			case 'h':
				indicies = new int[] { 2, 4, 3, 5, 7 };
				break;

			case 'I':
			case 'i':
				indicies = new int[] { 3, 5 };
				break;

			case 'J':
			case 'j':
				indicies = new int[] { 3, 5, 6, 4 };
				break;

			case 'K':
			case 'k':
				indicies = new int[] { 2, 4, 7, 6 };
				break;

			case 'L':
			case 'l':
				indicies = new int[] { 2, 4, 6 };
				break;

			case 'M':
			case 'm':
				indicies = new int[] { 1, 2, 4, 3, 5 };
				break;

			case 'N':
			case 'n':
				indicies = new int[] { 4, 7, 5 };
				break;

			case 'O':
			case 'o':
				indicies = new int[] { 1, 2, 4, 6, 3, 5 };
				break;

			case 'P':
			case 'p':
				indicies = new int[] { 1, 2, 4, 7, 3 };
				break;

			case 'Q':
			case 'q':
				indicies = new int[] { 1, 2, 7, 3, 5 };
				break;

			case 'R':
			case 'r':
				indicies = new int[] { 7, 4 };
				break;

			case 'S':
			case 's':
				indicies = new int[] { 1, 2, 7, 5, 6 };
				break;

			case 'T':
			case 't':
				indicies = new int[] { 1, 3, 5 };
				break;

			case 'U':
			case 'u':
				indicies = new int[] { 4, 6, 5, 2, 3 };
				break;

			case 'V':
			case 'v':
				indicies = new int[] { 4, 6, 5 };
				break;

			case 'W':
			case 'w':
				indicies = new int[] { 4, 6, 5 };
				break;

			case 'X':
			case 'x':
				indicies = new int[] { 8, 9 };
				break;

			case 'Y':
			case 'y':
				indicies = new int[] { 2, 7, 3, 5, 6 };
				break;

			case 'Z':
			case 'z':
				indicies = new int[] { 1, 3, 7, 4, 6 };
				break;

			// Any character without its own case lights only the middle segment.
			default:
				indicies = new int[] { 7 };
				break;

		}

		// For every non-dot character, segments 1 to 7 are always painted in the background brush
		// first. Lit segments then overdraw them in the foreground brush. Segments 8 to 21 have no
		// background pass and appear only when lit.
		for (int i = 1; i <= 7; i++) {
			DrawPath(dc, bounds, GetBackgroundBrush(), i);
		}
		// Lit segments are drawn after the background pass so the foreground colour ends on top
		// wherever a lit segment covers an unlit one.
		foreach (int index in indicies) {
			DrawPath(dc, bounds, GetForegroundBrush(), index);
		}
	}
}
