/*
 * Abstract base for gauge tick elements that holds their look and interval settings as dependency
 * properties. Most carry AffectsRender, so a change makes WPF re-render the tick. Several reuse,
 * through AddOwner, the property identities of ScaleBase, TickSetBase and ToolTipService, so one
 * property key serves both owners. Minimum, Maximum and IsReversed are read from TickSetBase
 * properties on this element rather than from fields of this class.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	public abstract class TickBase : GaugeElement
	{
		public static readonly DependencyProperty AngleProperty;
		public static readonly DependencyProperty BorderBrushProperty;
		public static readonly DependencyProperty BorderDashStyleProperty;
		public static readonly DependencyProperty BorderWidthProperty;
		public static readonly DependencyProperty HasDropShadowProperty;
		public static readonly DependencyProperty IntervalOriginProperty;
		public static readonly DependencyProperty MajorIntervalProperty;
		public static readonly DependencyProperty MinorIntervalProperty;
		public static readonly DependencyProperty ScaleOffsetProperty;
		public static readonly DependencyProperty ScalePlacementProperty;

		public double Angle
		{
			get => (double)GetValue(AngleProperty);

			set => SetValue(AngleProperty, value);
		}

		public System.Windows.Media.Brush BorderBrush
		{
			get => (System.Windows.Media.Brush)GetValue(BorderBrushProperty);

			set => SetValue(BorderBrushProperty, value);
		}

		public DashStyle BorderDashStyle
		{
			get => (DashStyle)GetValue(BorderDashStyleProperty);

			set => SetValue(BorderDashStyleProperty, value);
		}

		public double BorderWidth
		{
			get => (double)GetValue(BorderWidthProperty);

			set => SetValue(BorderWidthProperty, value);
		}

		public bool HasDropShadow
		{
			get => (bool)GetValue(HasDropShadowProperty);

			set => SetValue(HasDropShadowProperty, value);
		}

		public IntervalOrigin IntervalOrigin
		{
			get => (IntervalOrigin)GetValue(IntervalOriginProperty);

			set => SetValue(IntervalOriginProperty, value);
		}

		/// <summary>
		/// Reads TickSetBase.IsReversedProperty as held on this element; this class gives no setter
		/// for it.
		/// </summary>
		protected bool IsReversed => (bool)GetValue(TickSetBase.IsReversedProperty);

		public double MajorInterval
		{
			get => (double)GetValue(MajorIntervalProperty);

			set => SetValue(MajorIntervalProperty, value);
		}

		/// <summary>
		/// Like IsReversed, Maximum and Minimum read TickSetBase properties from this element and
		/// have no setter here.
		/// </summary>
		protected double Maximum => (double)GetValue(TickSetBase.MaximumProperty);

		protected double Minimum => (double)GetValue(TickSetBase.MinimumProperty);

		public double MinorInterval
		{
			get => (double)GetValue(MinorIntervalProperty);

			set => SetValue(MinorIntervalProperty, value);
		}

		public double ScaleOffset
		{
			get => (double)GetValue(ScaleOffsetProperty);

			set => SetValue(ScaleOffsetProperty, value);
		}

		public ScalePlacement ScalePlacement
		{
			get => (ScalePlacement)GetValue(ScalePlacementProperty);

			set => SetValue(ScalePlacementProperty, value);
		}

		/// <summary>
		/// Runs once before TickBase is first used, so every property field is assigned before any
		/// accessor calls GetValue or SetValue.
		/// </summary>
		static TickBase()
		{
			AngleProperty = DependencyProperty.Register("Angle", typeof(double), typeof(TickBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

			// Shares ScaleBase's property but gives ticks their own black default;
			// SubPropertiesDoNotAffectRender means that, by this flag, only replacing the brush
			// triggers a re-render, not changes inside the brush object.
			BorderBrushProperty = ScaleBase.BorderBrushProperty.AddOwner(typeof(TickBase), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

			BorderDashStyleProperty = ScaleBase.BorderDashStyleProperty.AddOwner(typeof(TickBase), new FrameworkPropertyMetadata(DashStyles.Solid, FrameworkPropertyMetadataOptions.AffectsRender));

			BorderWidthProperty = ScaleBase.BorderWidthProperty.AddOwner(typeof(TickBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

			// Reuses the tooltip service's drop-shadow property key so it can be set on ticks,
			// with false as the default here.
			HasDropShadowProperty = ToolTipService.HasDropShadowProperty.AddOwner(typeof(TickBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

			// No metadata is passed, so these three keep the defaults and options that TickSetBase
			// registered.
			IntervalOriginProperty = TickSetBase.IntervalOriginProperty.AddOwner(typeof(TickBase));

			MajorIntervalProperty = TickSetBase.MajorIntervalProperty.AddOwner(typeof(TickBase));

			MinorIntervalProperty = TickSetBase.MinorIntervalProperty.AddOwner(typeof(TickBase));

			ScaleOffsetProperty = DependencyProperty.Register("ScaleOffset", typeof(double), typeof(TickBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

			// Ticks default to Overlay placement, with zero offset and zero angle.
			ScalePlacementProperty = DependencyProperty.Register("ScalePlacement", typeof(ScalePlacement), typeof(TickBase), new FrameworkPropertyMetadata(ScalePlacement.Overlay, FrameworkPropertyMetadataOptions.AffectsRender));
		}
	}
}
