/*
 * Lays out a collection of LinearScale children inside a rectangular gauge frame and supplies an
 * Orientation that is inherited down to them. Scales is the content property, so scales declared
 * in markup go into the collection created in the constructor. Measure offers each scale the full
 * available size. Arrange then places each scale at its desired size at the point GetLocation
 * returns.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	[ContentProperty("Scales")]
	public class LinearGauge : RectangularGaugeBase
	{
		/// <summary>
		/// Created once in the constructor and never replaced; the Scales property exposes it
		/// without a setter.
		/// </summary>
		private LinearScaleCollection scales;
		
		public static readonly DependencyProperty OrientationProperty;
		static LinearGauge()
		{
			// Registered as attached with Inherits, so scales and their descendants can read the
			// gauge's Orientation through GetOrientation. A change re-arranges and re-renders the
			// gauge.
			OrientationProperty = 
				DependencyProperty.RegisterAttached(
					"Orientation",
					typeof(Orientation),
					typeof(LinearGauge),
					new FrameworkPropertyMetadata(
						Orientation.Horizontal,
						FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits
					)
				);
		}
		
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public LinearGauge()
		{
			// Hands this gauge to the collection as its owner.
			this.scales = new LinearScaleCollection(this);
		}
		
		protected override Size ArrangeOverride(Size finalSize)
		{
			// Walks the scales with an explicit enumerator and disposes it in finally when it
			// implements IDisposable, which behaves the same as a foreach loop.
			IEnumerator enumerator = this.Scales.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					LinearScale linearScale;
					linearScale = (LinearScale)enumerator.Current;
					// Null entries get no arrange call, so they take no space.
					if (linearScale != null)
					{
						linearScale.Arrange(new Rect(this.GetLocation(linearScale, finalSize), linearScale.DesiredSize));
					}
				}
			}
			finally
			{
				IDisposable disposable;
				disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}			}
			return base.ArrangeOverride(finalSize);
		}
		
		protected override double FrameAngle
		{
			get
			{
				// Horizontal returns 90 and any other orientation returns 0, which rotates the
				// base frame to match the layout direction.
				if (this.Orientation != Orientation.Horizontal)
				{
					return 0;
				}
				return 90;
			}
		}
		
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static Orientation GetOrientation(DependencyObject obj)
		{
			return (Orientation)obj.GetValue(LinearGauge.OrientationProperty);
		}
		
		protected override IEnumerator LogicalChildren
		{
			get
			{
				// Adds the scales to the base logical children, so the scales are part of the
				// gauge's logical tree.
				return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.Scales);
			}
		}
		
		protected override Size MeasureOverride(Size availableSize)
		{
			IEnumerator enumerator = this.Scales.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					LinearScale linearScale;
					linearScale = (LinearScale)enumerator.Current;
					// Every scale is offered the gauge's whole available size, not a share of it.
					linearScale.Measure(availableSize);
				}
			}
			finally
			{
				IDisposable disposable;
				disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}			}
			return base.MeasureOverride(availableSize);
		}
		
		public Orientation Orientation
		{
			get
			{
				return (Orientation)this.GetValue(LinearGauge.OrientationProperty);
			}
			set
			{
				this.SetValue(LinearGauge.OrientationProperty, value);
			}
		}
		
		public LinearScaleCollection Scales
		{
			get
			{
				return this.scales;
			}
		}
		
		public static void SetOrientation(DependencyObject obj, Orientation value)
		{
			obj.SetValue(LinearGauge.OrientationProperty, value);
		}
	}
}
