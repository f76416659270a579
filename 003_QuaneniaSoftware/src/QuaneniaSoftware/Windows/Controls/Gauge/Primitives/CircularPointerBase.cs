#define CODE_ANALYSIS

using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	/// <summary>
	/// Provides a base for circular pointer types.
	/// </summary>
	public abstract class CircularPointerBase : PointerBase
	{
		private Storyboard storyboard;

		/// <summary>
		/// Identifies the <see cref="ValueAngle"/> dependency property.
		/// </summary>
		protected static readonly DependencyProperty ValueAngleProperty = DependencyProperty.Register("ValueAngle", typeof(double), typeof(CircularPointerBase), new FrameworkPropertyMetadata((double)0f, FrameworkPropertyMetadataOptions.AffectsRender), ValidateValueAngle);

		/// <summary>
		/// Occurs when the <see cref="DependencyProperty"/> value of the <see cref="ScaleBase.IsReversed"/> property changes.
		/// </summary>
		private static void OnIsReversedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			CircularPointerBase ctl = (CircularPointerBase)sender;
			ctl.UpdateValueAngle();
		}

		/// <summary>
		/// Occurs when the <see cref="DependencyProperty"/> value of the <see cref="ScaleBase.Maximum"/> property changes.
		/// </summary>
		private static void OnMaximumChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			CircularPointerBase ctl = (CircularPointerBase)sender;
			ctl.UpdateValueAngle();
		}
		
		/// <summary>
		/// Occurs when the <see cref="DependencyProperty"/> value of the <see cref="ScaleBase.Minimum"/> property changes.
		/// </summary>
		private static void OnMinimumChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			CircularPointerBase ctl = (CircularPointerBase)sender;
			ctl.UpdateValueAngle();
		}

		/// <summary>
		/// Occurs when the <see cref="DependencyProperty"/> value of the <see cref="CircularScale.StartAngle"/> property changes.
		/// </summary>
		private static void OnStartAngleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			CircularPointerBase ctl = (CircularPointerBase)sender;
			ctl.UpdateValueAngle();
		}

		/// <summary>
		/// Occurs when the <see cref="DependencyProperty"/> value of the <see cref="CircularScale.SweepAngle"/> property changes.
		/// </summary>
		private static void OnSweepAngleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			CircularPointerBase ctl = (CircularPointerBase)sender;
			ctl.UpdateValueAngle();
		}

		/// <summary>
		/// Occurs when the <see cref="DependencyProperty"/> value of the <see cref="PointerBase.Value"/> property changes.
		/// </summary>
		private static void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			CircularPointerBase ctl = (CircularPointerBase)sender;
			ctl.UpdateValueAngle();
		}

		/// <summary>
		/// Initializes static members of the <see cref="CircularPointerBase"/> type.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularPointerBase()
		{
			TickSetBase.IsReversedProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(OnIsReversedChanged));
			TickSetBase.MaximumProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(OnMaximumChanged));
			TickSetBase.MinimumProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(OnMinimumChanged));
			CircularScale.StartAngleProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(OnStartAngleChanged));
			CircularScale.SweepAngleProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(OnSweepAngleChanged));
			PointerBase.ValueProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(OnValueChanged));
		}

		/// <summary>
		/// Calculates the angle for a value between <see cref="ScaleBase.Minimum"/> and <see cref="ScaleBase.Maximum"/>.
		/// </summary>
		/// <param name="value">Value between <see cref="ScaleBase.Minimum"/> and <see cref="ScaleBase.Maximum"/> </param>
		/// <returns>The angle.</returns>
		protected double CalculateAngle(double value)
		{
			double minimum = this.Minimum;
			double maximum = this.Maximum;
			double sweepAngle = this.SweepAngle;

			if (value < minimum) value = minimum;
			else if (value > maximum) value = maximum;

			if (minimum == maximum) return this.IsReversed ? AngleHelper.NormalizeAngle(sweepAngle) : 0d;

			double angleRatio = sweepAngle / (maximum - minimum);

			if (this.IsReversed) return (maximum - value) * angleRatio;

			return (value - minimum) * angleRatio;
		}

		/// <summary>
		/// Gets the radius of the pointer.
		/// </summary>
		/// <value>
		/// The radius of the pointer.
		/// </value>
		protected double Radius
		{
			get { return (double)this.GetValue(CircularScale.RadiusProperty); }
		}

		/// <summary>
		/// Gets the scale's bar extent in pixel.
		/// </summary>
		protected double ScaleBarExtent
		{
			get { return ScaleBase.GetBarExtent(this).GetPixels(this.Radius); }
		}

		/// <summary>
		/// Gets the start angle of the circular scale.
		/// </summary>
		/// <value>
		/// The start angle of the circular scale.
		/// </value>
		protected double StartAngle
		{
			get { return (double)this.GetValue(CircularScale.StartAngleProperty); }
		} 

		/// <summary>
		/// Gets the sweep angle of the circular scale.
		/// </summary>
		/// <value>
		/// The sweep angle of the circular scale.
		/// </value>
		protected double SweepAngle
		{
			get { return (double)this.GetValue(CircularScale.SweepAngleProperty); }
		}    
		
		/// <summary>
		/// Updates the value angle of the pointer.
		/// </summary>
		protected virtual void UpdateValueAngle()
		{
			// Ensure a storyboard exists
			if (storyboard == null)
				storyboard = new Storyboard();

			// Calculate the value angle
			double oldValueAngle = this.ValueAngle;
			double newValueAngle = CalculateAngle(this.Value);

			if (this.IsInitialized) {
				// Get durations
				double maxDampDurationMillisec = 0d;
				if (this.DampeningMaximumDuration.HasTimeSpan) maxDampDurationMillisec = this.DampeningMaximumDuration.TimeSpan.TotalMilliseconds;
				double minDampDurationMillisec = 0d;
				if (this.DampeningMinimumDuration.HasTimeSpan) minDampDurationMillisec = this.DampeningMinimumDuration.TimeSpan.TotalMilliseconds;
				if (minDampDurationMillisec > maxDampDurationMillisec) minDampDurationMillisec = maxDampDurationMillisec;

				double sweepAngle = this.SweepAngle;
				Duration duration;
				if ((0d == maxDampDurationMillisec) || (0d == sweepAngle))
					duration = new Duration(TimeSpan.Zero);
				else
					duration = new Duration(TimeSpan.FromMilliseconds(minDampDurationMillisec + ((maxDampDurationMillisec - minDampDurationMillisec) * (Math.Abs(newValueAngle - oldValueAngle) / sweepAngle))));

				// Start storyboard
				DoubleAnimation angleAnimation = new DoubleAnimation(oldValueAngle, newValueAngle, duration, FillBehavior.HoldEnd);
				Storyboard.SetTargetProperty(angleAnimation, new PropertyPath(ValueAngleProperty));
				storyboard.Children.Clear();
				storyboard.Children.Add(angleAnimation);
				storyboard.Begin((FrameworkElement)this, System.Windows.Media.Animation.HandoffBehavior.Compose);
			}
			else {
				// Update immediately
				this.ValueAngle = newValueAngle;
			}
		}

		/// <summary>
		/// Gets or sets the angle at which the <see cref="PointerBase.Value"/> is located.
		/// </summary>
		/// <value>
		/// The angle of the value.
		/// </value>
		protected double ValueAngle
		{
			get { return (double)this.GetValue(ValueAngleProperty); }
			set { this.SetValue(ValueAngleProperty, value); }
		}

		/// <summary>
		/// Creates a new <see cref="CircularPointerBase"/> instance.
		/// </summary>
		protected CircularPointerBase()
		{}
		
		/// <summary>
		/// Checks if the specified input is valid for the <c>ValueAngleProperty</c>.
		/// </summary>
		/// <returns>
		/// <c>True</c> if the input is valid; otherwise, <c>false</c>.
		/// </returns>
		private static bool ValidateValueAngle(object input)
		{
			return ValidationHelper.ValidateDoubleIsBetweenInclusive(input, 0d, 360d);
		}
	}
}
