namespace QuaneniaSoftware.Windows.Controls.Gauge {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using QuaneniaSoftware.ComponentModel;
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

	#region LinearPointerBar
	
	/// <summary>
	/// Represents the pointer bar on a linear gauge.
	/// </summary>
	public class LinearPointerBar : LinearPointerBase {
		/// <summary>
		/// Identifies the <see cref="BarOrigin"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarOriginProperty;

		/// <summary>
		/// Identifies the <see cref="BarType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarTypeProperty;

#if CODE_ANALYSIS
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
#endif
		/// <summary>
		/// Initializes the <see cref="LinearPointerBar"/> class.
		/// </summary>
		static LinearPointerBar() {
			BarOriginProperty = CircularPointerBar.BarOriginProperty.AddOwner(typeof(LinearPointerBar), new FrameworkPropertyMetadata(PointerBarOrigin.Minimum, FrameworkPropertyMetadataOptions.AffectsRender));

			BarTypeProperty = DependencyProperty.Register(Module.Gauge + Chars.Dot + "BarType", typeof(PointerBarType), typeof(LinearPointerBar), new FrameworkPropertyMetadata(PointerBarType.Rectangle, FrameworkPropertyMetadataOptions.AffectsRender));

			// Override metadata
			PointerAscentProperty.OverrideMetadata(typeof(LinearPointerBar), new FrameworkPropertyMetadata(Unit.Pixel(10d), FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets the edge of the pointer base that the pointer bar originates from.
		/// </summary>
		/// <value>
		/// A <see cref="PointerBarOrigin"/> value indicating the edge of the
		/// pointer base that the pointer bar originates from.
		/// The default is <see cref="PointerBarOrigin.Minimum"/>.
		/// </value>
		public PointerBarOrigin BarOrigin {
			get { return (PointerBarOrigin)GetValue(BarOriginProperty); }
			set { SetValue(BarOriginProperty, value); }
		}

		/// <summary>
		/// Gets or sets the type of bar to display for the pointer bar.
		/// </summary>
		/// <value>
		/// A <see cref="PointerBarType"/> value indicating the type of bar to
		/// display for the pointer bar.  The default is <see cref="PointerBarType.Rectangle"/>.
		/// </value>
		public PointerBarType BarType {
			get { return (PointerBarType)GetValue(BarTypeProperty); }
			set { SetValue(BarTypeProperty, value); }
		}

		/// <summary>
		/// Renders the pointer bar.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void OnRender(DrawingContext drawingContext) {
			// Get the value in pixels
			double valueExtent = this.ValueExtent;
			Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

			// Determine whether the pointer bar starts from the maximum edge
			bool valueFromMax = false;
			if (this.IsReversed) {
				if (this.BarOrigin == PointerBarOrigin.Minimum)
					valueFromMax = true;
			}
			else if (this.BarOrigin == PointerBarOrigin.Maximum)
				valueFromMax = true;

			// Create a rectangle for ease of computation
			double pointerDepth = 0;
			Rect rect = new Rect();
			bool isHorizontal = (this.Orientation == Orientation.Horizontal);
			double scaleBarExtent;
			double scaleBarAscent;
			double pointerAscent;

			// Build the pointer bar according to the orientation
			if (isHorizontal) {
				scaleBarExtent = this.ScaleBarExtent;
				scaleBarAscent = this.ScaleBarAscent;
				pointerDepth = this.PointerExtent.GetPixels(this.ActualWidth);
				pointerAscent = this.PointerAscent.GetPixels(this.ActualHeight);

				// Calculate the pointer rect
				rect.X = center.X - (scaleBarExtent / 2);
				if (valueFromMax) {
					valueExtent = scaleBarExtent - valueExtent;
					rect.X = center.X + (scaleBarExtent / 2) - valueExtent;
				}
				rect.Width = valueExtent;
				rect.Height = pointerAscent;

				switch (this.ScalePlacement) {
					case ScalePlacement.Outside:
						rect.Y = center.Y - scaleBarAscent / 2 - pointerAscent - this.ScaleOffset;
						break;

					case ScalePlacement.Inside:
						rect.Y = center.Y + scaleBarAscent / 2 + this.ScaleOffset;
						break;

					case ScalePlacement.Overlay:
						rect.Y = center.Y - pointerAscent / 2 - this.ScaleOffset;
						break;
				}
			}
			else {
				scaleBarExtent = this.ScaleBarExtent;
				scaleBarAscent = this.ScaleBarAscent;
				pointerDepth = this.PointerExtent.GetPixels(this.ActualHeight);
				pointerAscent = this.PointerAscent.GetPixels(this.ActualWidth);

				// Calculate the pointer rect
				rect.Y = center.Y + (scaleBarExtent / 2) - valueExtent;
				if (valueFromMax) {
					valueExtent = scaleBarExtent - valueExtent;
					rect.Y = center.Y - (scaleBarExtent / 2);
				}
				rect.Width = pointerAscent;
				rect.Height = valueExtent;

				switch (this.ScalePlacement) {
					case ScalePlacement.Outside:
						rect.X = center.X + scaleBarAscent / 2 + this.ScaleOffset;
						break;

					case ScalePlacement.Inside:
						rect.X = center.X - scaleBarAscent / 2 - pointerAscent - this.ScaleOffset;
						break;

					case ScalePlacement.Overlay:
						rect.X = center.X - pointerAscent / 2 + this.ScaleOffset;
						break;
				}
			}

			// Create the border pen
			Pen borderPen = null;
			if ((this.BorderBrush != null) && (this.BorderWidth != 0)) {
				borderPen = new Pen();
				borderPen.Brush = this.BorderBrush;
				borderPen.DashStyle = this.BorderDashStyle;
				borderPen.Thickness = this.BorderWidth;
			}

			Geometry pointerGeometry = null;
			double radius = 0;
			PointerBarType barType = this.BarType;

			switch (barType) {
				case PointerBarType.Rectangle:
					pointerGeometry = new RectangleGeometry(rect);
					break;

				case PointerBarType.RoundedRectangle:
					pointerGeometry = new RectangleGeometry(rect, 3, 3);
					break;

				case PointerBarType.CircleBulbRectangle: {
					CombinedGeometry rectBulb = new CombinedGeometry();
					rectBulb.GeometryCombineMode = GeometryCombineMode.Union;
					rectBulb.Geometry1 = new RectangleGeometry(rect);

					PathFigure f = new PathFigure();
					if (isHorizontal) {
						if (valueFromMax) {
							f.StartPoint = rect.BottomRight;
							f.Segments.Add(new LineSegment(rect.TopRight, true));
							f.Segments.Add(new ArcSegment(rect.BottomRight, new Size(pointerDepth, pointerDepth), 0, true, SweepDirection.Clockwise, true));
						}
						else {
							f.StartPoint = rect.TopLeft;
							f.Segments.Add(new LineSegment(rect.BottomLeft, true));
							f.Segments.Add(new ArcSegment(rect.TopLeft, new Size(pointerDepth, pointerDepth), 0, true, SweepDirection.Clockwise, true));
						}
					}
					else {
						if (valueFromMax) {
							f.StartPoint = rect.TopRight;
							f.Segments.Add(new LineSegment(rect.TopLeft, true));
							f.Segments.Add(new ArcSegment(rect.TopRight, new Size(pointerDepth, pointerDepth), 0, true, SweepDirection.Clockwise, true));
						}
						else {
							f.StartPoint = rect.BottomLeft;
							f.Segments.Add(new LineSegment(rect.BottomRight, true));
							f.Segments.Add(new ArcSegment(rect.BottomLeft, new Size(pointerDepth, pointerDepth), 0, true, SweepDirection.Clockwise, true));
						}
					}
					f.IsClosed = true;

					PathGeometry bulbGeometry = new PathGeometry();
					bulbGeometry.Figures.Add(f);
					rectBulb.Geometry2 = bulbGeometry;
					pointerGeometry = rectBulb;
					break;
				}

				case PointerBarType.CircleBulbRoundedRectangle: {
					// Limit the corner radius to the bar size
					double cornerRadius = 3;
					if (isHorizontal) {
						if (rect.Width < cornerRadius)
							cornerRadius = rect.Width;
					}
					else if (rect.Height < cornerRadius)
						cornerRadius = rect.Height;
					Size cornerSize = new Size(cornerRadius, cornerRadius);

					PathFigure f = new PathFigure();
					if (isHorizontal) {
						if (valueFromMax) {
							f.StartPoint = rect.BottomRight;
							if (rect.Width != 0) {
								f.Segments.Add(new LineSegment(new Point(rect.Left + cornerRadius, rect.Bottom), true));
								f.Segments.Add(new ArcSegment(new Point(rect.Left, rect.Bottom - cornerRadius), cornerSize, 0, false, SweepDirection.Clockwise, true));
								f.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top + cornerRadius), true));
								f.Segments.Add(new ArcSegment(new Point(rect.Left + cornerRadius, rect.Top), cornerSize, 0, false, SweepDirection.Clockwise, true));
							}
							f.Segments.Add(new LineSegment(rect.TopRight, true));
							f.Segments.Add(new ArcSegment(rect.BottomRight, new Size(pointerDepth, pointerDepth), 0, true, SweepDirection.Clockwise, true));
						}
						else {
							f.StartPoint = rect.TopLeft;
							if (rect.Width != 0) {
								f.Segments.Add(new LineSegment(new Point(rect.Right - cornerRadius, rect.Top), true));
								f.Segments.Add(new ArcSegment(new Point(rect.Right, rect.Top + cornerRadius), cornerSize, 0, false, SweepDirection.Clockwise, true));
								f.Segments.Add(new LineSegment(new Point(rect.Right, rect.Bottom - cornerRadius), true));
								f.Segments.Add(new ArcSegment(new Point(rect.Right - cornerRadius, rect.Bottom), cornerSize, 0, false, SweepDirection.Clockwise, true));
							}
							f.Segments.Add(new LineSegment(rect.BottomLeft, true));
							f.Segments.Add(new ArcSegment(rect.TopLeft, new Size(pointerDepth, pointerDepth), 0, true, SweepDirection.Clockwise, true));
						}
					}
					else {
						if (valueFromMax) {
							f.StartPoint = rect.TopRight;
							if (rect.Height != 0) {
								f.Segments.Add(new LineSegment(new Point(rect.Right, rect.Bottom - cornerRadius), true));
								f.Segments.Add(new ArcSegment(new Point(rect.Right - cornerRadius, rect.Bottom), cornerSize, 0, false, SweepDirection.Clockwise, true));
								f.Segments.Add(new LineSegment(new Point(rect.Left + cornerRadius, rect.Bottom), true));
								f.Segments.Add(new ArcSegment(new Point(rect.Left, rect.Bottom - cornerRadius), cornerSize, 0, false, SweepDirection.Clockwise, true));
							}
							f.Segments.Add(new LineSegment(rect.TopLeft, true));
							f.Segments.Add(new ArcSegment(rect.TopRight, new Size(pointerDepth, pointerDepth), 0, true, SweepDirection.Clockwise, true));
						}
						else {
							f.StartPoint = rect.BottomLeft;
							if (rect.Height != 0) {
								f.Segments.Add(new LineSegment(new Point(rect.Left, rect.Top + cornerRadius), true));
								f.Segments.Add(new ArcSegment(new Point(rect.Left + cornerRadius, rect.Top), cornerSize, 0, false, SweepDirection.Clockwise, true));
								f.Segments.Add(new LineSegment(new Point(rect.Right - cornerRadius, rect.Top), true));
								f.Segments.Add(new ArcSegment(new Point(rect.Right, rect.Top + cornerRadius), cornerSize, 0, false, SweepDirection.Clockwise, true));
							}
							f.Segments.Add(new LineSegment(rect.BottomRight, true));
							f.Segments.Add(new ArcSegment(rect.BottomLeft, new Size(pointerDepth, pointerDepth), 0, true, SweepDirection.Clockwise, true));
						}
					}
					f.IsClosed = true;

					PathGeometry barGeometry = new PathGeometry();
					barGeometry.Figures.Add(f);
					pointerGeometry = barGeometry;
					break;
				}

				case PointerBarType.SegmentedRectangle:
				case PointerBarType.SegmentedRoundedRectangle: {
					if (barType == PointerBarType.SegmentedRoundedRectangle)
						radius = 2;

					double segmentPosition;
					double segmentLimit;
					double offset;
					RectangleGeometry segmentGeometry;

					if (isHorizontal) {
						if (valueFromMax) {
							segmentPosition = rect.Right - pointerDepth;
							segmentLimit = rect.Left;
							rect.Width = pointerDepth;
							while (true) {
								rect.X = segmentPosition;
								if (rect.Left < segmentLimit) {
									offset = segmentLimit - rect.Left;
									rect.X += offset;
									rect.Width = Math.Max(rect.Width - offset, 0);
								}

								segmentGeometry = new RectangleGeometry(rect, radius, radius);
								if (this.HasDropShadow)
									DropShadowRenderer.DrawShadow(drawingContext, segmentGeometry, 2, 2);
								drawingContext.DrawGeometry(this.Background, borderPen, segmentGeometry);

								if (segmentPosition <= segmentLimit)
									break;
								segmentPosition -= pointerDepth + 2;
							}
						}
						else {
							segmentPosition = rect.Left;
							segmentLimit = rect.Right;
							rect.Width = pointerDepth;
							while (true) {
								rect.X = segmentPosition;
								if (rect.Right > segmentLimit)
									rect.Width = Math.Max(rect.Width - (rect.Right - segmentLimit), 0);

								segmentGeometry = new RectangleGeometry(rect, radius, radius);
								if (this.HasDropShadow)
									DropShadowRenderer.DrawShadow(drawingContext, segmentGeometry, 2, 2);
								drawingContext.DrawGeometry(this.Background, borderPen, segmentGeometry);

								if (segmentPosition >= segmentLimit)
									break;
								segmentPosition += pointerDepth + 2;
							}
						}
					}
					else {
						if (valueFromMax) {
							segmentPosition = rect.Top;
							segmentLimit = rect.Bottom;
							rect.Height = pointerDepth;
							while (true) {
								rect.Y = segmentPosition;
								if (rect.Bottom > segmentLimit)
									rect.Height = Math.Max(rect.Height - (rect.Bottom - segmentLimit), 0);

								segmentGeometry = new RectangleGeometry(rect, radius, radius);
								if (this.HasDropShadow)
									DropShadowRenderer.DrawShadow(drawingContext, segmentGeometry, 2, 2);
								drawingContext.DrawGeometry(this.Background, borderPen, segmentGeometry);

								if (segmentPosition >= segmentLimit)
									break;
								segmentPosition += pointerDepth + 2;
							}
						}
						else {
							segmentPosition = rect.Bottom - pointerDepth;
							segmentLimit = rect.Top;
							rect.Height = pointerDepth;
							while (true) {
								rect.Y = segmentPosition;
								if (rect.Top < segmentLimit) {
									offset = segmentLimit - rect.Top;
									rect.Y += offset;
									rect.Height = Math.Max(rect.Height - offset, 0);
								}

								segmentGeometry = new RectangleGeometry(rect, radius, radius);
								if (this.HasDropShadow)
									DropShadowRenderer.DrawShadow(drawingContext, segmentGeometry, 2, 2);
								drawingContext.DrawGeometry(this.Background, borderPen, segmentGeometry);

								if (segmentPosition <= segmentLimit)
									break;
								segmentPosition -= pointerDepth + 2;
							}
						}
					}
					break;
				}
			}

			if (pointerGeometry != null) {
				if (this.HasDropShadow)
					DropShadowRenderer.DrawShadow(drawingContext, pointerGeometry, 2, 2);

				// Draw the pointer geometry
				drawingContext.DrawGeometry(this.Background, borderPen, pointerGeometry);
			}

			// Call the base method
			base.OnRender(drawingContext);
		}
	}
	#endregion
}
