/*
 * Draws a text label for each value of a straight gauge scale. Subclasses supply the values
 * through GetValues and may change the text through GetValueText. OnRender measures each label
 * with the shared font properties (taken over from CircularTickLabelBase by AddOwner) and places
 * its box at the start of the scale bar around the control's center, according to Orientation and
 * ScalePlacement. It then shifts the box along the scale by CalculateExtent, rotates it by Angle,
 * mirrors it for right-to-left flow, and draws it as geometry with an optional shadow and outline.
 * Each transform pushed for a label is popped in a matching finally block.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
    /// <summary>
    /// Represents the base class for linear ticks that display labels.
    /// </summary>
    public abstract class LinearTickLabelBase : LinearTickBase {
        /// <summary>
        /// Identifies the <see cref="FontFamily"/> dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty FontFamilyProperty = CircularTickLabelBase.FontFamilyProperty.AddOwner(typeof(LinearTickLabelBase));

        /// <summary>
        /// Identifies the <see cref="FontSize"/> dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty FontSizeProperty = CircularTickLabelBase.FontSizeProperty.AddOwner(typeof(LinearTickLabelBase));

        /// <summary>
        /// Identifies the <see cref="FontStyle"/> dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty FontStyleProperty = CircularTickLabelBase.FontStyleProperty.AddOwner(typeof(LinearTickLabelBase));

        /// <summary>
        /// Identifies the <see cref="FontWeight"/> dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty FontWeightProperty = CircularTickLabelBase.FontWeightProperty.AddOwner(typeof(LinearTickLabelBase));

        /// <summary>
        /// Identifies the <see cref="Foreground"/> dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ForegroundProperty = CircularTickLabelBase.ForegroundProperty.AddOwner(typeof(LinearTickLabelBase), new System.Windows.FrameworkPropertyMetadata(System.Windows.Media.Brushes.WhiteSmoke, System.Windows.FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearTickLabelBase"/> class.
        /// </summary>
        protected LinearTickLabelBase() {
        }

        /// <summary>
        /// Gets the values at which labels are displayed.
        /// </summary>
        /// <returns>
        /// The values at which labels are displayed.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        protected abstract System.Windows.Media.DoubleCollection GetValues();

        /// <summary>
        /// Gets or sets the font family of the labels.
        /// </summary>
        public System.Windows.Media.FontFamily FontFamily {
            get { return (System.Windows.Media.FontFamily)this.GetValue(FontFamilyProperty); }
            set { this.SetValue(FontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font size of the labels.
        /// </summary>
        public double FontSize {
            get { return (double)this.GetValue(FontSizeProperty); }
            set { this.SetValue(FontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font style of the labels.
        /// </summary>
        public System.Windows.FontStyle FontStyle {
            get { return (System.Windows.FontStyle)this.GetValue(FontStyleProperty); }
            set { this.SetValue(FontStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the font weight of the labels.
        /// </summary>
        public System.Windows.FontWeight FontWeight {
            get { return (System.Windows.FontWeight)this.GetValue(FontWeightProperty); }
            set { this.SetValue(FontWeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets the brush used to fill the labels.
        /// </summary>
        public System.Windows.Media.Brush Foreground {
            // The WhiteSmoke default and the AffectsRender flag come from the metadata passed to
            // AddOwner for this type, so setting this brush makes the labels render again.
            get { return (System.Windows.Media.Brush)this.GetValue(ForegroundProperty); }
            set { this.SetValue(ForegroundProperty, value); }
        }

        /// <summary>
        /// Gets a value indicating the text of the label at the specified value.
        /// </summary>
        /// <value>
        /// The text of the label at the specified value.
        /// </value>
        /// <param name="value">
        /// The value for which to return the label's text.
        /// </param>
        protected virtual string GetValueText(double value) {
            // Math.Round rounds halves to the nearest even number, so 2.5 gives "2", 3.5 gives "4"
            // and 12.7 gives "13". The current culture then decides the number's format, such as
            // the negative sign.
            return System.Convert.ToString(System.Math.Round(value), System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Called to render the contents of this instance.
        /// </summary>
        /// <param name="drawingContext">
        /// The <see cref="System.Windows.Media.DrawingContext"/> to render to.
        /// </param>
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext) {
            // The properties are read once before the loop, so every label in one pass uses the
            // same font, brush and angle.
            double angle = this.Angle;
            System.Windows.Media.FontFamily fontFamily = this.FontFamily;
            double fontSize = this.FontSize;
            System.Windows.FontStyle fontStyle = this.FontStyle;
            System.Windows.FontWeight fontWeight = this.FontWeight;
            System.Windows.Media.Brush foreground = this.Foreground;
            System.Windows.Media.DoubleCollection values = this.GetValues();

            // A null collection draws no labels, but base.OnRender below still runs.
            if (values != null) {
                // Each label box is first placed relative to the control's middle and the scale
                // bar's start. The offset for each value is applied later as a transform.
                System.Windows.Point center = new System.Windows.Point(this.ActualWidth / 2d, this.ActualHeight / 2d);
                System.Windows.Media.Pen pen = null;
                // An outline pen is built only when a border brush is set and the width is
                // nonzero. Otherwise the pen stays null and DrawGeometry only fills the text.
                if (this.BorderBrush != null && (this.BorderWidth != 0d)) {
                    pen = new System.Windows.Media.Pen();
                    pen.Brush = this.BorderBrush;
                    pen.DashStyle = this.BorderDashStyle;
                    pen.Thickness = this.BorderWidth;
                }

                foreach (double value in values) {
                    string label = this.GetValueText(value);
                    // Null or empty text skips the value before any transform is pushed, so an
                    // override of GetValueText can hide single labels.
                    if (string.IsNullOrEmpty(label))
                        continue;

                    System.Windows.Media.Typeface typeface = new System.Windows.Media.Typeface(fontFamily, fontStyle, fontWeight, System.Windows.FontStretches.Normal);
                    System.Windows.Media.FormattedText formattedText = new System.Windows.Media.FormattedText(label, System.Globalization.CultureInfo.CurrentUICulture, this.FlowDirection, typeface, fontSize, foreground);
                    System.Windows.Rect labelBounds = System.Windows.Rect.Empty;
                    double tempX = 0;
                    double tempY = 0;
                    // In a horizontal scale the box starts at the bar's left end, centered on it.
                    // For example, with ActualWidth 200, ScaleBarExtent 160 and a text width of
                    // 20, tempX = 100 - 80 - 10 = 10, so the text's center is at x = 20.
                    // ScalePlacement then sets Y: Inside puts the box below the bar, Outside above
                    // it, and Overlay centers it on the bar. Any other placement value leaves
                    // labelBounds as Rect.Empty.
                    switch (this.Orientation) {
                        case System.Windows.Controls.Orientation.Horizontal:
                            tempX = center.X - ScaleBarExtent / 2d - formattedText.Width / 2d;
                            switch (this.ScalePlacement) {
                                case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Inside:
                                    labelBounds = new System.Windows.Rect(tempX, center.Y + ScaleBarAscent / 2d + ScaleOffset, formattedText.Width, formattedText.Height);
                                    break;
                                case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Outside:
                                    labelBounds = new System.Windows.Rect(tempX, center.Y - ScaleBarAscent / 2d - formattedText.Height - ScaleOffset, formattedText.Width, formattedText.Height);
                                    break;
                                case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Overlay:
                                    labelBounds = new System.Windows.Rect(tempX, center.Y - formattedText.Height / 2d - ScaleOffset, formattedText.Width, formattedText.Height);
                                    break;
                            }
                            break;
                        // Any orientation other than horizontal is treated as vertical. Here the
                        // box is centered on the bar's bottom end. Inside puts it left of the bar
                        // and Outside right of it. Overlay centers it on the bar and adds
                        // ScaleOffset to X, while the horizontal branch subtracts ScaleOffset from
                        // Y.
                        default:
                            tempY = center.Y + ScaleBarExtent / 2d - formattedText.Height / 2d;
                            switch (this.ScalePlacement) {
                                case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Inside:
                                    labelBounds = new System.Windows.Rect(center.X - ScaleBarAscent / 2d - formattedText.Width - ScaleOffset, tempY, formattedText.Width, formattedText.Height);
                                    break;
                                case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Outside:
                                    labelBounds = new System.Windows.Rect(center.X + ScaleBarAscent / 2d + ScaleOffset, tempY, formattedText.Width, formattedText.Height);
                                    break;
                                case QuaneniaSoftware.Windows.Controls.Gauge.ScalePlacement.Overlay:
                                    labelBounds = new System.Windows.Rect(center.X - formattedText.Width / 2d + ScaleOffset, tempY, formattedText.Width, formattedText.Height);
                                    break;
                            }
                            break;
                    }

                    // The box's center is the pivot for the rotation and the axis for the
                    // right-to-left mirror below.
                    System.Windows.Point textCenter = new System.Windows.Point(labelBounds.Left + (labelBounds.Width / 2d), labelBounds.Top + (labelBounds.Height / 2d));
                    // Every box sits at the scale's start, so the value's extent moves it right in
                    // a horizontal scale and up (negative Y, as Y grows downward) in a vertical
                    // one.
                    double extent = this.CalculateExtent(value);
                    if (this.Orientation == System.Windows.Controls.Orientation.Horizontal)
                        drawingContext.PushTransform(new System.Windows.Media.TranslateTransform(extent, 0));
                    else
                        drawingContext.PushTransform(new System.Windows.Media.TranslateTransform(0, -extent));

                    // The transforms nest as translate, then rotate, then the optional mirror.
                    // Each has its own finally that pops it, so a failure while drawing one label
                    // leaves the context's stack balanced.
                    try {
                        // Rotating about the text center turns each label in place by Angle
                        // degrees after it has been moved along the scale.
                        drawingContext.PushTransform(new System.Windows.Media.RotateTransform(angle, textCenter.X, textCenter.Y));
                        try {
                            System.Windows.Media.MatrixTransform matrixTransform = null;
                            if (this.FlowDirection == System.Windows.FlowDirection.RightToLeft) {
                                // This matrix maps x to 2·cx − x, which flips the text
                                // horizontally about its own center; with cx = 20, x = 10 becomes
                                // 30. The label's box stays where it was.
                                matrixTransform = new System.Windows.Media.MatrixTransform(-1, 0, 0, 1, textCenter.X * 2, 0);
                            }

                            System.Windows.Media.Geometry geometry;
                            switch (this.FlowDirection) {
                                case System.Windows.FlowDirection.RightToLeft:
                                    // Right-to-left text is anchored at the box's top-right
                                    // corner, and left-to-right text at its top-left.
                                    geometry = formattedText.BuildGeometry(labelBounds.TopRight);
                                    break;
                                default:
                                    geometry = formattedText.BuildGeometry(labelBounds.TopLeft);
                                    break;
                            }

                            // The shadow is drawn before the text, so the text covers it. It is
                            // offset by 2 and 2 and is given the angle and the mirror matrix,
                            // because the mirror is not yet on the stack.
                            if (this.HasDropShadow)
                                DropShadowRenderer.DrawShadow(drawingContext, geometry, 2d, 2d, angle, matrixTransform);

                            // The mirror is pushed only after the shadow call, so the shadow is
                            // not mirrored twice.
                            if (matrixTransform != null)
                                drawingContext.PushTransform(matrixTransform);

                            try {
                                // The text geometry is filled with the foreground brush and
                                // outlined by the pen when one was built.
                                drawingContext.DrawGeometry(foreground, pen, geometry);
                            }
                            finally {
                                if (matrixTransform != null)
                                    drawingContext.Pop();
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
            }

            // The base class renders after the labels, so anything it draws appears on top of
            // them.
            base.OnRender(drawingContext);
        }
    }
}
