using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	/// <summary>
	/// Represents a base class for tick set implementations.
	/// </summary>
	public abstract class TickSetBase : GaugeElement
	{
		/// <summary>
		/// Identifies the <see cref="IntervalOrigin"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntervalOriginProperty = DependencyProperty.RegisterAttached("IntervalOrigin", typeof(IntervalOrigin), typeof(TickSetBase), new FrameworkPropertyMetadata(IntervalOrigin.Minimum, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
		/// <summary>
		/// Identifies the <see cref="IsReversed"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsReversedProperty = DependencyProperty.RegisterAttached("IsReversed", typeof(bool), typeof(TickSetBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
		/// <summary>
		/// Identifies the <see cref="MajorInterval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MajorIntervalProperty = DependencyProperty.RegisterAttached("MajorInterval", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(10.0, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsPositive);
		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.RegisterAttached("Maximum", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(100.0, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.RegisterAttached("Minimum", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
		/// <summary>
		/// Identifies the <see cref="MinorInterval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinorIntervalProperty = DependencyProperty.RegisterAttached("MinorInterval", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(2.0, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateDoubleIsPositive);
		/// <summary>
		/// Gets the value of the <see cref="IntervalOrigin"/> attached property from the specified object.
		/// </summary>
		/// <param name="obj">Object from which to read the value.</param>
		[System.Windows.AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static IntervalOrigin GetIntervalOrigin(DependencyObject obj)
		{
			return (IntervalOrigin)obj.GetValue(IntervalOriginProperty);
		}
		/// <summary>
		/// Gets the value of the <see cref="IsReversed"/> attached property from the specified object.
		/// </summary>
		/// <param name="obj">Object from which to read the value.</param>
		[System.Windows.AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static bool GetIsReversed(DependencyObject obj)
		{
			return (bool)obj.GetValue(IsReversedProperty);
		}
		/// <summary>
		/// Gets the value of the <see cref="MajorInterval"/> attached property from the specified object.
		/// </summary>
		/// <param name="obj">Object from which to read the value.</param>
		[System.Windows.AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetMajorInterval(DependencyObject obj)
		{
			return (double)obj.GetValue(MajorIntervalProperty);
		}
		/// <summary>
		/// Gets the value of the <see cref="Maximum"/> attached property from the specified object.
		/// </summary>
		/// <param name="obj">Object from which to read the value.</param>
		[System.Windows.AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetMaximum(DependencyObject obj)
		{
			return (double)obj.GetValue(MaximumProperty);
		}
		/// <summary>
		/// Gets the value of the <see cref="Minimum"/> attached property from the specified object.
		/// </summary>
		/// <param name="obj">Object from which to read the value.</param>
		[System.Windows.AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetMinimum(DependencyObject obj)
		{
			return (double)obj.GetValue(MinimumProperty);
		}
		/// <summary>
		/// Gets the value of the <see cref="MinorInterval"/> attached property from the specified object.
		/// </summary>
		/// <param name="obj">Object from which to read the value.</param>
		[System.Windows.AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetMinorInterval(DependencyObject obj)
		{
			return (double)obj.GetValue(MinorIntervalProperty);
		}
		/// <summary>
		/// Gets or sets the area of the range spanned by the <see cref="Minimum"/> and <see cref="Maximum"/> properties at which the interval series will originate.
		/// </summary>
		/// <remarks>
		/// This inherited attached property is used to determine from where in the <see cref="Minimum"/> to <see cref="Maximum"/> range the interval series will originate.
		/// The value may be <see cref="F:QuaneniaSoftware.Windows.Controls.Gauge.IntervalOrigin.Minimum"/>, <see cref="F:QuaneniaSoftware.Windows.Controls.Gauge.IntervalOrigin.Middle"/>, or <see cref="F:QuaneniaSoftware.Windows.Controls.Gauge.IntervalOrigin.Maximum"/>.
		/// If no origin is specified, the interval series originates from the <see cref="Minimum"/> value.
		/// </remarks>
		public IntervalOrigin IntervalOrigin
		{
			get
			{
				return (IntervalOrigin)GetValue(IntervalOriginProperty);
			}
			set
			{
				SetValue(IntervalOriginProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets whether the sequence of values is reversed.
		/// </summary>
		/// <remarks>
		/// This inherited attached property is used to determine whether the sequence of values is reversed.
		/// If <c>true</c>, the <see cref="Maximum"/> value property is used as the lowest value, and the <see cref="Minimum"/> value is used as the highest value.
		/// </remarks>
		public bool IsReversed
		{
			get
			{
				return (bool)GetValue(IsReversedProperty);
			}
			set
			{
				SetValue(IsReversedProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the interval between major ticks.
		/// </summary>
		/// <remarks>
		/// This inherited attached property is used to determine the interval between major ticks.
		/// </remarks>
		public double MajorInterval
		{
			get
			{
				return (double)GetValue(MajorIntervalProperty);
			}
			set
			{
				SetValue(MajorIntervalProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the maximum value of the value range.
		/// </summary>
		/// <remarks>
		/// This inherited attached property is used to determine the maximum value of the value range.
		/// </remarks>
		public double Maximum
		{
			get
			{
				return (double)GetValue(MaximumProperty);
			}
			set
			{
				SetValue(MaximumProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the minimum value of the value range.
		/// </summary>
		/// <remarks>
		/// This inherited attached property is used to determine the minimum value of the value range.
		/// </remarks>
		public double Minimum
		{
			get
			{
				return (double)GetValue(MinimumProperty);
			}
			set
			{
				SetValue(MinimumProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the interval between minor ticks.
		/// </summary>
		/// <remarks>
		/// This inherited attached property is used to determine the interval between minor ticks.
		/// </remarks>
		public double MinorInterval
		{
			get
			{
				return (double)GetValue(MinorIntervalProperty);
			}
			set
			{
				SetValue(MinorIntervalProperty, value);
			}
		}
		/// <summary>
		/// Sets the value of the <see cref="IntervalOrigin"/> attached property to the specified object.
		/// </summary>
		/// <param name="obj">Object to which to write the value.</param>
		/// <param name="value">Value to write.</param>
		public static void SetIntervalOrigin(DependencyObject obj, IntervalOrigin value)
		{
			obj.SetValue(IntervalOriginProperty, value);
		}
		/// <summary>
		/// Sets the value of the <see cref="IsReversed"/> attached property to the specified object.
		/// </summary>
		/// <param name="obj">Object to which to write the value.</param>
		/// <param name="value">Value to write.</param>
		public static void SetIsReversed(DependencyObject obj, bool value)
		{
			obj.SetValue(IsReversedProperty, value);
		}
		/// <summary>
		/// Sets the value of the <see cref="MajorInterval"/> attached property to the specified object.
		/// </summary>
		/// <param name="obj">Object to which to write the value.</param>
		/// <param name="value">Value to write.</param>
		public static void SetMajorInterval(DependencyObject obj, double value)
		{
			obj.SetValue(MajorIntervalProperty, value);
		}
		/// <summary>
		/// Sets the value of the <see cref="Maximum"/> attached property to the specified object.
		/// </summary>
		/// <param name="obj">Object to which to write the value.</param>
		/// <param name="value">Value to write.</param>
		public static void SetMaximum(DependencyObject obj, double value)
		{
			obj.SetValue(MaximumProperty, value);
		}
		/// <summary>
		/// Sets the value of the <see cref="Minimum"/> attached property to the specified object.
		/// </summary>
		/// <param name="obj">Object to which to write the value.</param>
		/// <param name="value">Value to write.</param>
		public static void SetMinimum(DependencyObject obj, double value)
		{
			obj.SetValue(MinimumProperty, value);
		}
		/// <summary>
		/// Sets the value of the <see cref="MinorInterval"/> attached property to the specified object.
		/// </summary>
		/// <param name="obj">Object to which to write the value.</param>
		/// <param name="value">Value to write.</param>
		public static void SetMinorInterval(DependencyObject obj, double value)
		{
			obj.SetValue(MinorIntervalProperty, value);
		}
	}
}
