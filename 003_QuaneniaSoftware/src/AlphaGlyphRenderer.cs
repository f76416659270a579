/*
 * Draws one text character into a rectangle as a lit pattern over a 14-segment display of straight
 * strokes. DrawCharacter handles '.' and ':' as filled dots. Every other character is looked up in
 * a table that maps it to the segments to light. DrawSegment then strokes each segment, first all
 * 14 in the background brush and then the lit ones in the foreground brush. The brushes come from
 * GetBackgroundBrush and GetForegroundBrush on GlyphRendererBase.
 */
#define CODE_ANALYSIS
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
internal class AlphaGlyphRenderer : GlyphRendererBase {
/// <summary>
/// Strokes one numbered segment. The numbers run 1 top bar, 2 and 3 upper left and right sides, 4
/// and 5 lower left and right sides, and 6 bottom bar. Then come 7, 8 and 9, the upper-left
/// diagonal, upper centre stroke and upper-right diagonal. Next are 10 and 11, the left and right
/// halves of the middle bar. Last are 12, 13 and 14, the lower-left diagonal, lower centre stroke
/// and lower-right diagonal.
/// </summary>
private static void DrawSegment(DrawingContext drawingContext, Rect bounds, Brush brush, int segment) {
double centerX = bounds.Left+((bounds.Width)/(2.0));
double centerY = bounds.Top+((bounds.Height)/(2.0));
// Every offset below is a multiple of this stroke width. For a height of 210, thickness is 10, so
// the top bar runs at Top+5 from Left+15 to Right-15.
double thickness = (bounds.Height)/(21.0);
Pen pen = new Pen();
pen.Brush=brush;
// A triangle cap sticks out half a thickness past each endpoint. So with a thickness of 10, the
// top bar's tip reaches Left+10, which is just the inner edge of the left side stroke centred at
// Left+5. The pointed ends therefore meet without overlapping.
pen.EndLineCap=PenLineCap.Triangle;
pen.StartLineCap=PenLineCap.Triangle;
pen.Thickness=thickness;
Point start = new Point(0.0, 0.0);
Point end = new Point(0.0, 0.0);
// A segment number outside 1–14 leaves both points at (0,0).
switch(segment)
{
case 1:
start.X=bounds.Left+((thickness)*(1.5));
start.Y=bounds.Top+((thickness)*(0.5));
end.X=bounds.Right-((thickness)*(1.5));
end.Y=start.Y;
break;
case 2:
start.X=bounds.Left+((thickness)*(0.5));
start.Y=bounds.Top+((thickness)*(1.5));
end.X=start.X;
// The side strokes stop one thickness short of centre, so their caps end at the edge of the middle
// bar, which spans centerY ± thickness/2.
end.Y=centerY-thickness;
break;
case 3:
start.X=bounds.Right-((thickness)*(0.5));
start.Y=bounds.Top+((thickness)*(1.5));
end.X=start.X;
end.Y=centerY-thickness;
break;
case 4:
start.X=bounds.Left+((thickness)*(0.5));
start.Y=centerY+thickness;
end.X=start.X;
end.Y=bounds.Bottom-((thickness)*(1.5));
break;
case 5:
start.X=bounds.Right-((thickness)*(0.5));
start.Y=centerY+thickness;
end.X=start.X;
end.Y=bounds.Bottom-((thickness)*(1.5));
break;
case 6:
start.X=bounds.Left+((thickness)*(1.5));
start.Y=bounds.Bottom-((thickness)*(0.5));
end.X=bounds.Right-((thickness)*(1.5));
end.Y=start.Y;
break;
case 7:
start.X=bounds.Left+((thickness)*(1.5));
start.Y=bounds.Top+((thickness)*(1.5));
// The diagonals run from the corner area toward a point one thickness off the centre on both axes.
// This leaves the centre free for the middle bar and the centre strokes.
end.X=centerX-thickness;
end.Y=centerY-thickness;
break;
case 8:
start.X=centerX;
start.Y=bounds.Top+((thickness)*(1.5));
end.X=start.X;
end.Y=centerY-thickness;
break;
case 9:
start.X=bounds.Right-((thickness)*(1.5));
start.Y=bounds.Top+((thickness)*(1.5));
end.X=centerX+thickness;
end.Y=centerY-thickness;
break;
case 10:
start.X=bounds.Left+((thickness)*(1.5));
start.Y=centerY;
end.X=centerX-thickness;
end.Y=start.Y;
break;
case 11:
start.X=bounds.Right-((thickness)*(1.5));
start.Y=centerY;
end.X=centerX+thickness;
end.Y=start.Y;
break;
case 12:
start.X=centerX-thickness;
start.Y=centerY+thickness;
end.X=bounds.Left+((thickness)*(1.5));
end.Y=bounds.Bottom-((thickness)*(1.5));
break;
case 13:
start.X=centerX;
start.Y=centerY+thickness;
end.X=start.X;
end.Y=bounds.Bottom-((thickness)*(1.5));
break;
case 14:
start.X=centerX+thickness;
start.Y=centerY+thickness;
end.X=bounds.Right-((thickness)*(1.5));
end.Y=bounds.Bottom-((thickness)*(1.5));
break;
}
drawingContext.DrawLine(pen, start, end);
}
protected override bool IsSeparator(char character) {
return '.' == character || ':' == character;
}
[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
protected override void DrawCharacter(DrawingContext drawingContext, Rect bounds, char character) {
if('.' == character)
{
// The dot is 60% of the cell width and starts 20% in, so it is centred horizontally. For '.' it
// rests on the bottom edge.
double dotSize = bounds.Width*(0.6);
double dotLeft = bounds.Left+((bounds.Width)*(0.2));
Geometry dot = new EllipseGeometry(new Rect(dotLeft, bounds.Bottom-dotSize, dotSize, dotSize));
// No unlit background is drawn for separators; only the lit brush from GetForegroundBrush() is used.
drawingContext.DrawGeometry(GetForegroundBrush(), null, dot);
return;
}
if(':' == character)
{
double dotSize = bounds.Width*(0.6);
double dotLeft = bounds.Left+((bounds.Width)*(0.2));
// The two colon dots are centred at one quarter and three quarters of the height. Their top is
// found by subtracting half the dot size from each of those heights.
Geometry dot = new EllipseGeometry(new Rect(dotLeft, bounds.Top+((bounds.Height)/(4.0))-((dotSize)/(2.0)), dotSize, dotSize));
drawingContext.DrawGeometry(GetForegroundBrush(), null, dot);
dot = new EllipseGeometry(new Rect(dotLeft, bounds.Top+((bounds.Height)*(0.75))-((dotSize)/(2.0)), dotSize, dotSize));
drawingContext.DrawGeometry(GetForegroundBrush(), null, dot);
return;
}
int[] segments;
// Upper- and lower-case letters share one pattern. The order of numbers in an array does not
// change the result, because all lit segments use the same brush.
switch(character)
{
case ' ':
segments = new int[]{};
break;
case '/':
segments = new int[]{9, 12};
break;
case '\\':
segments = new int[]{7, 14};
break;
case '0':
segments = new int[]{1, 2, 4, 6, 3, 5};
break;
case '1':
segments = new int[]{3, 5};
break;
case '2':
segments = new int[]{1, 3, 10, 11, 4, 6};
break;
case '3':
segments = new int[]{1, 3, 5, 6, 10, 11};
break;
case '4':
segments = new int[]{2, 10, 11, 3, 5};
break;
case '5':
segments = new int[]{1, 2, 10, 11, 5, 6};
break;
case '6':
segments = new int[]{1, 2, 4, 6, 5, 10, 11};
break;
case '7':
segments = new int[]{1, 3, 5};
break;
case '8':
segments = new int[]{1, 2, 4, 6, 3, 5, 10, 11};
break;
case '9':
segments = new int[]{1, 2, 10, 11, 3, 5, 6};
break;
case 'A':
case 'a':
segments = new int[]{1, 2, 3, 4, 5, 10, 11};
break;
case 'B':
case 'b':
segments = new int[]{1, 13, 8, 6, 3, 5, 11, 10};
break;
case 'C':
case 'c':
segments = new int[]{1, 2, 4, 6};
break;
case 'D':
case 'd':
segments = new int[]{1, 6, 3, 5, 8, 13};
break;
case 'E':
case 'e':
segments = new int[]{1, 2, 4, 6, 10};
break;
case 'F':
case 'f':
segments = new int[]{1, 2, 4, 10};
break;
case 'G':
case 'g':
segments = new int[]{1, 2, 4, 6, 5, 11};
break;
case 'H':
case 'h':
segments = new int[]{10, 2, 4, 11, 3, 5};
break;
case 'I':
case 'i':
segments = new int[]{1, 8, 13, 6};
break;
case 'J':
case 'j':
segments = new int[]{3, 5, 6, 4};
break;
case 'K':
case 'k':
segments = new int[]{2, 4, 10, 9, 14};
break;
case 'L':
case 'l':
segments = new int[]{2, 4, 6};
break;
case 'M':
case 'm':
segments = new int[]{2, 4, 7, 9, 3, 5};
break;
case 'N':
case 'n':
segments = new int[]{2, 4, 7, 14, 3, 5};
break;
case 'O':
case 'o':
segments = new int[]{1, 2, 4, 6, 3, 5};
break;
case 'P':
case 'p':
segments = new int[]{1, 3, 10, 11, 2, 4};
break;
case 'Q':
case 'q':
segments = new int[]{1, 2, 10, 11, 3, 5};
break;
case 'R':
case 'r':
segments = new int[]{1, 2, 4, 9, 10, 14};
break;
case 'S':
case 's':
segments = new int[]{1, 2, 10, 11, 5, 6};
break;
case 'T':
case 't':
segments = new int[]{1, 8, 13};
break;
case 'U':
case 'u':
segments = new int[]{2, 4, 6, 3, 5};
break;
case 'V':
case 'v':
segments = new int[]{2, 4, 12, 9};
break;
case 'W':
case 'w':
segments = new int[]{2, 4, 12, 14, 5, 3};
break;
case 'X':
case 'x':
segments = new int[]{7, 14, 9, 12};
break;
case 'Y':
case 'y':
segments = new int[]{7, 9, 13};
break;
case 'Z':
case 'z':
segments = new int[]{1, 9, 12, 6};
break;
// Any character not listed lights only segment 11, the right half of the middle bar.
default:
segments = new int[]{11};
break;
}
// The unlit pass draws all 14 segments first, so the lit pass painted afterwards lies on top of
// them.
for(int segment = 1; segment <= 14; segment++)
{
DrawSegment(drawingContext, bounds, GetBackgroundBrush(), segment);
}
for(int index = 0; index < segments.Length; index++)
{
DrawSegment(drawingContext, bounds, GetForegroundBrush(), segments[index]);
}
}
}
