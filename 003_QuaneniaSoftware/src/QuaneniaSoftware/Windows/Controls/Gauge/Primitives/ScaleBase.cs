using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Gauge;
using QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers;
using QuaneniaSoftware.Windows.Data;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents a visual scale drawn along a concentric axis.
	/// </summary>
	/// <remarks>
	/// <see cref="CircularScale"/> is a <see cref="ScaleBase"/> that supports <see cref="CircularTickSet"/> instances.
	/// </remarks>
	public abstract class ScaleBase : GaugeElement {
		
		/// <summary>Identifies the <see cref="Background"/> dependency property.</summary>
		public static readonly DependencyProperty BackgroundProperty;
		
		/// <summary>Identifies the <see cref="BarExtent"/> dependency property.</summary>
		public static readonly DependencyProperty BarExtentProperty;
		
		/// <summary>Identifies the <see cref="BorderBrush"/> dependency property.</summary>
		public static readonly DependencyProperty BorderBrushProperty;
		
		/// <summary>Identifies the <see cref="BorderDashStyle"/> dependency property.</summary>
		public static readonly DependencyProperty BorderDashStyleProperty;
		
		/// <summary>Identifies the <see cref="BorderWidth"/> dependency property.</summary>
		public static readonly DependencyProperty BorderWidthProperty;
		
		/// <summary>Identifies the <see cref="IsBarVisible"/> dependency property.</summary>
		public static readonly DependencyProperty IsBarVisibleProperty;

		/// <summary>
		/// Initializes static members of the <see cref="ScaleBase"/> class.
		/// </summary>
		static ScaleBase() {
			BackgroundProperty = GaugeBase.BackgroundProperty.AddOwner(typeof(ScaleBase), new FrameworkPropertyMetadata(Brushes.DarkGray, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
			BarExtentProperty = DependencyProperty.RegisterAttached("BarExtent", typeof(Unit), typeof(ScaleBase), new FrameworkPropertyMetadata(Unit.Percentage(90d), FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), new ValidateValueCallback(Unit.ValidateIsPositive));
			BorderBrushProperty = Control.BorderBrushProperty.AddOwner(typeof(ScaleBase), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
			BorderDashStyleProperty = DependencyProperty.Register("BorderDashStyle", typeof(DashStyle), typeof(ScaleBase), new FrameworkPropertyMetadata(DashStyles.Solid, FrameworkPropertyMetadataOptions.AffectsRender));
			BorderWidthProperty = DependencyProperty.Register("BorderWidth", typeof(double), typeof(ScaleBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPositive));
			IsBarVisibleProperty = DependencyProperty.Register("IsBarVisible", typeof(bool), typeof(ScaleBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets the background brush of the scale.
		/// </summary>
		/// <value>A <see cref="Brush"/> that specifies the background brush; the default value is <see cref="Brushes.DarkGray"/>.</value>
		public Brush Background {
			get { return (Brush)this.GetValue(ScaleBase.BackgroundProperty); }
			set { this.SetValue(ScaleBase.BackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the bar extent used by the scale.
		/// </summary>
		/// <value>A <see cref="Unit"/> that specifies the scale extent.</value>
		public Unit BarExtent {
			get { return (Unit)this.GetValue(ScaleBase.BarExtentProperty); }
			set { this.SetValue(ScaleBase.BarExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the border brush of the scale.
		/// </summary>
		/// <value>A <see cref="Brush"/> that specifies the border brush; the default value is <see cref="Brushes.Black"/>.</value>
		public Brush BorderBrush {
			get { return (Brush)this.GetValue(ScaleBase.BorderBrushProperty); }
			set { this.SetValue(ScaleBase.BorderBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of dashed lines drawn with a <see cref="Pen"/> used to draw the border.
		/// </summary>
		/// <value>A <see cref="DashStyle"/> that specifies the style of dashed lines drawn with a <see cref="Pen"/> used to draw the border; the default value is <see cref="DashStyles.Solid"/>.</value>
		public DashStyle BorderDashStyle {
			get { return (DashStyle)this.GetValue(ScaleBase.BorderDashStyleProperty); }
			set { this.SetValue(ScaleBase.BorderDashStyleProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the width of the border.
		/// </summary>
		/// <value>The width of the border; the default value is 0.</value>
		public double BorderWidth {
			get { return (double)this.GetValue(ScaleBase.BorderWidthProperty); }
			set { this.SetValue(ScaleBase.BorderWidthProperty, value); }
		}

		/// <summary>
		/// Gets the value of the <see cref="BarExtentProperty"/> dependency property on an object.
		/// </summary>
		/// <param name="obj">The object on which to retrieve the value of the <see cref="BarExtentProperty"/> dependency property.</param>
		/// <returns>The value of the <see cref="BarExtentProperty"/> dependency property on an object.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static Unit GetBarExtent(DependencyObject obj) {
			return (Unit)obj.GetValue(BarExtentProperty);
		}

		/// <summary>
		/// Gets or sets a value that indicates whether the scale's bar is visible.
		/// </summary>
		/// <value>
		/// <c>true</c> if the scale's bar is visible, otherwise <c>false</c>; the default value is <c>true</c>.
		/// </value>
		public bool IsBarVisible {
			get { return (bool)this.GetValue(ScaleBase.IsBarVisibleProperty); }
			set { this.SetValue(ScaleBase.IsBarVisibleProperty, value); }
		}

		/// <summary>
		/// Called when the <see cref="UIElement.OnCreateAutomationPeer"/> method of a derived class is invoked.
		/// </summary>
		/// <returns>The automation peer instance.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new ScaleBaseAutomationPeer(this);
		}

		/// <summary>
		/// Sets the value of the <see cref="BarExtentProperty"/> dependency property on an object.
		/// </summary>
		/// <param name="obj">The object on which to set the value of the <see cref="BarExtentProperty"/> dependency property.</param>
		/// <param name="value">The value of the <see cref="BarExtentProperty"/> dependency property on an object.</param>
		public static void SetBarExtent(DependencyObject obj, Unit value) {
			obj.SetValue(BarExtentProperty, value);
		}

	}
}
