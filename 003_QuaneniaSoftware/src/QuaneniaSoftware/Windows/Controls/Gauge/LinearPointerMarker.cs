/*
 * Draws one pointer of a linear gauge as a marker shape or an image at its position along the
 * scale bar. OnRender builds a rectangle from PointerAscent and PointerExtent in pixels and slides
 * it along the bar by ValueExtent, which LinearPointerBase animates. It places the rectangle
 * across the bar by ScalePlacement and ScaleOffset and aims an arrow direction at the bar. It then
 * draws the geometry chosen by MarkerType, or the image. MarkerType and ImageSource reuse the
 * dependency properties of the circular pointers through AddOwner.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	public class LinearPointerMarker : LinearPointerBase {
		#region Static Fields
		public static readonly DependencyProperty ImageSourceProperty = CircularPointerNeedle.ImageSourceProperty.AddOwner(typeof(LinearPointerMarker));
		/// <summary>
		/// Here the marker defaults to a diamond, and any change redraws it.
		/// </summary>
		public static readonly DependencyProperty MarkerTypeProperty = CircularPointerMarker.MarkerTypeProperty.AddOwner(typeof(LinearPointerMarker), new FrameworkPropertyMetadata(PointerMarkerType.Diamond, FrameworkPropertyMetadataOptions.AffectsRender));
		#endregion

		#region Static Constructor
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static LinearPointerMarker() {
			// Default size for this type: 20 px across the bar (ascent) and 10 px along it
			// (extent).
			PointerBase.PointerAscentProperty.OverrideMetadata(typeof(LinearPointerMarker), new FrameworkPropertyMetadata(Unit.Pixel(20), FrameworkPropertyMetadataOptions.AffectsRender));
			PointerBase.PointerExtentProperty.OverrideMetadata(typeof(LinearPointerMarker), new FrameworkPropertyMetadata(Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender));
		}
		#endregion

		#region Public Properties
		public ImageSource ImageSource {
			get { return (ImageSource)this.GetValue(ImageSourceProperty); }
			set { this.SetValue(ImageSourceProperty, value); }
		}
		
		public PointerMarkerType MarkerType {
			get { return (PointerMarkerType)this.GetValue(MarkerTypeProperty); }
			set { this.SetValue(MarkerTypeProperty, value); }
		}
		#endregion

		#region Protected Methods
		protected override void OnRender(DrawingContext drawingContext) {
			// ValueExtent is the pointer's pixel distance from the start of the bar, with reversal
			// and clamping already applied.
			var value = this.ValueExtent;
			var center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

			var rect = new Rect();
			var arrowDirection = Direction.Right;

			double scaleBarAscent;
			Unit pointerAscent;

			if (this.Orientation == Orientation.Horizontal) {
				// Calculate measurements
				var scaleBarExtent = this.ScaleBarExtent;
				scaleBarAscent = this.ScaleBarAscent;

				pointerAscent = this.PointerAscent;
				// Horizontally, ascent is the marker's height and extent its width. The left edge
				// is the bar's left end, less half the marker width so the marker centres on the
				// value, plus ValueExtent. Example: ActualWidth 300, bar 200, width 10,
				// ValueExtent 50 gives X = 150 - 100 - 5 + 50 = 95, so the marker spans 95–105.
				var height = pointerAscent.GetPixels(this.ActualHeight);
				var pointerExtent = this.PointerExtent;
				var width = pointerExtent.GetPixels(this.ActualWidth);

				// Calculate rect
				rect.X = center.X - (scaleBarExtent / 2) - (width / 2) + value;
				rect.Width = width;
				rect.Height = height;

				switch (this.ScalePlacement) {
					case ScalePlacement.Inside:
						// Inside puts the marker just below the bar, ScaleOffset pushes it further
						// down, and it points up at the bar.
						rect.Y = center.Y + (scaleBarAscent / 2) + this.ScaleOffset;
						arrowDirection = Direction.Up;
						break;
					case ScalePlacement.Outside:
						// Outside puts the marker's bottom edge on the bar's top edge, moves it up
						// by ScaleOffset, and points it down.
						rect.Y = center.Y - (scaleBarAscent / 2) - height - this.ScaleOffset;
						arrowDirection = Direction.Down;
						break;
					case ScalePlacement.Overlay:
						// Overlay centres the marker on the bar's centre line, and ScaleOffset
						// moves it upward.
						rect.Y = center.Y - (height / 2) - this.ScaleOffset;
						arrowDirection = Direction.Up;
						break;
				}
			}
			else {
				// Calculate measurements
				var scaleBarExtent = this.ScaleBarExtent;
				scaleBarAscent = this.ScaleBarAscent;

				pointerAscent = this.PointerAscent;
				// Vertically, ascent becomes the width and extent the height. Values grow upward,
				// so Y starts at the bar's bottom end and subtracts ValueExtent.
				var width = pointerAscent.GetPixels(this.ActualWidth);
				var pointerExtent = this.PointerExtent;
				var height = pointerExtent.GetPixels(this.ActualHeight);

				// Calculate rect
				rect.Y = center.Y + (scaleBarExtent / 2) - (height / 2) - value;
				rect.Width = width;
				rect.Height = height;

				switch (this.ScalePlacement) {
					case ScalePlacement.Inside:
						// Inside puts the marker left of the bar, pointing right toward it.
						rect.X = center.X - (scaleBarAscent / 2) - width - this.ScaleOffset;
						arrowDirection = Direction.Right;
						break;
					case ScalePlacement.Outside:
						// Outside puts the marker right of the bar, pointing left toward it.
						rect.X = center.X + (scaleBarAscent / 2) + this.ScaleOffset;
						arrowDirection = Direction.Left;
						break;
					case ScalePlacement.Overlay:
						// Overlay centres the marker on the bar, and here ScaleOffset moves it
						// right.
						rect.X = center.X - (width / 2) + this.ScaleOffset;
						arrowDirection = Direction.Right;
						break;
				}
			}

			// Create geometry
			Geometry geometry;
			Pen pen;
			// A border is drawn only if a brush is set and the width is nonzero; a null pen fills
			// the shape without an outline.
			if ((null != this.BorderBrush) && (0d != this.BorderWidth)) {
				pen = new Pen();
				pen.Brush = this.BorderBrush;
				pen.DashStyle = this.BorderDashStyle;
				pen.Thickness = this.BorderWidth;
			}
			else pen = null;

			ImageSource imageSource = null;
			// An unmatched marker type leaves geometry and imageSource null, so only the base
			// rendering happens.
			switch (this.MarkerType) {
				case PointerMarkerType.Circle:
					// The circle takes the shorter side as its diameter, sits at the rectangle's
					// left edge and is centred vertically.
					var circleSize = Math.Min(rect.Width, rect.Height);
					geometry = new EllipseGeometry(new Rect(new Point(rect.Left, rect.Top + (rect.Height / 2) - (circleSize / 2)), new Size(circleSize, circleSize)));
					break;
				case PointerMarkerType.Diamond:
					geometry = FrameGeometryBase.GetGeometry(new DiamondFrameGeometry(rect));
					break;
				case PointerMarkerType.Ellipse:
					geometry = new EllipseGeometry(rect);
					break;
				case PointerMarkerType.Rectangle:
					geometry = new RectangleGeometry(rect);
					break;
				case PointerMarkerType.RoundedRectangle:
					geometry = new RectangleGeometry(rect, 3, 3);
					break;
				case PointerMarkerType.SwordBlunt:
					// The blunt and sharp variants differ only in the axis passed; each points in
					// arrowDirection, toward the bar.
					geometry = FrameGeometryBase.GetGeometry(new ArrowFrameGeometry(rect, Axis.Vertical, arrowDirection));
					break;
				case PointerMarkerType.SwordSharp:
					geometry = FrameGeometryBase.GetGeometry(new ArrowFrameGeometry(rect, Axis.Horizontal, arrowDirection));
					break;
				case PointerMarkerType.TriangleBlunt:
					geometry = FrameGeometryBase.GetGeometry(new BeveledFrameGeometry(rect, Axis.Vertical, arrowDirection));
					break;
				case PointerMarkerType.TriangleSharp:
					geometry = FrameGeometryBase.GetGeometry(new BeveledFrameGeometry(rect, Axis.Horizontal, arrowDirection));
					break;
				case PointerMarkerType.CustomImage:
					imageSource = this.ImageSource;
					geometry = null;
					break;
				default:
					geometry = null;
					break;
			}

			if (null != geometry) {
				// The shadow is drawn first, offset 2,2, so the fill covers it.
				if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, geometry, 2, 2);
				drawingContext.DrawGeometry(this.Background, pen, geometry);
			}

			if (null != imageSource) {
				// Ensure that we center the image on the scale tick set
				center = new Point(rect.Left + (rect.Width / 2), rect.Top + (rect.Height / 2));

				// The image keeps its own Width and Height and is centred on the rectangle's
				// centre, not scaled into the rectangle.
				var drawing = new ImageDrawing(imageSource, new Rect(center.X - imageSource.Width / 2, center.Y - imageSource.Height / 2, imageSource.Width, imageSource.Height));
				drawingContext.DrawDrawing(drawing);
			}

			base.OnRender(drawingContext);
		}
		#endregion
	}
}
