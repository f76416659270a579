using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

/// <summary>
/// Shows the dock guides and the drop preview over one element of the layout while a window is dragged, in an
/// adorner of the element, and tells which guide the mouse is on.
/// </summary>
internal class DockGuideManager {

	private readonly UIElement element;
	private GuideAdorner adorner;
	private UIElement guide;
	private UIElement[] edgeGuides;
	private UIElement preview;

	/// <summary>
	/// Initializes a new instance of the <see cref="DockGuideManager"/> class.
	/// </summary>
	/// <param name="element">The element the guides are shown over.</param>
	internal DockGuideManager(UIElement element) {
		this.element = element;
	}

	/// <summary>
	/// Removes the guides and the preview from the element.
	/// </summary>
	internal void Detach() {
		if (this.adorner != null) {
			AdornerLayer layer = AdornerLayer.GetAdornerLayer(this.element);
			if (layer != null)
				layer.Remove(this.adorner);
			this.adorner = null;
		}
		this.guide = null;
		this.edgeGuides = null;
		this.preview = null;
	}

	/// <summary>
	/// Returns whether edge guides were given to the element.
	/// </summary>
	internal bool HasEdgeGuides() {
		return (this.edgeGuides != null);
	}

	/// <summary>
	/// Returns whether a center guide was given to the element.
	/// </summary>
	internal bool HasGuide() {
		return (this.guide != null);
	}

	/// <summary>
	/// Returns the direction of the visible guide the mouse is on, or <see cref="Direction.None"/>.
	/// </summary>
	/// <param name="e">The mouse event data.</param>
	internal Direction ResolveDirection(MouseEventArgs e) {
		List<UIElement> guides = new List<UIElement>();
		if (this.guide != null)
			guides.Add(this.guide);
		if (this.edgeGuides != null)
			guides.AddRange(this.edgeGuides);
		foreach (UIElement candidate in guides) {
			IDirectionResolver resolver = candidate as IDirectionResolver;
			if ((resolver == null) || (candidate.Visibility != Visibility.Visible))
				continue;
			Direction direction = resolver.ResolveDirection(e);
			if (direction != Direction.None)
				return direction;
		}
		return Direction.None;
	}

	/// <summary>
	/// Gives the element its edge guides.
	/// </summary>
	internal void SetEdgeGuides(UIElement[] guides) {
		this.edgeGuides = guides;
		foreach (UIElement edgeGuide in guides)
			this.Adorner.Add(edgeGuide, Visibility.Collapsed);
	}

	/// <summary>
	/// Shows or hides the edge guides.
	/// </summary>
	internal void SetEdgeGuidesVisible(bool visible) {
		if (this.edgeGuides == null)
			return;
		foreach (UIElement edgeGuide in this.edgeGuides)
			edgeGuide.Visibility = (visible ? Visibility.Visible : Visibility.Collapsed);
	}

	/// <summary>
	/// Gives the element its center guide.
	/// </summary>
	internal void SetGuide(UIElement guide) {
		this.guide = guide;
		this.Adorner.Add(guide, Visibility.Collapsed);
	}

	/// <summary>
	/// Shows or hides the center guide.
	/// </summary>
	internal void SetGuideVisible(bool visible) {
		if (this.guide != null)
			this.guide.Visibility = (visible ? Visibility.Visible : Visibility.Collapsed);
	}

	/// <summary>
	/// Shows or hides the drop preview.
	/// </summary>
	internal void SetIsActive(bool isActive) {
		if (this.preview != null)
			this.preview.Visibility = (isActive ? Visibility.Visible : Visibility.Collapsed);
	}

	/// <summary>
	/// Shows the specified drop preview over the specified part of the element.
	/// </summary>
	/// <param name="preview">The preview element.</param>
	/// <param name="bounds">Where the window would be placed, relative to the element.</param>
	internal void ShowPreview(UIElement preview, Rect bounds) {
		if (this.preview != null)
			this.Adorner.Remove(this.preview);
		this.preview = preview;
		FrameworkElement frameworkElement = preview as FrameworkElement;
		if (frameworkElement != null) {
			frameworkElement.Width = bounds.Width;
			frameworkElement.Height = bounds.Height;
		}
		Canvas.SetLeft(preview, bounds.X);
		Canvas.SetTop(preview, bounds.Y);
		this.Adorner.Add(preview, Visibility.Visible);
		Panel.SetZIndex(preview, -1);
	}

	private GuideAdorner Adorner {
		get {
			if (this.adorner == null) {
				this.adorner = new GuideAdorner(this.element);
				AdornerLayer layer = AdornerLayer.GetAdornerLayer(this.element);
				if (layer != null)
					layer.Add(this.adorner);
			}
			return this.adorner;
		}
	}

	/// <summary>
	/// Hosts the guides and the preview over the adorned element: the preview where it is put, the edge guides in the
	/// middle of the element's edges and the center guide in its middle.
	/// </summary>
	private sealed class GuideAdorner : Adorner {

		private readonly Canvas canvas = new Canvas();

		internal GuideAdorner(UIElement adornedElement) : base(adornedElement) {
			this.AddVisualChild(this.canvas);
		}

		internal void Add(UIElement child, Visibility visibility) {
			child.Visibility = visibility;
			this.canvas.Children.Add(child);
			this.InvalidateArrange();
		}

		internal void Remove(UIElement child) {
			this.canvas.Children.Remove(child);
		}

		protected override int VisualChildrenCount {
			get { return 1; }
		}

		protected override Visual GetVisualChild(int index) {
			return this.canvas;
		}

		protected override Size MeasureOverride(Size constraint) {
			this.canvas.Measure(this.AdornedElement.RenderSize);
			foreach (UIElement child in this.canvas.Children)
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			return this.AdornedElement.RenderSize;
		}

		protected override Size ArrangeOverride(Size finalSize) {
			Size size = this.AdornedElement.RenderSize;
			foreach (UIElement child in this.canvas.Children) {
				Size desired = child.DesiredSize;
				double centerX = (size.Width - desired.Width) / 2;
				double centerY = (size.Height - desired.Height) / 2;
				if (child is DockGuideLeft) {
					Canvas.SetLeft(child, 0);
					Canvas.SetTop(child, centerY);
				}
				else if (child is DockGuideTop) {
					Canvas.SetLeft(child, centerX);
					Canvas.SetTop(child, 0);
				}
				else if (child is DockGuideRight) {
					Canvas.SetLeft(child, size.Width - desired.Width);
					Canvas.SetTop(child, centerY);
				}
				else if (child is DockGuideBottom) {
					Canvas.SetLeft(child, centerX);
					Canvas.SetTop(child, size.Height - desired.Height);
				}
				else if (child is DockGuideCross) {
					Canvas.SetLeft(child, centerX);
					Canvas.SetTop(child, centerY);
				}
			}
			this.canvas.Arrange(new Rect(size));
			return size;
		}
	}
}
