/*
 * Draws a WPF gauge control that lays out a collection of circular scales and paints a decorative
 * frame behind them. The static constructor registers FrameType and Radius as dependency
 * properties whose changes redraw the frame, and a Radius change also re-arranges. During layout,
 * each scale is measured against the full available size and then arranged at its desired size at
 * the point GetLocation gives. OnRender paints the frame rim first and then the frame background
 * over it, both chosen by FrameType and sized in steps of one thirteenth of Radius, before the
 * base class draws the rest. Gradient effects apply only when the relevant brush is a
 * SolidColorBrush and its effect flag is set, because that brush's color seeds every shade.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge {
    using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
    using QuaneniaSoftware.Windows.Media;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Markup;

    /// <summary>
    /// Represents a gauge that displays values in circular scales.
    /// </summary>
	[ContentProperty("Scales")]
	public class CircularGauge : GaugeBase {
		/// <summary>
		/// Created once in the constructor with the gauge as owner and never reassigned, so Scales
		/// always returns the same collection instance.
		/// </summary>
		private CircularScaleCollection scales;

		#region Static Fields

		/// <summary>
		/// The DependencyProperty instance for the FrameTypeProperty property.
		/// </summary>
		public static readonly DependencyProperty FrameTypeProperty;
        
		/// <summary>
		/// The DependencyProperty instance for the RadiusProperty property.
		/// </summary>
		public static readonly DependencyProperty RadiusProperty;

		#endregion

		#region Static Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularGauge"/> type.
		/// </summary>
		static CircularGauge() {
			// Defaults to CircularOrb. AffectsRender makes WPF call OnRender again when the value
			// changes, so the frame is redrawn. This metadata requests no new measure or arrange.
			FrameTypeProperty = DependencyProperty.Register(
				"FrameType",
				typeof(CircularFrameType),
				typeof(CircularGauge),
				new FrameworkPropertyMetadata(CircularFrameType.CircularOrb, FrameworkPropertyMetadataOptions.AffectsRender));
			// Defaults to 100. AffectsArrange reruns ArrangeOverride, and AffectsRender redraws
			// the frame, whose sizes are all derived from this value. No new measure is requested,
			// and the value is not coerced by this metadata.
			RadiusProperty = DependencyProperty.Register(
				"Radius",
				typeof(double),
				typeof(CircularGauge),
				new FrameworkPropertyMetadata(100d, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularGauge"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public CircularGauge() {
			// Created here, before any XAML content is applied, because the ContentProperty
			// attribute routes child elements into Scales, which must therefore already be
			// non-null.
			this.scales = new CircularScaleCollection(this);
		}

		#endregion

		#region Base Class Overrides

		/// <summary>
		/// Arranges the content of a <see cref="Gauge"/>.
		/// </summary>
		/// <param name="finalSize">The size the <see cref="Gauge"/> computes for the arrangement of its children.</param>
		/// <returns>
		/// The actual size that is used after the <see cref="Gauge"/> is arranged in layout.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize) {
			// Each scale keeps its own desired size rather than a share of finalSize, and only its
			// position comes from GetLocation. Null entries are skipped.
			foreach (CircularScale scale in this.Scales)
				if (scale != null)
					scale.Arrange(new Rect(this.GetLocation(scale, finalSize), scale.DesiredSize));
			
			// The base arrangement runs after the scales are placed, and its result is returned
			// unchanged.
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets logical child elements.
		/// </summary>
		/// <value>The logical child elements.</value>
		protected override IEnumerator LogicalChildren { get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.Scales); } }

		/// <summary>
		/// Measures the content of a <see cref="Gauge"/>.
		/// </summary>
		/// <param name="availableSize">The available size that parent elements can provide to child elements.</param>
		/// <returns>
		/// A size that represents the desired size of the control.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize) {
			// Every scale is offered the whole available size, so scales do not divide space
			// between them. Their desired sizes are what ArrangeOverride later uses. The gauge's
			// own desired size comes only from the base class, not from the scales.
			foreach (CircularScale scale in this.Scales)
				scale.Measure(availableSize);
			
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Draws the <see cref="Gauge"/>.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to use to draw.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			// Draw the frame
			this.RenderFrameRim(drawingContext);
			// The background is drawn after the rim, so it covers the rim's interior and leaves
			// only an outer band of the rim visible. Swapping the two calls would hide the
			// background under the rim.
			this.RenderFrameBackground(drawingContext);

			// Let the system draw anything else
			base.OnRender(drawingContext);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the frame type of the glass frame.
		/// </summary>
		/// <value>The frame type of the glass frame.</value>
		public CircularFrameType FrameType {
			// Reads the effective dependency-property value, so styles, bindings and animations on
			// FrameTypeProperty take effect.
			get { return (CircularFrameType)this.GetValue(FrameTypeProperty); }
			set { this.SetValue(FrameTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the radius of the gauge.
		/// </summary>
		/// <value>The radius of the gauge.</value>
		public double Radius {
			// Returned as stored. Both render methods use it as the outer extent of the frame and
			// derive every inset from it.
			get { return (double)this.GetValue(RadiusProperty); }
			set { this.SetValue(RadiusProperty, value); }
		}

		/// <summary>
		/// Gets the collection of gauge scales.
		/// </summary>
		/// <value>The collection of gauge scales.</value>
		public CircularScaleCollection Scales {
			// Read-only property: callers change the scales through the collection rather than
			// replacing it.
			get { return this.scales; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Draws the frame background.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to use to draw.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual void RenderFrameBackground(DrawingContext drawingContext) {
			// FrameType None draws nothing, and so does any value that is not listed in the switch
			// below.
			if (CircularFrameType.None != this.FrameType) {
				// The frame is centred in the control's actual rendered size, not its desired
				// size, so it follows whatever space layout gave the gauge.
				Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
				// All insets are multiples of one thirteenth of Radius. For Radius 100 a step is
				// about 7.69, so CircularOrb's background radius is 100 − 2.8 × 7.69 ≈ 78.46.
				double stepSize = this.Radius / 13;
				double radius = 0;
				bool isBackgroundEffectEnabled = false;
				Color baseColor = Colors.Transparent;
				Geometry backgroundGeometry = null;

				// Get the base color
				SolidColorBrush backgroundBrush = this.Background as SolidColorBrush;
				// Effects need one base color, so they apply only when Background is a
				// SolidColorBrush and IsBackgroundEffectEnabled is set. Any other brush is drawn
				// flat, and baseColor then stays Transparent and unused.
				if (null != backgroundBrush) {
					isBackgroundEffectEnabled = this.IsBackgroundEffectEnabled;
					baseColor = backgroundBrush.Color;
				}
				
				// Render the appropriate frame type
				switch (this.FrameType) {
					// The background is inset 2.8 steps, leaving about 21.5 units of the rim
					// visible for Radius 100.
					case CircularFrameType.CircularOrb:
						radius = this.Radius - (stepSize * 2.8);
						backgroundGeometry = new EllipseGeometry(center, radius, radius);
						if (isBackgroundEffectEnabled) {
							RadialGradientBrush orbBrush = new RadialGradientBrush();
							// Origin and center share a relative point up and to the right of the
							// middle. The translucent white highlight therefore sits upper-right
							// and fades through the base color to black at the edge.
							orbBrush.GradientOrigin = orbBrush.Center = new Point(0.65, 0.35);
							orbBrush.RadiusX = orbBrush.RadiusY = 0.8;
							orbBrush.GradientStops.Add(new GradientStop(Color.FromArgb(170, 255, 255, 255), 0));
							orbBrush.GradientStops.Add(new GradientStop(baseColor, 0.65));
							orbBrush.GradientStops.Add(new GradientStop(Colors.Black, 1));

							// The 1-unit black outline is drawn only on the effect path; the flat
							// path passes no pen.
							drawingContext.DrawGeometry(orbBrush, new Pen(Brushes.Black, 1), backgroundGeometry);
						}
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.RoundedRectangle:
						// Inset 1.2 steps, about 9.23 for Radius 100, giving a background circle
						// of radius about 90.77 inside the square rim.
						radius = this.Radius - (stepSize * 1.2);
						backgroundGeometry = new EllipseGeometry(center, radius, radius);
						// The shade brush is centred at the top middle (0.5, 0.25) and outlined by
						// the shade pen, which is 0.3 steps thick.
						if (isBackgroundEffectEnabled)
							drawingContext.DrawGeometry(CreateShadeBrush(baseColor, new Point(0.5, 0.25)), CreateShadePen(baseColor, stepSize), backgroundGeometry);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.ClippedRectangle:
					// ClippedRectangle and CircularDarkEdge share this background and differ only
					// in the rim that RenderFrameRim draws.
					case CircularFrameType.CircularDarkEdge:
						radius = this.Radius - (stepSize * 1.2);
						backgroundGeometry = new EllipseGeometry(center, radius, radius);
						if (isBackgroundEffectEnabled) {
							RadialGradientBrush litFacade = new RadialGradientBrush();
							// The gradient is centred with relative radius 0.6. The circle's edge,
							// 0.5 from the center in relative units, falls at gradient offset
							// about 0.83, between the darker stop and black, so pure black at
							// offset 1 lies outside the shape.
							litFacade.GradientOrigin = litFacade.Center = new Point(0.5, 0.5);
							litFacade.RadiusX = litFacade.RadiusY = 0.6;
							litFacade.GradientStops.Add(new GradientStop(ColorShades.Darker(baseColor, 2f), 0));
							litFacade.GradientStops.Add(new GradientStop(ColorShades.Darker(baseColor, 1f), 0.65));
							litFacade.GradientStops.Add(new GradientStop(Colors.Black, 1));

							drawingContext.DrawGeometry(litFacade, new Pen(Brushes.Black, 1), backgroundGeometry);
						}
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.CircularThickRim:
						// The inset is 1.6 steps, while this frame's innermost rim ring starts at
						// 1.2 steps. A band of that ring 0.4 steps wide, about 3.08 units for
						// Radius 100, stays visible.
						radius = this.Radius - (stepSize * 1.6);
						backgroundGeometry = new EllipseGeometry(center, radius, radius);
						if (isBackgroundEffectEnabled)
							RenderCupEffect(drawingContext, backgroundGeometry, baseColor, stepSize);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.CircularTopGradient:
						// A thin 0.6-step inset. This rim is a single ellipse, so a band about 4.6
						// units wide remains visible for Radius 100.
						radius = this.Radius - (stepSize * 0.6);
						backgroundGeometry = new EllipseGeometry(center, radius, radius);
						if (isBackgroundEffectEnabled)
							drawingContext.DrawGeometry(CreateShadeBrush(baseColor, new Point(0.5, 0.25)), CreateShadePen(baseColor, stepSize), backgroundGeometry);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.CircularEclipseShade:
						// Same inset as CircularTopGradient. The eclipse effect also needs the
						// center and this radius to place its upper inner circle.
						radius = this.Radius - (stepSize * 0.6);
						backgroundGeometry = new EllipseGeometry(center, radius, radius);
						if (isBackgroundEffectEnabled)
							RenderEclipseEffect(drawingContext, backgroundGeometry, center, radius, baseColor, stepSize);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.CircularThickRimEclipse:
						// The inset of 1.8 steps lies inside the rim's innermost ring at 1.2
						// steps, so that ring shows as a band 0.6 steps wide, about 4.6 units for
						// Radius 100.
						radius = this.Radius - (stepSize * 1.8);
						backgroundGeometry = new EllipseGeometry(center, radius, radius);
						if (isBackgroundEffectEnabled)
							RenderEclipseEffect(drawingContext, backgroundGeometry, center, radius, baseColor, stepSize);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.CircularGear:
						// The inset of 1.8 steps lies inside the gear rim's inner ring at 1.6
						// steps, leaving a band of that ring 0.2 steps wide.
						radius = this.Radius - (stepSize * 1.8);
						backgroundGeometry = new EllipseGeometry(center, radius, radius);
						if (isBackgroundEffectEnabled)
							RenderCupEffect(drawingContext, backgroundGeometry, baseColor, stepSize);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.FanRoundedRectangle:
						radius = this.Radius - (stepSize * 1.15);
						// Fan frames fill a FanShape geometry instead of a circle. Its outline is
						// built by FanShape from the center and this radius.
						backgroundGeometry = FrameGeometryBase.CreateGeometry(new FanShape(center, radius));
						// The shade gradient is centred toward the upper left (0.25, 0.25).
						// FanClippedRectangle below uses the same shape with the center at (0.5,
						// 0.25).
						if (isBackgroundEffectEnabled)
							drawingContext.DrawGeometry(CreateShadeBrush(baseColor, new Point(0.25, 0.25)), CreateShadePen(baseColor, stepSize), backgroundGeometry);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.FanClippedRectangle:
						radius = this.Radius - (stepSize * 1.15);
						// Same FanShape and 1.15-step inset as FanRoundedRectangle; only the shade
						// brush's center differs.
						backgroundGeometry = FrameGeometryBase.CreateGeometry(new FanShape(center, radius));
						if (isBackgroundEffectEnabled)
							drawingContext.DrawGeometry(CreateShadeBrush(baseColor, new Point(0.5, 0.25)), CreateShadePen(baseColor, stepSize), backgroundGeometry);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.SemicircularThickRim:
						radius = this.Radius - (stepSize * 1.2);
						// Semicircular frames fill a SemicircleShape geometry, here inset 1.2
						// steps.
						backgroundGeometry = FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius));
						// This effect path passes no outline pen, unlike the other semicircular
						// frames.
						if (isBackgroundEffectEnabled)
							drawingContext.DrawGeometry(CreateShadeBrush(baseColor, new Point(0.5, 0.25)), null, backgroundGeometry);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.SemicircularThinRim:
						radius = this.Radius - (stepSize * 0.6);
						// Inset only 0.6 steps, matching the single-layer thin rim drawn by
						// RenderFrameRim.
						backgroundGeometry = FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius));
						if (isBackgroundEffectEnabled)
							drawingContext.DrawGeometry(CreateShadeBrush(baseColor, new Point(0.25, 0.25)), CreateShadePen(baseColor, stepSize), backgroundGeometry);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.SemicircularRoundedRectangle:
						radius = this.Radius - (stepSize * 1.35);
						// SemicircularRoundedRectangle and SemicircularClippedRectangle share the
						// 1.35-step inset and differ only in the shade brush's center point.
						backgroundGeometry = FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius));
						if (isBackgroundEffectEnabled)
							drawingContext.DrawGeometry(CreateShadeBrush(baseColor, new Point(0.25, 0.25)), CreateShadePen(baseColor, stepSize), backgroundGeometry);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
					case CircularFrameType.SemicircularClippedRectangle:
						radius = this.Radius - (stepSize * 1.35);
						backgroundGeometry = FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius));
						if (isBackgroundEffectEnabled)
							drawingContext.DrawGeometry(CreateShadeBrush(baseColor, new Point(0.5, 0.25)), CreateShadePen(baseColor, stepSize), backgroundGeometry);
						else
							drawingContext.DrawGeometry(this.Background, null, backgroundGeometry);
						break;
				}
			}
		}

		/// <summary>
		/// Draws the frame rim.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to use to draw.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual void RenderFrameRim(DrawingContext drawingContext) {
			// Uses the same center and thirteen-step unit as RenderFrameBackground, so rim layers
			// and background insets line up. Nothing is drawn for None or for unlisted types.
			if (CircularFrameType.None != this.FrameType) {
				Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
				double stepSize = this.Radius / 13;
				double radius = 0;
				double cornerRadius = 0;
				bool isRimEffectEnabled = false;
				Color baseColor = Colors.Transparent;
				Geometry rimGeometry = null;

				// Get the base color
				SolidColorBrush rimBrush = this.RimBrush as SolidColorBrush;
				// Rim effects likewise need RimBrush to be a SolidColorBrush and
				// IsRimEffectEnabled to be set. Otherwise RimBrush is drawn flat over rimGeometry.
				if (null != rimBrush) {
					isRimEffectEnabled = this.IsRimEffectEnabled;
					baseColor = rimBrush.Color;
				}
				
				// Render the appropriate frame type
				switch (this.FrameType) {
					case CircularFrameType.CircularOrb:
						// The outer layer fills the full Radius. The smaller ellipses painted
						// after it cover its middle, so each layer stays visible only as a ring.
						rimGeometry = new EllipseGeometry(center, this.Radius, this.Radius);
						if (isRimEffectEnabled) {
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 4f), LinearGradientType.TopLeftToBottomRight), null, rimGeometry);

							// The layers are the full circle, then a reversed gradient at 0.6
							// steps, then a lighter one at 0.8 steps. For Radius 100 the visible
							// rings are about 4.62 and 1.54 units wide, and the background later
							// covers everything inside 2.8 steps.
							radius = this.Radius - (stepSize * 0.6);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft), null, new EllipseGeometry(center, radius, radius));

							radius = this.Radius - (stepSize * 0.8);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 1f), LinearGradientType.TopLeftToBottomRight), null, new EllipseGeometry(center, radius, radius));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.RoundedRectangle:
						// Corner radius is 10% of the side length: a 200 × 200 square for Radius
						// 100 gets 20-unit corners.
						cornerRadius = this.Radius * 2 * 0.1;
						rimGeometry = new RectangleGeometry(new Rect(center.X - this.Radius, center.Y - this.Radius, this.Radius * 2, this.Radius * 2), cornerRadius, cornerRadius);
						if (isRimEffectEnabled) {
							Brush outerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight);
							drawingContext.DrawGeometry(outerBrush, null, rimGeometry);

							// The inner square is inset 0.2 steps, about 1.54 units for Radius
							// 100. Its corners are rescaled to 10% of its own side, about 19.69.
							radius = this.Radius - (stepSize * 0.2);
							cornerRadius = radius * 2 * 0.1;
							Brush innerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft);
							drawingContext.DrawGeometry(innerBrush, null, new RectangleGeometry(new Rect(center.X - radius, center.Y - radius, radius * 2, radius * 2), cornerRadius, cornerRadius));

							// Circles inscribed in the two squares are painted with the same two
							// brushes. The square corners keep their shading, and the background
							// at 1.2 steps covers the round interior.
							drawingContext.DrawGeometry(outerBrush, null, new EllipseGeometry(center, this.Radius, this.Radius));
							drawingContext.DrawGeometry(innerBrush, null, new EllipseGeometry(center, radius, radius));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.ClippedRectangle:
						cornerRadius = this.Radius * 2 * 0.1;
						// Same sizes as RoundedRectangle, but both outlines are built by
						// RoundedRectangleShape rather than RectangleGeometry.
						rimGeometry = FrameGeometryBase.CreateGeometry(new RoundedRectangleShape(new Rect(center.X - this.Radius, center.Y - this.Radius, this.Radius * 2, this.Radius * 2), cornerRadius, cornerRadius, true));
						if (isRimEffectEnabled) {
							Brush outerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight);
							drawingContext.DrawGeometry(outerBrush, null, rimGeometry);

							radius = this.Radius - (stepSize * 0.2);
							cornerRadius = radius * 2 * 0.1;
							Brush innerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft);
							drawingContext.DrawGeometry(innerBrush, null, FrameGeometryBase.CreateGeometry(new RoundedRectangleShape(new Rect(center.X - radius, center.Y - radius, radius * 2, radius * 2), cornerRadius, cornerRadius, true)));

							drawingContext.DrawGeometry(outerBrush, null, new EllipseGeometry(center, this.Radius, this.Radius));
							drawingContext.DrawGeometry(innerBrush, null, new EllipseGeometry(center, radius, radius));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.CircularThickRim:
						rimGeometry = new EllipseGeometry(center, this.Radius, this.Radius);
						if (isRimEffectEnabled) {
							// The three layers sit at the full radius, 0.8 steps and 1.2 steps in.
							// The last uses a top-to-bottom gradient and stays visible between 1.2
							// steps and the background's 1.6 steps.
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 4f), LinearGradientType.TopLeftToBottomRight), null, rimGeometry);

							radius = this.Radius - (stepSize * 0.8);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft), null, new EllipseGeometry(center, radius, radius));

							radius = this.Radius - (stepSize * 1.2);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 1f), LinearGradientType.TopToBottom), null, new EllipseGeometry(center, radius, radius));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.CircularTopGradient:
					case CircularFrameType.CircularEclipseShade:
						// Both frame types share one ellipse rim; only their backgrounds differ.
						rimGeometry = new EllipseGeometry(center, this.Radius, this.Radius);
						// The effect is a single full-radius ellipse whose gradient runs from a
						// lighter top to a darker bottom. The background's 0.6-step inset leaves
						// its outer band visible.
						if (isRimEffectEnabled)
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 5f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopToBottom, 1), null, rimGeometry);
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.CircularThickRimEclipse:
						rimGeometry = new EllipseGeometry(center, this.Radius, this.Radius);
						if (isRimEffectEnabled) {
							// The layers sit at 0, 0.4 and 1.2 steps. The background at 1.8 steps
							// leaves the last ring 0.6 steps wide.
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 4f), LinearGradientType.TopLeftToBottomRight), null, rimGeometry);

							radius = this.Radius - (stepSize * 0.4);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 2f), ColorShades.Darker(baseColor, 1f), LinearGradientType.TopToBottom, 1), null, new EllipseGeometry(center, radius, radius));

							radius = this.Radius - (stepSize * 1.2);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 2f), ColorShades.Darker(baseColor, 1f), LinearGradientType.TopLeftToBottomRight), null, new EllipseGeometry(center, radius, radius));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.CircularDarkEdge:
						// A single full-radius ellipse; with the effect on, this frame's
						// background adds a dark radial edge.
						rimGeometry = new EllipseGeometry(center, this.Radius, this.Radius);
						if (isRimEffectEnabled)
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 4f), LinearGradientType.TopLeftToBottomRight), null, rimGeometry);
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.CircularGear:
						// Tooth height is a fixed 5 units that does not scale with Radius, so the
						// teeth take a larger share of small gauges. The gear is bounded by a
						// square 2 × Radius on a side.
						double toothHeight = 5;
						rimGeometry = FrameGeometryBase.CreateGeometry(new GearShape(new Rect(center.X - this.Radius, center.Y - this.Radius, this.Radius * 2, this.Radius * 2), toothHeight, 12));
						if (isRimEffectEnabled) {
							// This ellipse sits 3 units inside Radius and is drawn before the gear
							// geometry. The gear fill and its 1-unit base-color outline paint over
							// it wherever the two overlap.
							radius = this.Radius - (toothHeight - 2);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 4f), LinearGradientType.TopLeftToBottomRight), null, new EllipseGeometry(center, radius, radius));

							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft), new Pen(new SolidColorBrush(baseColor), 1), rimGeometry);

							// The inner ring at 1.6 steps is painted last, and the background then
							// covers everything inside 1.8 steps.
							radius = this.Radius - (stepSize * 1.6);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 0f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight), null, new EllipseGeometry(center, radius, radius));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.FanRoundedRectangle:
						cornerRadius = this.Radius * 2 * 0.1;
						// Fan rims are boxes two-thirds as tall as they are wide, anchored at
						// center.Y − Radius. For Radius 100 the box is 200 × 133.33 and ends 33.33
						// below the center.
						rimGeometry = new RectangleGeometry(new Rect(center.X - this.Radius, center.Y - this.Radius, this.Radius * 2, this.Radius * 2 * 2 / 3), cornerRadius, cornerRadius);
						if (isRimEffectEnabled) {
							Brush outerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight);
							drawingContext.DrawGeometry(outerBrush, null, rimGeometry);

							radius = this.Radius - (stepSize * 0.2);
							cornerRadius = radius * 2 * 0.1;
							Brush innerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft);
							// The inner box is inset 0.2 steps with rescaled corners, and its
							// height keeps two-thirds of its own width.
							drawingContext.DrawGeometry(innerBrush, null, new RectangleGeometry(new Rect(center.X - radius, center.Y - radius, radius * 2, radius * 2 * 2 / 3), cornerRadius, cornerRadius));

							// Two FanShape layers at 0.6 and 0.8 steps reuse the outer and inner
							// brushes. The background FanShape at 1.15 steps covers their
							// interior.
							radius = this.Radius - (stepSize * 0.6);
							drawingContext.DrawGeometry(outerBrush, null, FrameGeometryBase.CreateGeometry(new FanShape(center, radius)));

							radius = this.Radius - (stepSize * 0.8);
							drawingContext.DrawGeometry(innerBrush, null, FrameGeometryBase.CreateGeometry(new FanShape(center, radius)));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.FanClippedRectangle:
						// The clipped fan uses 7% corners instead of 10%, which is 14 units for
						// Radius 100.
						cornerRadius = this.Radius * 2 * 0.07;
						rimGeometry = FrameGeometryBase.CreateGeometry(new RoundedRectangleShape(new Rect(center.X - this.Radius, center.Y - this.Radius, this.Radius * 2, this.Radius * 2 * 2 / 3), cornerRadius, cornerRadius, true));
						if (isRimEffectEnabled) {
							Brush outerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight);
							drawingContext.DrawGeometry(outerBrush, null, rimGeometry);

							radius = this.Radius - (stepSize * 0.2);
							cornerRadius = radius * 2 * 0.07;
							Brush innerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft);
							drawingContext.DrawGeometry(innerBrush, null, FrameGeometryBase.CreateGeometry(new RoundedRectangleShape(new Rect(center.X - radius, center.Y - radius, radius * 2, radius * 2 * 2 / 3), cornerRadius, cornerRadius, true)));

							radius = this.Radius - (stepSize * 0.6);
							drawingContext.DrawGeometry(outerBrush, null, FrameGeometryBase.CreateGeometry(new FanShape(center, radius)));

							radius = this.Radius - (stepSize * 0.8);
							drawingContext.DrawGeometry(innerBrush, null, FrameGeometryBase.CreateGeometry(new FanShape(center, radius)));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.SemicircularThickRim:
						// A semicircle rim at full Radius plus an inner layer at 0.8 steps. The
						// background at 1.2 steps leaves 0.4 steps of the inner layer showing.
						rimGeometry = FrameGeometryBase.CreateGeometry(new SemicircleShape(center, this.Radius));
						if (isRimEffectEnabled) {
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight), null, rimGeometry);

							radius = this.Radius - (stepSize * 0.8);
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft), null, FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius)));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.SemicircularThinRim:
						// A single-layer rim; the background at 0.6 steps leaves its outer 0.6
						// steps showing.
						rimGeometry = FrameGeometryBase.CreateGeometry(new SemicircleShape(center, this.Radius));
						if (isRimEffectEnabled)
							drawingContext.DrawGeometry(LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight), null, rimGeometry);
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.SemicircularRoundedRectangle:
						cornerRadius = this.Radius * 2 * 0.1;
						// The box height is 0.75 of its width, so for Radius 100 it spans 200 ×
						// 150 and reaches 50 below the center.
						rimGeometry = new RectangleGeometry(new Rect(center.X - this.Radius, center.Y - this.Radius, this.Radius * 2, this.Radius * 2 * 0.75), cornerRadius, cornerRadius);
						if (isRimEffectEnabled) {
							Brush outerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight);
							drawingContext.DrawGeometry(outerBrush, null, rimGeometry);

							radius = this.Radius - (stepSize * 0.2);
							cornerRadius = radius * 2 * 0.1;
							Brush innerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft);
							drawingContext.DrawGeometry(innerBrush, null, new RectangleGeometry(new Rect(center.X - radius, center.Y - radius, radius * 2, radius * 2 * 0.75), cornerRadius, cornerRadius));

							// Semicircle layers sit at 0.8 and 1 step, and the background at 1.35
							// steps covers their inside.
							radius = this.Radius - (stepSize * 0.8);
							drawingContext.DrawGeometry(outerBrush, null, FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius)));

							radius = this.Radius - (stepSize * 1);
							drawingContext.DrawGeometry(innerBrush, null, FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius)));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
					case CircularFrameType.SemicircularClippedRectangle:
						// Uses 7% corners with the 0.75 height ratio, drawn through
						// RoundedRectangleShape.
						cornerRadius = this.Radius * 2 * 0.07;
						rimGeometry = FrameGeometryBase.CreateGeometry(new RoundedRectangleShape(new Rect(center.X - this.Radius, center.Y - this.Radius, this.Radius * 2, this.Radius * 2 * 0.75), cornerRadius, cornerRadius, true));
						if (isRimEffectEnabled) {
							Brush outerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.TopLeftToBottomRight);
							drawingContext.DrawGeometry(outerBrush, null, rimGeometry);

							radius = this.Radius - (stepSize * 0.2);
							cornerRadius = radius * 2 * 0.07;
							Brush innerBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 2f), LinearGradientType.BottomRightToTopLeft);
							drawingContext.DrawGeometry(innerBrush, null, FrameGeometryBase.CreateGeometry(new RoundedRectangleShape(new Rect(center.X - radius, center.Y - radius, radius * 2, radius * 2 * 0.75), cornerRadius, cornerRadius, true)));

							radius = this.Radius - (stepSize * 0.8);
							drawingContext.DrawGeometry(outerBrush, null, FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius)));

							radius = this.Radius - (stepSize * 1);
							drawingContext.DrawGeometry(innerBrush, null, FrameGeometryBase.CreateGeometry(new SemicircleShape(center, radius)));
						}
						else
							drawingContext.DrawGeometry(this.RimBrush, null, rimGeometry);
						break;
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Creates a radial shading brush based on the specified color.
		/// </summary>
		/// <param name="baseColor">The base color.</param>
		/// <param name="origin">The gradient origin and center.</param>
		/// <returns>A <see cref="RadialGradientBrush"/> object.</returns>
		private static RadialGradientBrush CreateShadeBrush(Color baseColor, Point origin) {
			// Origin and center are the same point, with relative radius 1. The gradient runs
			// darkest at that point, lightest at offset 0.5, and reaches the plain base color at
			// offset 1.
			RadialGradientBrush shadeBrush = new RadialGradientBrush();
			shadeBrush.GradientOrigin = shadeBrush.Center = origin;
			shadeBrush.RadiusX = shadeBrush.RadiusY = 1;
			shadeBrush.GradientStops.Add(new GradientStop(ColorShades.Darker(baseColor, 5f), 0));
			shadeBrush.GradientStops.Add(new GradientStop(ColorShades.Lighter(baseColor, 3f), 0.5));
			shadeBrush.GradientStops.Add(new GradientStop(baseColor, 1));
			return shadeBrush;
		}

		/// <summary>
		/// Creates the outline pen used with the radial shading brush.
		/// </summary>
		/// <param name="baseColor">The base color.</param>
		/// <param name="stepSize">The step size of the frame.</param>
		/// <returns>A <see cref="Pen"/> object.</returns>
		private static Pen CreateShadePen(Color baseColor, double stepSize) {
			Pen shadePen = new Pen();
			shadePen.Brush = LinearGradientBrushExtension.CreateBrush(ColorShades.Darker(baseColor, 2f), ColorShades.Lighter(baseColor, 0f), LinearGradientType.BottomRightToTopLeft);
			// Thickness scales with Radius as 0.3 steps, about 2.31 units for Radius 100.
			shadePen.Thickness = stepSize * 0.3;
			return shadePen;
		}

		/// <summary>
		/// Draws a cup shaped background with a top right highlight reflection.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to use to draw.</param>
		/// <param name="geometry">The background geometry.</param>
		/// <param name="baseColor">The base color.</param>
		/// <param name="stepSize">The step size of the frame.</param>
		private static void RenderCupEffect(DrawingContext drawingContext, Geometry geometry, Color baseColor, double stepSize) {
			// The base fill fades from white to the base color from top to bottom and is outlined
			// by a pen 0.3 steps thick.
			Brush cupBrush = LinearGradientBrushExtension.CreateBrush(Colors.White, baseColor, LinearGradientType.TopToBottom);

			Pen cupFramePen = new Pen();
			cupFramePen.Brush = LinearGradientBrushExtension.CreateBrush(baseColor, ColorShades.Lighter(baseColor, 7f), LinearGradientType.BottomRightToTopLeft);
			cupFramePen.Thickness = stepSize * 0.3;

			// The reflection below is painted over this fill on the same geometry, so the order of
			// the two calls matters.
			drawingContext.DrawGeometry(cupBrush, cupFramePen, geometry);

			// Highlight reflection
			RadialGradientBrush cupReflection = new RadialGradientBrush();
			// The reflection is centred toward the upper right at (0.75, 0.25), with relative
			// radius 1.
			cupReflection.GradientOrigin = cupReflection.Center = new Point(0.75, 0.25);
			cupReflection.RadiusX = cupReflection.RadiusY = 1;
			cupReflection.GradientStops.Add(new GradientStop(ColorShades.Darker(baseColor, 2.5f, 200), 0));
			cupReflection.GradientStops.Add(new GradientStop(ColorShades.Lighter(baseColor, 7f, 200), 0.3));
			cupReflection.GradientStops.Add(new GradientStop(baseColor, 1));

			drawingContext.DrawGeometry(cupReflection, null, geometry);
		}

		/// <summary>
		/// Draws an eclipse shaded background with an upper inner circle.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> to use to draw.</param>
		/// <param name="geometry">The background geometry.</param>
		/// <param name="center">The center of the gauge.</param>
		/// <param name="radius">The radius of the background geometry.</param>
		/// <param name="baseColor">The base color.</param>
		/// <param name="stepSize">The step size of the frame.</param>
		private static void RenderEclipseEffect(DrawingContext drawingContext, Geometry geometry, Point center, double radius, Color baseColor, double stepSize) {
			// One brush is shared by the full background and the upper inner circle, so both carry
			// the same gradient.
			Brush eclipseBrush = LinearGradientBrushExtension.CreateBrush(ColorShades.Lighter(baseColor, 3f), ColorShades.Darker(baseColor, 5f), LinearGradientType.TopLeftToBottomRight);
			drawingContext.DrawGeometry(eclipseBrush, null, geometry);

			// The inner circle has half the background radius and is centred halfRadius above the
			// center, so it touches both the background's top edge and the gauge center. For
			// radius 95.38 that is a 47.69-unit circle centred 47.69 units above the center.
			double halfRadius = radius / 2;
			drawingContext.DrawGeometry(eclipseBrush, null, new EllipseGeometry(new Point(center.X, center.Y - halfRadius), halfRadius, halfRadius));

			// Cornea
			RadialGradientBrush litFacade = new RadialGradientBrush();
			// This brush is painted last over the whole background, after both fills, and its
			// 0.3-step pen provides the only outline of the eclipse frame.
			litFacade.GradientOrigin = litFacade.Center = new Point(0.5, 0.25);
			litFacade.RadiusX = litFacade.RadiusY = 1;
			litFacade.GradientStops.Add(new GradientStop(ColorShades.Darker(baseColor, 2.5f, 50), 0));
			litFacade.GradientStops.Add(new GradientStop(ColorShades.Lighter(baseColor, 7f, 50), 0.3));
			litFacade.GradientStops.Add(new GradientStop(ColorShades.Lighter(baseColor, 3f, 100), 1));

			Pen litFacadePen = new Pen();
			litFacadePen.Brush = LinearGradientBrushExtension.CreateBrush(baseColor, ColorShades.Lighter(baseColor, 7f, 100), LinearGradientType.TopLeftToBottomRight);
			litFacadePen.Thickness = stepSize * 0.3;

			drawingContext.DrawGeometry(litFacade, litFacadePen, geometry);
		}

		#endregion
	}
}
