/*
 * Draws a coloured band from StartValue to EndValue along a linear scale bar. The band is a
 * four-cornered polygon whose thickness can taper from StartAscent to EndAscent. OnRender turns
 * values into pixels with the ratio bar extent / (Maximum - Minimum). It places the band across
 * the bar by ScalePlacement and ScaleOffset, then fills the closed path p0-p1-p2-p3 with
 * Background. Orientation and the bar's size come from LinearGauge, LinearScale and ScaleBase
 * properties read on this element.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	public class LinearRange : RangeBase {
		#region Static Property Fields
		/// <summary>
		/// Each end's thickness defaults to 5 px, and a change redraws the band.
		/// </summary>
		public static readonly DependencyProperty EndAscentProperty = DependencyProperty.Register("EndAscent", typeof(Unit), typeof(LinearRange), new FrameworkPropertyMetadata(Unit.Pixel(5), FrameworkPropertyMetadataOptions.AffectsRender));
		public static readonly DependencyProperty StartAscentProperty = DependencyProperty.Register("StartAscent", typeof(Unit), typeof(LinearRange), new FrameworkPropertyMetadata(Unit.Pixel(5), FrameworkPropertyMetadataOptions.AffectsRender));
		#endregion

		#region Public Properties
		public Unit EndAscent {
			get { return (Unit)this.GetValue(EndAscentProperty); }
			set { this.SetValue(EndAscentProperty, value); }
		}
		#endregion

		#region OnRender
		protected override void OnRender(DrawingContext drawingContext) {
			var center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

			var maximum = this.Maximum;
			var minimum = this.Minimum;
			// Values become offsets from Minimum so they can be multiplied by the pixel ratio.
			double startValue = this.StartValue - minimum;
			double endValue = this.EndValue - minimum;

			// A range of zero length draws nothing.
			if (startValue == endValue) return;

			var p0 = new Point();
			var p1 = new Point();
			var p2 = new Point();
			var p3 = new Point();

			if (this.Orientation == Orientation.Horizontal) {
				var startAscent = this.StartAscent.GetPixels(this.ActualHeight);
				var endAscent = this.EndAscent.GetPixels(this.ActualHeight);

				// Swap
				if (endValue < startValue) {
					// Putting the smaller value first keeps p0 and p3 at the low end; the ascents
					// swap too, so each thickness stays with its own value.
					var temp = startValue;
					startValue = endValue;
					endValue = temp;

					temp = startAscent;
					startAscent = endAscent;
					endAscent = temp;
				}

				var scaleBarExtent = this.ScaleBarExtent;
				var scaleBarAscent = this.ScaleBarAscent;
				// Pixels per unit. Example: bar 200, range 0–100 gives ratio 2, so start 20 and
				// end 60 land 40 and 120 px from the bar's left end.
				var ratio = scaleBarExtent / (maximum - minimum);

				if (this.IsReversed) {
					var right = center.X + (scaleBarExtent / 2);
					// When reversed, positions are measured leftward from the bar's right end.
					p0.X = p3.X = right - startValue * ratio;
					p1.X = p2.X = right - endValue * ratio;
				}
				else {
					var left = center.X - (scaleBarExtent / 2);
					p0.X = p3.X = left + startValue * ratio;
					p1.X = p2.X = left + endValue * ratio;
				}

				switch (this.ScalePlacement) {
					case ScalePlacement.Inside: {
						var y = center.Y + this.ScaleOffset;
						// Inside, p0 and p1 lie on the bar's bottom edge, and p3 and p2 hang below
						// them by each end's ascent.
						p0.Y = p1.Y = y + (scaleBarAscent / 2);
						p3.Y = p0.Y + startAscent;
						p2.Y = p1.Y + endAscent;
						break;
					}
					case ScalePlacement.Outside: {
						var y = center.Y - this.ScaleOffset;
						// Outside, p3 and p2 lie on the bar's top edge, and p0 and p1 rise above
						// them by each end's ascent.
						p3.Y = p2.Y = y - (scaleBarAscent / 2);
						p0.Y = p3.Y - startAscent;
						p1.Y = p2.Y - endAscent;
						break;
					}
					case ScalePlacement.Overlay: {
						var y = center.Y - this.ScaleOffset;
						// Overlay centres each end's thickness on the centre line, and ScaleOffset
						// moves the band up.
						p0.Y = y - (startAscent / 2);
						p3.Y = y + (startAscent / 2);
						p1.Y = y - (endAscent / 2);
						p2.Y = y + (endAscent / 2);
						break;
					}
				}

				// Swap
				if (this.IsReversed) {
					// Reversal put p0 on the right; this swap puts p0 and p3 back on the left end,
					// so the corners keep their unreversed order.
					var tempPoint = p0;
					p0 = p1;
					p1 = tempPoint;
					tempPoint = p3;
					p3 = p2;
					p2 = tempPoint;
				}
			}
			else {
				// Vertically, the ascents are widths, resolved against ActualWidth.
				var startAscent = this.StartAscent.GetPixels(this.ActualWidth);
				var endAscent = this.EndAscent.GetPixels(this.ActualWidth);

				// Swap
				if (endValue < startValue) {
					var temp = startValue;
					startValue = endValue;
					endValue = temp;

					temp = startAscent;
					startAscent = endAscent;
					endAscent = temp;
				}

				var scaleBarExtent = this.ScaleBarExtent;
				var scaleBarAscent = this.ScaleBarAscent;
				var ratio = scaleBarExtent / (maximum - minimum);

				if (this.IsReversed) {
					var top = center.Y - (scaleBarExtent / 2);
					// p0 and p1 mark the end value and p2 and p3 the start value. Unreversed
					// positions are measured up from the bottom end, reversed ones down from the
					// top end.
					p0.Y = p1.Y = top + endValue * ratio;
					p2.Y = p3.Y = top + startValue * ratio;
				}
				else {
					var bottom = center.Y + (scaleBarExtent / 2);
					p0.Y = p1.Y = bottom - endValue * ratio;
					p2.Y = p3.Y = bottom - startValue * ratio;
				}

				switch (this.ScalePlacement) {
					case ScalePlacement.Inside: {
						var x = center.X - this.ScaleOffset;
						// Inside, p1 and p2 lie on the bar's left edge, and p0 and p3 extend left
						// by each end's ascent.
						p1.X = p2.X = x - (scaleBarAscent / 2);
						p0.X = p1.X - endAscent;
						p3.X = p2.X - startAscent;
						break;
					}
					case ScalePlacement.Outside: {
						var x = center.X + this.ScaleOffset;
						// Outside, p0 and p3 lie on the bar's right edge, and p1 and p2 extend
						// right by each end's ascent.
						p0.X = p3.X = x + (scaleBarAscent / 2);
						p1.X = p0.X + endAscent;
						p2.X = p3.X + startAscent;
						break;
					}
					case ScalePlacement.Overlay: {
						var x = center.X + this.ScaleOffset;
						// Overlay centres each end's width on the bar's centre, and ScaleOffset
						// moves the band right.
						p0.X = x - (endAscent / 2);
						p1.X = x + (endAscent / 2);
						p3.X = x - (startAscent / 2);
						p2.X = x + (startAscent / 2);
						break;
					}
				}

				// Swap
				if (this.IsReversed) {
					// Reversal put p0 and p1 below p3 and p2; swapping the pairs returns p0 and p1
					// to the top edge.
					var tempPoint = p0;
					p0 = p3;
					p3 = tempPoint;
					tempPoint = p1;
					p1 = p2;
					p2 = tempPoint;
				}
			}

			// Create geometry
			Pen pen;
			// The pen is created only if a border brush is set and the width is nonzero.
			if ((null != this.BorderBrush) && (0d != this.BorderWidth)) {
				pen = new Pen();
				pen.Brush = this.BorderBrush;
				pen.DashStyle = this.BorderDashStyle;
				pen.Thickness = this.BorderWidth;
			}
			else
				pen = null;

			// The figure is closed both by the last segment back to p0 and by IsClosed.
			var figure = new PathFigure();
			figure.StartPoint = p0;
			figure.Segments.Add(new LineSegment(p1, true));
			figure.Segments.Add(new LineSegment(p2, true));
			figure.Segments.Add(new LineSegment(p3, true));
			figure.Segments.Add(new LineSegment(p0, true));
			figure.IsClosed = true;

			var geometry = new PathGeometry();
			geometry.Figures.Add(figure);

			// The shadow is drawn before the fill so the fill covers it.
			if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, geometry, 2, 2);

			drawingContext.DrawGeometry(this.Background, pen, geometry);
			
			base.OnRender(drawingContext);
		}
		#endregion

		#region Protected Properties
		protected Orientation Orientation {
			get { return (Orientation)this.GetValue(LinearGauge.OrientationProperty); }
		}

		/// <summary>
		/// The bar's thickness in pixels, resolved against height when horizontal and against width
		/// when vertical.
		/// </summary>
		protected double ScaleBarAscent {
			get {
				var ascent = LinearScale.GetBarAscent(this);
				return (this.Orientation == Orientation.Horizontal ? ascent.GetPixels(this.ActualHeight) : ascent.GetPixels(this.ActualWidth));
			}
		}

		/// <summary>
		/// The bar's length in pixels, resolved against the dimension that runs along the bar.
		/// </summary>
		protected double ScaleBarExtent {
			get {
				var extent = ScaleBase.GetBarExtent(this);
				return (this.Orientation == Orientation.Horizontal ? extent.GetPixels(this.ActualWidth) : extent.GetPixels(this.ActualHeight));
			}
		}
		#endregion

		#region Public Properties
		public Unit StartAscent {
			get { return (Unit)this.GetValue(StartAscentProperty); }
			set { this.SetValue(StartAscentProperty, value); }
		}
		#endregion
	}
}
