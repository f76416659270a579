/*
 * Shows a value as a row of digital characters by hosting a single glyph renderer child and
 * passing most of its own settings on to it. Most dependency properties are shared with
 * GlyphRendererBase through AddOwner. CharacterType selects which renderer subclass is created,
 * and every change to it replaces the child and binds the shared properties back to this gauge.
 * Layout measures the renderer in the available size minus CharacterPadding, then centres it at
 * its desired size inside the final size before the base layout runs.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	public class DigitalGauge : RectangularGaugeBase
	{
		/// <summary>
		/// The only child this gauge adds itself. It stays null when CharacterType matches none of
		/// the switch cases, and a CharacterType change discards it and builds a new instance.
		/// </summary>
		private GlyphRendererBase glyphRenderer;
		
		public static readonly DependencyProperty CharacterCountProperty;
		public static readonly DependencyProperty CharacterHeightProperty;
		public static readonly DependencyProperty CharacterPaddingProperty;
		public static readonly DependencyProperty CharacterSpacingProperty;
		public static readonly DependencyProperty CharacterTypeProperty;
		public static readonly DependencyProperty CharacterWidthRatioProperty;
		public static readonly DependencyProperty DimmedBrushProperty;
		public static readonly DependencyProperty ForegroundProperty;
		public static readonly DependencyProperty RefreshRateProperty;
		public static readonly DependencyProperty SkewAngleXProperty;
		public static readonly DependencyProperty SkewAngleYProperty;
		public static readonly DependencyProperty ValueProperty;
		
		static DigitalGauge()
		{
			// AddOwner reuses GlyphRendererBase's own property objects, so defaults and metadata
			// come from there, and the bindings made in OnCharacterTypeChanged link the same
			// property on the gauge and on the renderer.
			CharacterCountProperty = GlyphRendererBase.CharacterCountProperty.AddOwner(typeof(DigitalGauge));
			CharacterHeightProperty = GlyphRendererBase.CharacterHeightProperty.AddOwner(typeof(DigitalGauge));
			// CharacterPadding belongs to the gauge alone and is not forwarded to the renderer. It
			// only shrinks the size offered to the renderer in MeasureOverride, which is why it is
			// flagged to affect measure and arrange.
			CharacterPaddingProperty = 
				DependencyProperty.Register(
					"CharacterPadding",
					typeof(Thickness),
					typeof(DigitalGauge),
					new FrameworkPropertyMetadata(
						default(Thickness),
						FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsMeasure
					)
				);
			CharacterSpacingProperty = GlyphRendererBase.CharacterSpacingProperty.AddOwner(typeof(DigitalGauge));
			// Registered here rather than shared because its change callback rebuilds the
			// renderer. The default Segment14Normal means a new gauge starts with an
			// AlphaGlyphRenderer.
			CharacterTypeProperty = 
				DependencyProperty.Register(
					"CharacterType",
					typeof(DigitalCharacterType),
					typeof(DigitalGauge),
					new FrameworkPropertyMetadata(
						DigitalCharacterType.Segment14Normal,
						FrameworkPropertyMetadataOptions.AffectsRender,
						OnCharacterTypePropertyChanged
					)
				);
			CharacterWidthRatioProperty = GlyphRendererBase.CharacterWidthRatioProperty.AddOwner(typeof(DigitalGauge));
			DimmedBrushProperty = GlyphRendererBase.DimmedBrushProperty.AddOwner(typeof(DigitalGauge));
			ForegroundProperty = GlyphRendererBase.ForegroundProperty.AddOwner(typeof(DigitalGauge));
			RefreshRateProperty = GlyphRendererBase.RefreshRateProperty.AddOwner(typeof(DigitalGauge));
			SkewAngleXProperty = GlyphRendererBase.SkewAngleXProperty.AddOwner(typeof(DigitalGauge));
			SkewAngleYProperty = GlyphRendererBase.SkewAngleYProperty.AddOwner(typeof(DigitalGauge));
			ValueProperty = GlyphRendererBase.ValueProperty.AddOwner(typeof(DigitalGauge));
		}
		
		public DigitalGauge()
		{
			// The change callback does not fire for a property's default value, so the constructor
			// has to build the first renderer itself.
			this.OnCharacterTypeChanged();
		}
		
		private static void OnCharacterTypePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			DigitalGauge gauge = (DigitalGauge)obj;
			gauge.OnCharacterTypeChanged();
		}
		
		/// <summary>
		/// Replaces the renderer to match the current CharacterType. The old instance is first
		/// taken out of both trees and dropped, the new one is created and bound, and then it is
		/// added as a logical and a visual child.
		/// </summary>
		private void OnCharacterTypeChanged()
		{
			// The old renderer must be detached before the new one is created, so that a type
			// change never leaves two renderers as children.
			if (this.glyphRenderer != null)
			{
				((IVisualParent)this).RemoveVisualChild(this.glyphRenderer);
				((ILogicalParent)this).RemoveLogicalChild(this.glyphRenderer);
				this.glyphRenderer = null;
			}
			// Any CharacterType outside these three cases leaves glyphRenderer null, and then the
			// gauge shows no characters.
			switch (this.CharacterType)
			{
				case DigitalCharacterType.Segment7Normal:
					this.glyphRenderer = new DigitGlyphRenderer();
					break;
				case DigitalCharacterType.Segment7Trapezoid:
					this.glyphRenderer = new SegmentGlyphRenderer();
					break;
				case DigitalCharacterType.Segment14Normal:
					this.glyphRenderer = new AlphaGlyphRenderer();
					break;
			}
			
			// The bindings are set before the renderer joins the trees. Each path string must
			// match a gauge property name, so renaming a property without updating its path
			// silently cuts the link to the renderer.
			if (this.glyphRenderer != null)
			{
				this.glyphRenderer.SetBinding(GlyphRendererBase.CharacterCountProperty, new Binding("CharacterCount") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.CharacterHeightProperty, new Binding("CharacterHeight") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.CharacterSpacingProperty, new Binding("CharacterSpacing") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.CharacterWidthRatioProperty, new Binding("CharacterWidthRatio") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.DimmedBrushProperty, new Binding("DimmedBrush") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.ForegroundProperty, new Binding("Foreground") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.RefreshRateProperty, new Binding("RefreshRate") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.SkewAngleXProperty, new Binding("SkewAngleX") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.SkewAngleYProperty, new Binding("SkewAngleY") { Source = this });
				this.glyphRenderer.SetBinding(GlyphRendererBase.ValueProperty, new Binding("Value") { Source = this });
				((ILogicalParent)this).AddLogicalChild(this.glyphRenderer);
				((IVisualParent)this).AddVisualChild(this.glyphRenderer);
			}
		}
		
		/// <summary>
		/// Places the renderer at exactly its DesiredSize from the last measure pass and centres it
		/// in finalSize. CharacterPadding affects only the measured size, not this offset.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			if (this.glyphRenderer != null)
			{
				double left;
				double top;
			    // Example: with finalSize 200x100 and a desired size of 120x40, left = 100 - 60 =
			    // 40 and top = 50 - 20 = 30.
			    left = finalSize.Width / 2 - this.glyphRenderer.DesiredSize.Width / 2;
				top = finalSize.Height / 2 - this.glyphRenderer.DesiredSize.Height / 2;
				this.glyphRenderer.Arrange(new Rect(new Point(left, top), this.glyphRenderer.DesiredSize));
			}
			// The base arrange still runs after the renderer is placed, so the frame drawn by
			// RectangularGaugeBase is laid out as well.
			return base.ArrangeOverride(finalSize);
		}
		
		public int CharacterCount
		{
			get
			{
				return (int)this.GetValue(DigitalGauge.CharacterCountProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.CharacterCountProperty, value);
			}
		}
		
		public double CharacterHeight
		{
			get
			{
				return (double)this.GetValue(DigitalGauge.CharacterHeightProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.CharacterHeightProperty, value);
			}
		}
		
		public Thickness CharacterPadding
		{
			get
			{
				return (Thickness)this.GetValue(DigitalGauge.CharacterPaddingProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.CharacterPaddingProperty, value);
			}
		}
		
		public double CharacterSpacing
		{
			get
			{
				return (double)this.GetValue(DigitalGauge.CharacterSpacingProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.CharacterSpacingProperty, value);
			}
		}
		
		public DigitalCharacterType CharacterType
		{
			get
			{
				return (DigitalCharacterType)this.GetValue(DigitalGauge.CharacterTypeProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.CharacterTypeProperty, value);
			}
		}
		
		public double CharacterWidthRatio
		{
			get
			{
				return (double)this.GetValue(DigitalGauge.CharacterWidthRatioProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.CharacterWidthRatioProperty, value);
			}
		}
		
		public Brush DimmedBrush
		{
			get
			{
				return (Brush)this.GetValue(DigitalGauge.DimmedBrushProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.DimmedBrushProperty, value);
			}
		}
		
		public Brush Foreground
		{
			get
			{
				return (Brush)this.GetValue(DigitalGauge.ForegroundProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.ForegroundProperty, value);
			}
		}
		
		/// <summary>
		/// Passes the base enumeration and the current renderer, which may be null, to
		/// LogicalTreeHelperExtended.Merge, so the child added in OnCharacterTypeChanged shows up
		/// in the logical tree.
		/// </summary>
		protected override IEnumerator LogicalChildren
		{
			get
			{
				return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.glyphRenderer);
			}
		}
		
		/// <summary>
		/// Must run before ArrangeOverride, because arrange reads the renderer's DesiredSize that
		/// this sets. The renderer is offered the available size with the horizontal and vertical
		/// padding removed.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			if (this.glyphRenderer != null)
			{
				Thickness characterPadding;
				Size characterAvailableSize;
				characterPadding = this.CharacterPadding;
				characterAvailableSize = availableSize;
				// Example: with an available size of 200x100 and padding of 10 on each side, the
				// renderer is offered 180x80. An infinite dimension stays infinite.
				characterAvailableSize.Width -= characterPadding.Left + characterPadding.Right;
				characterAvailableSize.Height -= characterPadding.Top + characterPadding.Bottom;
				this.glyphRenderer.Measure(characterAvailableSize);
			}
			return base.MeasureOverride(availableSize);
		}
		
		public Duration RefreshRate
		{
			get
			{
				return (Duration)this.GetValue(DigitalGauge.RefreshRateProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.RefreshRateProperty, value);
			}
		}
		
		public double SkewAngleX
		{
			get
			{
				return (double)this.GetValue(DigitalGauge.SkewAngleXProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.SkewAngleXProperty, value);
			}
		}
		
		public double SkewAngleY
		{
			get
			{
				return (double)this.GetValue(DigitalGauge.SkewAngleYProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.SkewAngleYProperty, value);
			}
		}

		[SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public object Value
		{
			get
			{
				return this.GetValue(DigitalGauge.ValueProperty);
			}
			set
			{
				this.SetValue(DigitalGauge.ValueProperty, value);
			}
		}
	}
}
