using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Markup;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a <see cref="LinearGauge"/> scale.
	/// </summary>
	[ContentProperty("TickSets")]
	public class LinearScale : ScaleBase
	{

		private LinearTickSetCollection mTickSets;

		#region Bar Properties

		#region BarAscentProperty

		/// <summary>
		/// Identifies the BarAscent attached dependency property.
		/// </summary>
		public static readonly DependencyProperty BarAscentProperty = DependencyProperty.RegisterAttached("BarAscent", typeof(Unit), typeof(LinearScale), new FrameworkPropertyMetadata(Unit.Pixel(5), FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), Unit.ValidateIsPositive);

		#endregion

		/// <summary>
		/// Gets/sets the ascent from the beginning <see cref="Scale"/> edge of the bar background, border, and glow effect.
		/// </summary>
		public Unit BarAscent
		{
			get => (Unit)GetValue(BarAscentProperty);
			set => SetValue(BarAscentProperty, value);
		}
		
		/// <summary>
		/// Gets the bar ascent for a specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The target object.</param>
		/// <returns>The bar ascent value.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static Unit GetBarAscent(DependencyObject obj) => (Unit)obj.GetValue(BarAscentProperty);

		/// <summary>
		/// Sets the bar ascent for the specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The target object.</param>
		/// <param name="value">The actual ascent from the beginning <see cref="Scale"/> edge of the bar background, border, and glow effect.</param>
		public static void SetBarAscent(DependencyObject obj, Unit value) => obj.SetValue(BarAscentProperty, value);

		#endregion

		/// <summary>
		/// Gets an enumerator for just this object's logical children.
		/// </summary>
		protected override IEnumerator LogicalChildren => LogicalTreeHelperExtended.Merge(base.LogicalChildren, TickSets);

		/// <summary>
		/// Gets the collection of <see cref="LinearTickSet"/> objects.
		/// </summary>
		public LinearTickSetCollection TickSets => mTickSets;

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public LinearScale() => mTickSets = new LinearTickSetCollection(this);

		/// <summary>
		/// When overridden in a derived class, positions child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement"/> derived class.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size that is used after the element is arranged in layout.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			var rect = new Rect(new Point(0, 0), finalSize);

			foreach (var tickSet in TickSets)
				tickSet.Arrange(rect);

			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Measures the size in layout required for child elements and determines a size for the <see cref="LinearScale"/>.
		/// </summary>
		/// <param name="availableSize">The available size that parent elements can give to child elements.</param>
		/// <returns>
		/// The size that is required for the scale after the elements are measured.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			var constraints = new Size(
				double.PositiveInfinity,
				double.PositiveInfinity
			);

			foreach (var tickSet in TickSets)
				tickSet.Measure(constraints);

			return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
		}

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
		protected override void OnRender(DrawingContext drawingContext)
		{
			if (IsBarVisible)
			{
				var gaugeSpaceCenter = new Point(ActualWidth / 2, ActualHeight / 2);

				double barActualWidth;
				double barActualHeight;
				if (Orientation == System.Windows.Controls.Orientation.Horizontal)
				{
					barActualWidth = BarExtent.GetPixels(ActualWidth);
					barActualHeight = BarAscent.GetPixels(ActualHeight);
				}
				else
				{
					barActualWidth = BarAscent.GetPixels(ActualWidth);
					barActualHeight = BarExtent.GetPixels(ActualHeight);
				}

				var rectangle = new Rect(gaugeSpaceCenter.X - (barActualWidth / 2), gaugeSpaceCenter.Y - (barActualHeight / 2), barActualWidth, barActualHeight);

				Pen pen = null;
				if (BorderBrush != null && BorderWidth != 0)
				{
					pen = new Pen
					{
						Brush = BorderBrush,
						Thickness = BorderWidth,
						DashStyle = BorderDashStyle
					};
				}

				Geometry rectGeometry = new RectangleGeometry(rectangle, 1, 1);
				drawingContext.DrawGeometry(Background, pen, rectGeometry);
			}

			base.OnRender(drawingContext);
		}

		/// <summary>
		/// Gets the orientation of the linear gauge.
		/// </summary>
		protected Orientation Orientation => (Orientation)GetValue(LinearGauge.OrientationProperty);
	}
}
