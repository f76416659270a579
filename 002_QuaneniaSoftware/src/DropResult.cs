using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Represents where a dragged window would be dropped: an element of the layout and the side of it.
/// </summary>
internal class DropResult {

	/// <summary>
	/// The result of a drag over no target.
	/// </summary>
	internal static readonly DropResult None = new DropResult(null, Direction.None);

	private readonly UIElement element;
	private readonly Direction direction;

	/// <summary>
	/// Initializes a new instance of the <see cref="DropResult"/> class.
	/// </summary>
	/// <param name="element">The element the window would be docked to.</param>
	/// <param name="direction">The side of the element.</param>
	internal DropResult(UIElement element, Direction direction) {
		this.element = element;
		this.direction = direction;
	}

	/// <summary>
	/// Returns the side of the element the window would be docked to.
	/// </summary>
	internal Direction GetDirection() {
		return this.direction;
	}

	/// <summary>
	/// Returns the element the window would be docked to.
	/// </summary>
	internal UIElement GetElement() {
		return this.element;
	}

	/// <summary>
	/// Returns the element the window would be docked to, whose size places the drop preview.
	/// </summary>
	internal UIElement GetControl() {
		return this.GetElement();
	}

	/// <summary>
	/// Returns the element the window would be docked to, as the target of the dock.
	/// </summary>
	internal DependencyObject GetTarget() {
		return this.GetElement();
	}
}
