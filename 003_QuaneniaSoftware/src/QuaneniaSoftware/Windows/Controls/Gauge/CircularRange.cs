namespace QuaneniaSoftware.Windows.Controls.Gauge {
	using QuaneniaSoftware;
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
	using System;
	using System.Windows;
	using System.Windows.Media;
	
	/// <summary>Represents a circular range.</summary>
	public class CircularRange : RangeBase {
		
		/// <summary>Identifies the <see cref="EndExtentProperty"/> dependency property.</summary>
		public static readonly DependencyProperty EndExtentProperty = DependencyProperty.Register("EndExtent", typeof(Unit), typeof(CircularRange), new FrameworkPropertyMetadata(Unit.Pixel(5), FrameworkPropertyMetadataOptions.AffectsRender));
		
		/// <summary>Identifies the <see cref="StartExtentProperty"/> dependency property.</summary>
		public static readonly DependencyProperty StartExtentProperty = DependencyProperty.Register("StartExtent", typeof(Unit), typeof(CircularRange), new FrameworkPropertyMetadata(Unit.Pixel(5), FrameworkPropertyMetadataOptions.AffectsRender));
		
		#region Public Members
		
		#pragma warning disable 1573, 1591

		/// <summary>
		/// Calculates the angle that corresponds to a given value.
		/// </summary>
		/// <param name="value">The value for which to calculate the angle.</param>
		/// <returns>The calculated angle.</returns>
		protected double CalculateAngle(double value) {
			double minValue = Minimum;
			double maxValue = Maximum;
			double startAngle = StartAngle;
			double sweepAngle = SweepAngle;
	
			if (value < minValue)  value = minValue;
			else if (value > maxValue) value = maxValue;
	
			if (maxValue == minValue) {
				if (!IsReversed) return AngleHelper.Normalize(startAngle);
				else return AngleHelper.Normalize(startAngle + sweepAngle);
			}
	
			double lengthPerValue = sweepAngle / (maxValue - minValue);
			if (!IsReversed) return AngleHelper.Normalize(startAngle + (value - minValue) * lengthPerValue);
			else return AngleHelper.Normalize(startAngle + (maxValue - value) * lengthPerValue);
		}
	
		/// <summary>
		/// Gets the extent of the range as it appears on the end of the range.
		/// </summary>
		/// <value>The extent of the range as it appears on the end of the range.</value>
		public Unit EndExtent {
			get { return (Unit)GetValue(CircularRange.EndExtentProperty); }
			set { SetValue(CircularRange.EndExtentProperty, value); }
		}
	
		/// <summary>
		/// Draws the content of a gauge.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element.  This context is provided to the layout system.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			double endValue = this.EndValue;
			double startValue = this.StartValue;
			if (startValue == endValue) return;
	
			Unit startExtent = this.StartExtent;
			double startHeight = startExtent.GetPixels(Radius);
			Unit endExtent = this.EndExtent;
			double endHeight = endExtent.GetPixels(Radius);
	
			if (startValue > endValue) {
				double tempValue = startValue;
				startValue = endValue;
				endValue = tempValue;
				tempValue = startHeight;
				startHeight = endHeight;
				endHeight = tempValue;
			}
	
			double startHorizontalAngle = AngleHelper.Normalize(this.CalculateAngle(startValue));
			double endHorizontalAngle = AngleHelper.Normalize(this.CalculateAngle(endValue));
	
			// Swap the angles if necessary, and the heights with them
			if (this.IsReversed) {
				double temporaryAngle = startHorizontalAngle;
				startHorizontalAngle = endHorizontalAngle;
				endHorizontalAngle = temporaryAngle;
				double temporaryHeight = startHeight;
				startHeight = endHeight;
				endHeight = temporaryHeight;
			}
	
			// Calculate sweep angle
			double angle = endHorizontalAngle - startHorizontalAngle;
			if (angle == 0d) return;
			// The two ends were normalised apart: a range across 0 degrees ends at a smaller angle.
			if (angle < 0d) angle += 360d;
	
			Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			double innerOffset = 0;
			double middleInnerOffset = 0;
			double middleOuterOffset = 0;
			double outerOffset = 0;
			ScalePlacement scalePlacement = this.ScalePlacement;
			switch (scalePlacement) {
				case ScalePlacement.Inside: {
					double insideOffset = Radius - ScaleBarExtent - ScaleOffset;
					middleInnerOffset = insideOffset - startHeight;
					middleOuterOffset = insideOffset;
					innerOffset = insideOffset - endHeight;
					outerOffset = insideOffset;
					break;
				}
				case ScalePlacement.Outside: {
					double outsideOffset = Radius + ScaleOffset;
					middleInnerOffset = outsideOffset;
					middleOuterOffset = outsideOffset + startHeight;
					innerOffset = outsideOffset;
					outerOffset = outsideOffset + endHeight;
					break;
				}
				case ScalePlacement.Overlay: {
					double middleOffset = Radius - ScaleBarExtent / 2 + ScaleOffset;
					middleInnerOffset = middleOffset - startHeight / 2;
					middleOuterOffset = middleOffset + startHeight / 2;
					innerOffset = middleOffset - endHeight / 2;
					outerOffset = middleOffset + endHeight / 2;
					break;
				}
			}
	
			Pen pen = null;
			if ((this.BorderBrush != null) && (this.BorderWidth != 0d))
				pen = new Pen { Brush = this.BorderBrush, DashStyle = this.BorderDashStyle, Thickness = this.BorderWidth };
	
			// Get geometry
			Geometry geometry = FrameGeometryBase.GetGeometry(new ArcGeometryBuilder(center, middleOuterOffset, middleInnerOffset, outerOffset, innerOffset, startHorizontalAngle, angle));
	
			if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, geometry, 2, 2);
			drawingContext.DrawGeometry(this.Background, pen, geometry);

			base.OnRender(drawingContext);
		}

		#pragma warning restore 1573, 1591

		#endregion
		
		#region Protected Members
		
		/// <summary>
		/// Gets the extent of the radius of the scale.
		/// </summary>
		/// <value>The extent of the radius of the scale.</value>
		protected double Radius {
			get { return (double)GetValue(CircularScale.RadiusProperty); }
		}
		
		/// <summary>
		/// Gets the extent of the scale bars.
		/// </summary>
		/// <value>The extent of the scale bars.</value>
		protected double ScaleBarExtent {
			get { return ScaleBase.GetBarExtent(this).GetPixels(Radius); }
		}
		
		/// <summary>
		/// Gets the angle corresponding to the starting tick.
		/// </summary>
		/// <value>The angle corresponding to the starting tick.</value>
		protected double StartAngle {
			get { return (double)GetValue(CircularScale.StartAngleProperty); }
		}
		
		/// <summary>
		/// Gets the extent of the range as it appears on the start of the range.
		/// </summary>
		/// <value>The extent of the range as it appears on the start of the range.</value>
		public Unit StartExtent {
			get { return (Unit)GetValue(CircularRange.StartExtentProperty); }
			set { SetValue(CircularRange.StartExtentProperty, value); }
		}
		
		/// <summary>
		/// Gets the total angle of the scale.
		/// </summary>
		/// <value>The total angle of the scale.</value>
		protected double SweepAngle {
			get { return (double)GetValue(CircularScale.SweepAngleProperty); }
		}
		
		#endregion
	}
}
