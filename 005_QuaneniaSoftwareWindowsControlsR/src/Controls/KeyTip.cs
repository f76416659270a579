using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;


namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents the key tip that's displayed when KeyTips are enabled at run time.
	/// </summary>
	public class KeyTip : Adorner {

		/// <summary>
		/// Identifies the <see cref="AccessText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AccessTextProperty = DependencyProperty.Register("AccessText", typeof(string), typeof(KeyTip), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Location"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(Point), typeof(KeyTip), new FrameworkPropertyMetadata(new Point()));

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyTip"/> class.
		/// </summary>
		/// <param name="adornedElement">The element to bind the adorner to.</param>
		public KeyTip(UIElement adornedElement)
			: this(adornedElement, null) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyTip"/> class.
		/// </summary>
		/// <param name="adornedElement">The element to bind the adorner to.</param>
		/// <param name="accessText">The string describing the access key.</param>
		public KeyTip(UIElement adornedElement, string accessText) : base(adornedElement) {
			this.AccessText = accessText;

			// The Segoe UI font doesn't work very well in the KeyTip since it's too wide
			TextElement.SetFontFamily(this, (Ribbon.SystemHasSegoeUIFont ? new FontFamily("Calibri") : SystemFonts.MenuFontFamily));
		}

		/// <summary>
		/// Gets or sets the string describing the access key.
		/// </summary>
		/// <value>The string describing the access key.</value>
		public string AccessText {
			get { return (string)GetValue(KeyTip.AccessTextProperty); }
			set { SetValue(KeyTip.AccessTextProperty, value); }
		}

		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>The location.</value>
		public Point Location {
			get { return (Point)GetValue(KeyTip.LocationProperty); }
			set { SetValue(KeyTip.LocationProperty, value); }
		}

		/// <summary>
		/// Measures the child element of a <see cref="Decorator"/> and returns the size desired.
		/// This method should be called by derivers of this class.
		/// </summary>
		/// <param name="constraint">An upper limit <see cref="Size"/> that should not be exceeded.</param>
		/// <returns>A <see cref="Size"/> that represents the desired size of the element.</returns>
		protected override Size MeasureOverride(Size constraint) {
			const string TEST_ACCESS_TEXT = "99";
			Typeface typeface = new Typeface(TextElement.GetFontFamily(this), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
			double fontSize = RibbonMeasurements.UIFontSize;
			FormattedText testFormattedText = new FormattedText(TEST_ACCESS_TEXT, System.Globalization.CultureInfo.CurrentCulture, this.FlowDirection, typeface, fontSize, Brushes.Black);
			FormattedText formattedText = new FormattedText(this.AccessText, System.Globalization.CultureInfo.CurrentCulture, this.FlowDirection, typeface, fontSize, Brushes.Black);
			return new Size(Math.Round(Math.Max(testFormattedText.Width, formattedText.Width) + 6), Math.Round(formattedText.Height));
		}

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system. The rendering instructions for this element are not used directly when this method is invoked, and are instead preserved for later asynchronous use by layout and drawing.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			FrameworkElement feAdornedElement = this.AdornedElement as FrameworkElement;
			if (feAdornedElement != null) {
				Rect rect = new Rect(this.Location.X, this.Location.Y, this.ActualWidth, this.ActualHeight);

				bool isAdornedElementEnabled = feAdornedElement.IsEnabled;
				if (!isAdornedElementEnabled) drawingContext.PushOpacity(0.5);

				drawingContext.DrawRoundedRectangle((Brush)this.FindResource(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.KeyTipBorderBrushKey), null, rect, 2, 2);
				drawingContext.DrawRoundedRectangle((Brush)this.FindResource(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.KeyTipBackgroundBrushKey), null, new Rect(rect.Left + 1, rect.Top + 1, rect.Width - 2, rect.Height - 2), 1, 1);

				Typeface typeface = new Typeface(TextElement.GetFontFamily(this), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
				double fontSize = RibbonMeasurements.UIFontSize;
				FormattedText formattedText = new FormattedText(this.AccessText, System.Globalization.CultureInfo.CurrentCulture, this.FlowDirection, typeface, fontSize, (Brush)this.FindResource(QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonCommonDictionary.KeyTipForegroundBrushKey));
				RibbonControlService.DrawText(drawingContext, this.FlowDirection, formattedText, new Point(rect.Left + (rect.Width - formattedText.Width) / 2, rect.Top + (rect.Height - formattedText.Height) / 2));
				if (!isAdornedElementEnabled) drawingContext.Pop();
			}
		}
		
	}
}
