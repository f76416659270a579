using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;


namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	///////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Renders a tab for a document window.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DocumentTabDecorator : Decorator {

		#region Static Fields
	
		/// <summary>
		/// Identifies the <see cref="BackgroundHover"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundHoverProperty = DependencyProperty.Register(nameof(BackgroundHover), typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		/// <summary>
		/// Identifies the <see cref="BackgroundNormal"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundNormalProperty = DependencyProperty.Register(nameof(BackgroundNormal), typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		/// <summary>
		/// Identifies the <see cref="BackgroundSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundSelectedProperty = DependencyProperty.Register(nameof(BackgroundSelected), typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		/// <summary>
		/// Identifies the <see cref="BorderBrushHover"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushHoverProperty = DependencyProperty.Register(nameof(BorderBrushHover), typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		/// <summary>
		/// Identifies the <see cref="BorderBrushNormal"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushNormalProperty = DependencyProperty.Register(nameof(BorderBrushNormal), typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		/// <summary>
		/// Identifies the <see cref="BorderBrushSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushSelectedProperty = DependencyProperty.Register(nameof(BorderBrushSelected), typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		private static readonly DependencyProperty IsMouseOverBoundsProperty = DependencyProperty.Register(nameof(IsMouseOverBounds), typeof(bool), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the IsSelected dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

		#endregion
	
		#region Constructors and Destructor

		/// <summary>
		/// Initializes the <see cref="DocumentTabDecorator"/> type.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DocumentTabDecorator() {
			// Override metadata
			TabbedMdiHost.TabPlacementProperty.OverrideMetadata(typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.AffectsRender));
		}
		
		#endregion

		#region Methods

		private PathGeometry GetPathFigure(int bottomInset, bool hasLeftLineSegment, bool hasTopLineSegment, bool hasRightLineSegment) {
			PathGeometry result = new PathGeometry();

			// Add figures
			PathFigure pathFigure = new PathFigure();

			// Figure start point
			Point startPoint;
			if (hasLeftLineSegment)
				startPoint = new Point(-bottomInset, ActualHeight + bottomInset);
			else
				startPoint = new Point(ActualWidth - 3.5, 0.5);
			pathFigure.StartPoint = startPoint;

			// Figure segments
			if (hasLeftLineSegment) {
				pathFigure.Segments.Add(new LineSegment(new Point(ActualHeight - 4.5, 2.5), true));
				pathFigure.Segments.Add(new LineSegment(new Point(ActualHeight, 0.5), true));
			}
			if (hasTopLineSegment) pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - 3.5, 0.5), true));
			if (hasRightLineSegment) {
				pathFigure.Segments.Add(new ArcSegment(new Point(ActualWidth - 0.5, 3.5), new Size(4, 4), 0, false, SweepDirection.Clockwise, true));
				pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - 0.5, ActualHeight + bottomInset), true));
			}
			
			// Add
			result.Figures.Add(pathFigure);
			
			// Geometry
			return result;
		}

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system. The rendering instructions for this element are not used directly when this method is invoked, and are instead preserved for later asynchronous use by layout and drawing.
		/// </summary>
		/// <param name="finalSize">The final size that the element should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size that is used after the element is arranged in layout.
		/// </returns>
		protected override Size ArrangeOverride(System.Windows.Size finalSize) {
			if (Child != null) {
				// Align the child to the right edge
				Rect tabItemArrangeRect = new Rect(Math.Max(finalSize.Width - Child.DesiredSize.Width, 0), 0, this.Child.DesiredSize.Width, finalSize.Height);
				Child.Arrange(tabItemArrangeRect);
			}

			return finalSize;
		}

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="FrameworkElement"/>-derived class.
		/// </summary>
		/// <param name="constraint">The available size that was given by the parent layout system. This is often (0,0), which means "return size that represents a reasonable object size".</param>
		/// <returns>
		/// The size that the <see cref="Decorator"/> determines it needs during layout, based on its calculations of its child elements.
		/// </returns>
		protected override Size MeasureOverride(System.Windows.Size constraint) {
			// Measure TabItem's natural size
			if (this.Child != null) {
				Child.Measure(constraint);
				return new Size(this.Child.DesiredSize.Width + this.Child.DesiredSize.Height, Child.DesiredSize.Height);
			}

			return new Size(0, 0);
		}
		
		/// <summary>
		/// Called before the <see cref="UIElement.MouseLeave"/> event occurs.
		/// </summary>
		/// <param name="e">An <see cref="MouseEventArgs"/> that contains the event data.</param>
		/// <remarks>If you override <see cref="OnMouseLeave"/> in a derived class, be sure to call the base class's <see cref="OnMouseLeave"/> method so that registered delegates receive the event.</remarks>
		protected override void OnMouseLeave(MouseEventArgs e) {
			if (IsMouseOverBounds) IsMouseOverBounds = false;
			base.OnMouseLeave(e);
		}
		
		/// <summary>
		/// Called before the <see cref="UIElement.MouseMove"/> event occurs.
		/// </summary>
		/// <param name="e">An <see cref="MouseEventArgs"/> that contains the event data.</param>
		/// <remarks>If you override <see cref="OnMouseMove"/> in a derived class, be sure to call the base class's <see cref="OnMouseMove"/> method so that registered delegates receive the event.</remarks>
		protected override void OnMouseMove(MouseEventArgs e) {
			bool isMouseOverBounds = QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.IsMouseOver(this, e);
			if (IsMouseOverBounds != isMouseOverBounds) IsMouseOverBounds = isMouseOverBounds;
			base.OnMouseMove(e);
		}

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system. The rendering instructions for this element are not used directly when this method is invoked, and are instead preserved for later asynchronous use by layout and drawing.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			TabPlacement tabPlacement = TabbedMdiHost.GetTabPlacement(this);
			if (tabPlacement == TabPlacement.Bottom) {
				ScaleTransform scaleTransform = new ScaleTransform(1, -1);
				scaleTransform.CenterY = ActualHeight / 2;
				drawingContext.PushTransform(scaleTransform);
			}

			PathGeometry pathFigure;
			if (IsSelected) {
				// Fill background
				pathFigure = GetPathFigure(2, true, true, true);
				drawingContext.DrawGeometry(BackgroundSelected, new Pen(System.Windows.Media.Brushes.Transparent, 1), pathFigure);
				// Draw selected tab border
				pathFigure = GetPathFigure(1, true, true, true);

				drawingContext.DrawGeometry(null, new Pen(BorderBrushSelected, 1), pathFigure);

				// Draw left & right shadow lines
				pathFigure = GetPathFigure(-1, true, false, false);
				drawingContext.PushTransform(new TranslateTransform(0, 1));
				drawingContext.DrawGeometry(null, new Pen(System.Windows.Media.Brushes.White, 1), pathFigure);
				drawingContext.Pop();

				pathFigure = GetPathFigure(-1, false, false, true);
				drawingContext.PushTransform(new TranslateTransform(-1, 1));
				drawingContext.DrawGeometry(null, new Pen(System.Windows.Media.Brushes.White, 1), pathFigure);
				drawingContext.Pop();
			}
			else {
				// Draw tab border
				pathFigure = GetPathFigure(0, true, true, true);

				if (IsMouseOverBounds) {
					// Hover
					drawingContext.DrawGeometry(BackgroundHover, new Pen(BorderBrushHover, 1), pathFigure);
				}
				else {
					// Normal
					drawingContext.DrawGeometry(BackgroundNormal, new Pen(BorderBrushNormal, 1), pathFigure);
				}

				// Draw left & right shadow lines
				pathFigure = GetPathFigure(-1, true, false, false);
				drawingContext.PushTransform(new TranslateTransform(0, 1));
				drawingContext.DrawGeometry(null, new Pen(System.Windows.Media.Brushes.White, 1), pathFigure);
				drawingContext.Pop();

				pathFigure = GetPathFigure(-1, false, false, true);
				drawingContext.PushTransform(new TranslateTransform(-1, 1));
				if (IsMouseOverBounds) {
					drawingContext.DrawGeometry(null, new Pen(System.Windows.Media.Brushes.White, 1), pathFigure);
				}
				else {
					drawingContext.PushOpacity(0.3);
					drawingContext.DrawGeometry(null, new Pen(BorderBrushNormal, 1), pathFigure);
					drawingContext.Pop();
				}
				drawingContext.Pop();
			}

			if (tabPlacement == TabPlacement.Bottom) {
				drawingContext.Pop();
			}

			VisualXSnappingGuidelines = new DoubleCollection(new double[] { 0, this.ActualWidth} );
			VisualYSnappingGuidelines = new DoubleCollection(new double[] { 0, this.ActualHeight } );

		}
		#endregion

		#region Properties

		#region BackgroundHover

		/// <summary>
		/// Gets or sets the brush to use for the background when the mouse is hovering over the window tab.
		/// </summary>
		public Brush BackgroundHover {
			get { return (Brush)GetValue(BackgroundHoverProperty); }
			set { SetValue(BackgroundHoverProperty, value); }
		}

		#endregion

		#region BackgroundNormal

		/// <summary>
		/// Gets or sets the brush to use for the tab's background.
		/// </summary>
		public Brush BackgroundNormal {
			get { return (Brush)GetValue(BackgroundNormalProperty); }
			set { SetValue(BackgroundNormalProperty, value); }
		}

		#endregion

		#region BackgroundSelected

		/// <summary>
		/// Gets or sets the brush to use for the background when the window tab is selected.
		/// </summary>
		public Brush BackgroundSelected {
			get { return (Brush)GetValue(BackgroundSelectedProperty); }
			set { SetValue(BackgroundSelectedProperty, value); }
		}

		#endregion

		#region BorderBrushHover

		/// <summary>
		/// Gets or sets the brush to use for the tab's border when the mouse is hovering over the tab.
		/// </summary>
		public Brush BorderBrushHover {
			get { return (Brush)GetValue(BorderBrushHoverProperty); }
			set { SetValue(BorderBrushHoverProperty, value); }
		}

		#endregion
		
		#region BorderBrushNormal

		/// <summary>
		/// Gets or sets the brush to use for the tab's border.
		/// </summary>
		public Brush BorderBrushNormal {
			get { return (Brush)GetValue(BorderBrushNormalProperty); }
			set { SetValue(BorderBrushNormalProperty, value); }
		}

		#endregion

		#region BorderBrushSelected

		/// <summary>
		/// Gets or sets the brush to use for the tab's border when the window tab is selected.
		/// </summary>
		public Brush BorderBrushSelected {
			get { return (Brush)GetValue(BorderBrushSelectedProperty); }
			set { SetValue(BorderBrushSelectedProperty, value); }
		}

		#endregion

		private bool IsMouseOverBounds {
			get { return (bool)GetValue(IsMouseOverBoundsProperty); }
			set { SetValue(IsMouseOverBoundsProperty, value); }
		}

		#region IsSelected

		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="TabItem"/> is currently the selected tab of the <see cref="TabControl"/>.
		/// </summary>
		/// <value><c>true</c> if the <see cref="TabItem"/> is currently the selected tab of the <see cref="TabControl"/>; otherwise, <c>false</c>.</value>
		public bool IsSelected {
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}

		#endregion

		#endregion
	
	}
}
