/*
 * Draws one character into a rectangle as a seven-segment digit display. DrawCharacter draws '.'
 * and ':' as filled dots. Every other character is mapped to the segments to light. DrawSegment
 * strokes all seven segments in the background brush and then the lit ones in the foreground brush
 * from GlyphRendererBase.
 */
#define CODE_ANALYSIS
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
internal class DigitGlyphRenderer : GlyphRendererBase {
/// <summary>
/// Strokes one segment. The numbers run 1 top bar, 2 and 3 upper left and right sides, 4 and 5
/// lower left and right sides, 6 bottom bar, and 7 full-width middle bar.
/// </summary>
private static void DrawSegment(DrawingContext drawingContext, Rect bounds, Brush brush, int segment) {
double centerY = bounds.Top+((bounds.Height)/(2.0));
// For a height of 210, the thickness is 10. The side strokes then sit at Left+5 and Right-5, and
// the bars run from Left+15 to Right-15.
double thickness = (bounds.Height)/(21.0);
Pen pen = new Pen();
pen.Brush=brush;
// The triangle caps add half a thickness at each end. A bar ending at Left+15 therefore comes to a
// point at Left+10, the inner edge of the side stroke.
pen.EndLineCap=PenLineCap.Triangle;
pen.StartLineCap=PenLineCap.Triangle;
pen.Thickness=thickness;
Point start = new Point(0.0, 0.0);
Point end = new Point(0.0, 0.0);
// Numbers outside 1–7 leave both points at (0,0).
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
// The middle bar is centred on centerY. The side strokes end one thickness away from it, so their
// cap tips touch its edges.
start.Y=centerY;
end.X=bounds.Right-((thickness)*(1.5));
end.Y=start.Y;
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
// The dot size is 0.6 of the width, offset by 0.2 so it is centred. A '.' dot touches the bottom
// edge, and a ':' puts dots at quarter and three-quarter height.
double dotSize = bounds.Width*(0.6);
double dotLeft = bounds.Left+((bounds.Width)*(0.2));
Geometry dot = new EllipseGeometry(new Rect(dotLeft, bounds.Bottom-dotSize, dotSize, dotSize));
drawingContext.DrawGeometry(GetForegroundBrush(), null, dot);
return;
}
if(':' == character)
{
double dotSize = bounds.Width*(0.6);
double dotLeft = bounds.Left+((bounds.Width)*(0.2));
Geometry dot = new EllipseGeometry(new Rect(dotLeft, bounds.Top+((bounds.Height)/(4.0))-((dotSize)/(2.0)), dotSize, dotSize));
drawingContext.DrawGeometry(GetForegroundBrush(), null, dot);
dot = new EllipseGeometry(new Rect(dotLeft, bounds.Top+((bounds.Height)*(0.75))-((dotSize)/(2.0)), dotSize, dotSize));
drawingContext.DrawGeometry(GetForegroundBrush(), null, dot);
return;
}
int[] segments;
// Letters are matched without regard to case, and the upper- and lower-case forms share one array.
switch(character)
{
case ' ':
segments = new int[]{};
break;
case '0':
segments = new int[]{1, 2, 4, 6, 3, 5};
break;
case '1':
segments = new int[]{3, 5};
break;
case '2':
segments = new int[]{1, 3, 7, 4, 6};
break;
case '3':
segments = new int[]{1, 3, 7, 5, 6};
break;
case '4':
segments = new int[]{2, 7, 3, 5};
break;
case '5':
segments = new int[]{1, 2, 7, 5, 6};
break;
case '6':
segments = new int[]{1, 2, 7, 4, 5, 6};
break;
case '7':
segments = new int[]{1, 3, 5};
break;
case '8':
segments = new int[]{1, 2, 3, 4, 5, 6, 7};
break;
case '9':
segments = new int[]{1, 2, 3, 7, 5, 6};
break;
case 'A':
case 'a':
segments = new int[]{1, 2, 3, 4, 5, 7};
break;
case 'B':
case 'b':
segments = new int[]{2, 4, 6, 5, 7};
break;
case 'C':
case 'c':
segments = new int[]{1, 2, 4, 6};
break;
case 'D':
case 'd':
segments = new int[]{3, 5, 6, 4, 7};
break;
case 'E':
case 'e':
segments = new int[]{1, 2, 4, 6, 7};
break;
case 'F':
case 'f':
segments = new int[]{1, 2, 4, 7};
break;
case 'G':
case 'g':
segments = new int[]{1, 2, 4, 6, 5};
break;
case 'H':
case 'h':
segments = new int[]{2, 4, 3, 5, 7};
break;
case 'I':
case 'i':
segments = new int[]{3, 5};
break;
case 'J':
case 'j':
segments = new int[]{3, 5, 6, 4};
break;
case 'K':
case 'k':
segments = new int[]{2, 4, 7, 6};
break;
case 'L':
case 'l':
segments = new int[]{2, 4, 6};
break;
case 'M':
case 'm':
segments = new int[]{1, 2, 4, 3, 5};
break;
case 'N':
case 'n':
segments = new int[]{4, 7, 5};
break;
case 'O':
case 'o':
segments = new int[]{1, 2, 4, 6, 3, 5};
break;
case 'P':
case 'p':
segments = new int[]{1, 2, 4, 7, 3};
break;
case 'Q':
case 'q':
segments = new int[]{1, 2, 7, 3, 5};
break;
case 'R':
case 'r':
segments = new int[]{7, 4};
break;
case 'S':
case 's':
segments = new int[]{1, 2, 7, 5, 6};
break;
case 'T':
case 't':
segments = new int[]{1, 3, 5};
break;
case 'U':
case 'u':
segments = new int[]{4, 6, 5, 2, 3};
break;
case 'V':
case 'v':
segments = new int[]{4, 6, 5};
break;
case 'W':
case 'w':
segments = new int[]{4, 6, 5};
break;
case 'X':
case 'x':
segments = new int[]{4, 6, 5};
break;
case 'Y':
case 'y':
segments = new int[]{2, 7, 3, 5, 6};
break;
case 'Z':
case 'z':
segments = new int[]{1, 3, 7, 4, 6};
break;
// Characters without an entry light only the middle bar.
default:
segments = new int[]{7};
break;
}
// All seven segments are painted unlit first. The lit segments drawn next cover those strokes.
for(int segment = 1; segment <= 7; segment++)
{
DrawSegment(drawingContext, bounds, GetBackgroundBrush(), segment);
}
for(int index = 0; index < segments.Length; index++)
{
DrawSegment(drawingContext, bounds, GetForegroundBrush(), segments[index]);
}
}
}
