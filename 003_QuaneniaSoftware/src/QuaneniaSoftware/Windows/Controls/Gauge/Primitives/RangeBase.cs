using QuaneniaSoftware.Windows;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents an indicator of an arbitrary value along a range.
	/// </summary>
	public abstract class RangeBase : GaugeElement {
		
		/// <summary>Identifies the <see cref="EndValue"/> dependency property.</summary>
		public static readonly DependencyProperty EndValueProperty;
		
		/// <summary>Identifies the <see cref="StartValue"/> dependency property.</summary>
		public static readonly DependencyProperty StartValueProperty;
		
		/// <summary>Identifies the <see cref="Background"/> dependency property.</summary>
		public static readonly DependencyProperty BackgroundProperty;
		
		/// <summary>Identifies the <see cref="BorderBrush"/> dependency property.</summary>
		public static readonly DependencyProperty BorderBrushProperty;
		
		/// <summary>Identifies the <see cref="BorderDashStyle"/> dependency property.</summary>
		public static readonly DependencyProperty BorderDashStyleProperty;
		
		/// <summary>Identifies the <see cref="BorderWidth"/> dependency property.</summary>
		public static readonly DependencyProperty BorderWidthProperty;
		
		/// <summary>Identifies the <see cref="HasDropShadow"/> dependency property.</summary>
		public static readonly DependencyProperty HasDropShadowProperty;
		
		/// <summary>Identifies the <see cref="ScaleOffset"/> dependency property.</summary>
		public static readonly DependencyProperty ScaleOffsetProperty;
		
		/// <summary>Identifies the <see cref="ScalePlacement"/> dependency property.</summary>
		public static readonly DependencyProperty ScalePlacementProperty;

		/// <summary>
		/// Initializes static members of the <see cref="RangeBase"/> class.
		/// </summary>
		static RangeBase() {
			BackgroundProperty = ScaleBase.BackgroundProperty.AddOwner(typeof(RangeBase), new FrameworkPropertyMetadata(Brushes.DarkGoldenrod, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
			BorderBrushProperty = ScaleBase.BorderBrushProperty.AddOwner(typeof(RangeBase), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
			BorderDashStyleProperty = ScaleBase.BorderDashStyleProperty.AddOwner(typeof(RangeBase), new FrameworkPropertyMetadata(DashStyles.Solid, FrameworkPropertyMetadataOptions.AffectsRender));
			BorderWidthProperty = ScaleBase.BorderWidthProperty.AddOwner(typeof(RangeBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));
			EndValueProperty = DependencyProperty.Register("EndValue", typeof(double), typeof(RangeBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));
			HasDropShadowProperty = ToolTipService.HasDropShadowProperty.AddOwner(typeof(RangeBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
			ScaleOffsetProperty = PointerBase.ScaleOffsetProperty.AddOwner(typeof(RangeBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));
			ScalePlacementProperty = PointerBase.ScalePlacementProperty.AddOwner(typeof(RangeBase), new FrameworkPropertyMetadata(ScalePlacement.Overlay, FrameworkPropertyMetadataOptions.AffectsRender));
			StartValueProperty = DependencyProperty.Register("StartValue", typeof(double), typeof(RangeBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));
		}
		
		/// <summary>
		/// Gets or sets the background brush of the range.
		/// </summary>
		/// <value>A <see cref="Brush"/> that specifies the background brush; the default value is <see cref="Brushes.DarkGoldenrod"/>.</value>
		public Brush Background {
			get { return (Brush)this.GetValue(RangeBase.BackgroundProperty); }
			set { this.SetValue(RangeBase.BackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the border brush of the range.
		/// </summary>
		/// <value>A <see cref="Brush"/> that specifies the border brush; the default value is <see cref="Brushes.Black"/>.</value>
		public Brush BorderBrush {
			get { return (Brush)this.GetValue(RangeBase.BorderBrushProperty); }
			set { this.SetValue(RangeBase.BorderBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of dashed lines drawn with a <see cref="Pen"/> used to draw the border.
		/// </summary>
		/// <value>A <see cref="DashStyle"/> that specifies the style of dashed lines drawn with a <see cref="Pen"/> used to draw the border; the default value is <see cref="DashStyles.Solid"/>.</value>
		public DashStyle BorderDashStyle {
			get { return (DashStyle)this.GetValue(RangeBase.BorderDashStyleProperty); }
			set { this.SetValue(RangeBase.BorderDashStyleProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the width of the border.
		/// </summary>
		/// <value>The width of the border; the default value is 0.</value>
		public double BorderWidth {
			get { return (double)this.GetValue(RangeBase.BorderWidthProperty); }
			set { this.SetValue(RangeBase.BorderWidthProperty, value); }
		}

		/// <summary>
		/// Gets or sets the ending value of the <see cref="RangeBase"/>.
		/// </summary>
		/// <value>The ending value of the <see cref="RangeBase"/>; the default value is 0.</value>
		public double EndValue {
			get { return (double)this.GetValue(RangeBase.EndValueProperty); }
			set { this.SetValue(RangeBase.EndValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value that indicates whether the range has a drop shadow.
		/// </summary>
		/// <value>
		/// <c>true</c> if the range has a drop shadow, otherwise <c>false</c>; the default value is <c>true</c>.
		/// </value>
		public bool HasDropShadow {
			get { return (bool)this.GetValue(RangeBase.HasDropShadowProperty); }
			set { this.SetValue(RangeBase.HasDropShadowProperty, value); }
		}

		/// <summary>
		/// Gets a value indicating whether the scale is reversed.
		/// </summary>
		/// <value>
		/// <c>true</c> if the scale is reversed; otherwise, <c>false</c>.
		/// </value>
		protected bool IsReversed {
			get { return (bool)this.GetValue(TickSetBase.IsReversedProperty); }
		}

		/// <summary>
		/// Gets the maximum value of the <see cref="RangeBase"/>.
		/// </summary>
		/// <value>The maximum value of the <see cref="RangeBase"/>.</value>
		protected double Maximum {
			get { return (double)this.GetValue(TickSetBase.MaximumProperty); }
		}

		/// <summary>
		/// Gets the minimum value of the <see cref="RangeBase"/>.
		/// </summary>
		/// <value>The minimum value of the <see cref="RangeBase"/>.</value>
		protected double Minimum {
			get { return (double)this.GetValue(TickSetBase.MinimumProperty); }
		}

		/// <summary>
		/// Gets or sets the offset of the range relative to the scale.
		/// </summary>
		/// <value>The offset of the range relative to the scale; the default value is 0.</value>
		public double ScaleOffset {
			get { return (double)this.GetValue(RangeBase.ScaleOffsetProperty); }
			set { this.SetValue(RangeBase.ScaleOffsetProperty, value); }
		}

		/// <summary>
		/// Gets or sets the placement of the range relative to the scale in which this <see cref="RangeBase"/> is located.
		/// </summary>
		/// <value>The placement of the range relative to the scale in which this <see cref="RangeBase"/> is located.</value>
		public ScalePlacement ScalePlacement {
			get { return (ScalePlacement)this.GetValue(RangeBase.ScalePlacementProperty); }
			set { this.SetValue(RangeBase.ScalePlacementProperty, value); }
		}

		/// <summary>
		/// Gets or sets the starting value of the <see cref="RangeBase"/>.
		/// </summary>
		/// <value>The starting value of the <see cref="RangeBase"/>; the default value is 0.</value>
		public double StartValue {
			get { return (double)this.GetValue(RangeBase.StartValueProperty); }
			set { this.SetValue(RangeBase.StartValueProperty, value); }
		}
		
	}

}
