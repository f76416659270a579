using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	/// <summary>
	/// Serves as a base class for circular tick mark label classes.
	/// </summary>
	public abstract class CircularTickLabelBase : CircularTickBase
	{
		// Static fields
		public static readonly DependencyProperty FontFamilyProperty;
		public static readonly DependencyProperty FontSizeProperty;
		public static readonly DependencyProperty FontStyleProperty;
		public static readonly DependencyProperty FontWeightProperty;
		public static readonly DependencyProperty ForegroundProperty;
		public static readonly DependencyProperty TextOrientationProperty;

		static CircularTickLabelBase() {
			FontFamilyProperty = TextBlock.FontFamilyProperty.AddOwner(typeof(CircularTickLabelBase));
			FontSizeProperty = TextBlock.FontSizeProperty.AddOwner(typeof(CircularTickLabelBase));
			FontStyleProperty = TextBlock.FontStyleProperty.AddOwner(typeof(CircularTickLabelBase));
			FontWeightProperty = TextBlock.FontWeightProperty.AddOwner(typeof(CircularTickLabelBase));
			ForegroundProperty = TextBlock.ForegroundProperty.AddOwner(typeof(CircularTickLabelBase), new FrameworkPropertyMetadata(Brushes.WhiteSmoke, FrameworkPropertyMetadataOptions.AffectsRender));
			TextOrientationProperty = DependencyProperty.Register(Module.Decode("", 14), typeof(TextOrientation), typeof(CircularTickLabelBase), new FrameworkPropertyMetadata(TextOrientation.Normal, FrameworkPropertyMetadataOptions.AffectsRender));
		}
	
		#region FontFamily

		/// <summary>Gets or sets the font family.</summary>
		/// <value>The font family.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="FontFamilyProperty"/>
		public FontFamily FontFamily { 
			get { return (FontFamily)this.GetValue(FontFamilyProperty); }
			set { this.SetValue(FontFamilyProperty, value); }
		}

		#endregion

		#region FontSize

		/// <summary>Gets or sets the font size.</summary>
		/// <value>The font size in ems.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="FontSizeProperty"/>
		public double FontSize { 
			get { return (double)this.GetValue(FontSizeProperty); }
			set { this.SetValue(FontSizeProperty, value); }
		}

		#endregion

		#region FontStyle

		/// <summary>Gets or sets the font style.</summary>
		/// <value>The font style.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="FontStyleProperty"/>
		public FontStyle FontStyle { 
			get { return (FontStyle)this.GetValue(FontStyleProperty); }
			set { this.SetValue(FontStyleProperty, value); }
		}

		#endregion

		#region FontWeight

		/// <summary>Gets or sets the font weight.</summary>
		/// <value>The font weight.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="FontWeightProperty"/>
		public FontWeight FontWeight { 
			get { return (FontWeight)this.GetValue(FontWeightProperty); }
			set { this.SetValue(FontWeightProperty, value); }
		}

		#endregion
		
		#region Foreground

		/// <summary>Gets or sets a brush that describes the foreground color.</summary>
		/// <value>A brush that describes the foreground color.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="ForegroundProperty"/>
		public Brush Foreground { 
			get { return (Brush)this.GetValue(ForegroundProperty); }
			set { this.SetValue(ForegroundProperty, value); }
		}

		#endregion
		
		/// <summary>
		/// Returns the string representation of the given value.
		/// </summary>
		/// <param name="value">The value to retrieve an appropriate string for.</param>
		/// <returns>The string representation of the value.</returns>
		protected virtual string GetValueText(double value) {
			return Convert.ToString(Math.Round(value), CultureInfo.CurrentCulture);
		}

		#region TextOrientation

		/// <summary>Gets or sets the orientation of the text.</summary>
		/// <value>The orientation of the text.</value>
		/// <remarks>This is a dependency property.</remarks>
		/// <seealso cref="TextOrientationProperty"/>
		public TextOrientation TextOrientation { 
			get { return (TextOrientation)this.GetValue(TextOrientationProperty); }
			set { this.SetValue(TextOrientationProperty, value); }
		}

		#endregion
		
		/// <summary>
		/// Gets the collection of values at which to display labels.
		/// </summary>
		/// <returns>A collection of values at which to display labels.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected abstract DoubleCollection GetValues();

		/// <summary>
		/// Called when the control should render itself.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to render to.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void OnRender(DrawingContext drawingContext) {
			FontFamily fontFamily = this.FontFamily;
			double fontSize = this.FontSize;
			FontStyle fontStyle = this.FontStyle;
			FontWeight fontWeight = this.FontWeight;
			Brush foreground = this.Foreground;
			TextOrientation textOrientation = this.TextOrientation;
			
			// Initialize
			DoubleCollection values = this.GetValues();
		
			Point centerPoint = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			
			// Create border
			Pen pen = null;
			if ((this.BorderBrush != null) && (0 != this.BorderWidth)) {
				pen = new Pen();
				pen.Brush = this.BorderBrush;
				pen.DashStyle = this.BorderDashStyle;
				pen.Thickness = this.BorderWidth;
			}

			// Iterate over each label
			if (values != null)
				foreach (double value in values) {
					
					// Get text value
					string valueText = this.GetValueText(value);
					if (String.IsNullOrEmpty(valueText))
						continue;
				
					// Create label
					Typeface tf = new Typeface(fontFamily, fontStyle, fontWeight, FontStretches.Normal);
					FormattedText formattedText = new FormattedText(valueText, CultureInfo.CurrentUICulture, this.FlowDirection, tf, fontSize, foreground);
					Rect labelRect = Rect.Empty;

					// Measure label
					ScalePlacement placement = this.ScalePlacement;
					switch (placement) {
						case ScalePlacement.Inside: labelRect = new Rect(centerPoint.X + this.Radius - this.ScaleBarExtent - formattedText.Width / 2 - this.ScaleOffset, centerPoint.Y - formattedText.Height / 2, formattedText.Width, formattedText.Height); break;
						case ScalePlacement.Outside: labelRect = new Rect(centerPoint.X + this.Radius - formattedText.Width / 2 + this.ScaleOffset, centerPoint.Y - formattedText.Height / 2, formattedText.Width, formattedText.Height); break;
						case ScalePlacement.Overlay: labelRect = new Rect(centerPoint.X + this.Radius - this.ScaleBarExtent / 2 - formattedText.Width / 2 + this.ScaleOffset, centerPoint.Y - formattedText.Height / 2, formattedText.Width, formattedText.Height); break;
					}

					// Rotate if necessary
					Point pivotPoint = new Point(labelRect.Left + labelRect.Width / 2, labelRect.Top + labelRect.Height / 2);
					double angle = this.CalculateAngle(value);
					drawingContext.PushTransform(new RotateTransform(angle, centerPoint.X, centerPoint.Y));
					try {
						double moveX = 0, moveY = 0;
						double tickAngle = this.Angle;
						switch (textOrientation) {
							case TextOrientation.Normal:
								tickAngle -= angle;
								if (placement != ScalePlacement.Overlay) {
									Point point = AngleHelper.PolarToPoint(new Point(), 1, tickAngle);
									moveX = Math.Abs(point.X) * labelRect.Width / 2 + Math.Abs(point.Y) * labelRect.Height / 2;
									if (placement == ScalePlacement.Inside) moveX *= -1;
								}
								break;
							case TextOrientation.Rotated:
								tickAngle += 90;
								if (placement == ScalePlacement.Inside) moveX = labelRect.Height / -2;
								else if (placement == ScalePlacement.Outside) moveX = labelRect.Height / 2;
								break;
							case TextOrientation.RotatedAdjusted:
								tickAngle += 90;
								if ((angle > 0) && (angle < 180)) tickAngle += 180;
								if (placement == ScalePlacement.Inside) moveX = labelRect.Height / -2;
								else if (placement == ScalePlacement.Outside) moveX = labelRect.Height / 2;
								break;
						}
						TransformGroup group = new TransformGroup();
						// Apply rotation transform for each tick angle rotation
						if (0 != tickAngle) group.Children.Add(new RotateTransform(tickAngle, pivotPoint.X, pivotPoint.Y));
						if ((0 != moveX) || (0 != moveY)) group.Children.Add(new TranslateTransform(moveX, moveY));
						drawingContext.PushTransform(group);
						try {
							MatrixTransform transform = null;
							if (FlowDirection.RightToLeft == this.FlowDirection) {
								transform = new MatrixTransform(-1, 0, 0, 1, pivotPoint.X * 2, 0);
							}

							// Create geometry
							Point textOrigin = (this.FlowDirection == FlowDirection.LeftToRight ? labelRect.TopLeft : labelRect.TopRight);
							Geometry geometry = formattedText.BuildGeometry(textOrigin);

							// Render DropShadow, if necessary
							if (this.HasDropShadow) DropShadowRenderer.DrawShadow(drawingContext, geometry, 2, 2, tickAngle + angle, transform);

							// Draw text
							if (transform != null) drawingContext.PushTransform(transform);
							try {
								drawingContext.DrawGeometry(foreground, pen, geometry);
							}
							finally {
								if (transform != null) drawingContext.Pop();
							}
						}
						finally {
							drawingContext.Pop();
						}
					}
					finally {
						drawingContext.Pop();
					}
				}
			base.OnRender(drawingContext);
		}
	}
}
