using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Provides a standard implementation of a dock preview.
/// </summary>
internal abstract class DropTargetBase {
	/// <summary>
	/// Determines if a preview is currently valid for the specified target object and <see cref="Direction"/>.
	/// </summary>
	/// <param name="target">The target <see cref="DependencyObject"/>.</param>
	/// <param name="direction">The target <see cref="Direction"/>.</param>
	/// <returns>
	/// <strong>true</strong> if the target object is valid; otherwise, <strong>false</strong>.
	/// </returns>
	internal abstract bool CanDock(DependencyObject target, Direction direction);

	/// <summary>
	/// Determines if a preview is currently valid for the specified target object and <see cref="Direction"/>.
	/// </summary>
	/// <param name="target">The target <see cref="DockHost"/>.</param>
	/// <param name="direction">The target <see cref="Direction"/>.</param>
	/// <returns>
	/// <strong>true</strong> if the target object is valid; otherwise, <strong>false</strong>.
	/// </returns>
	internal abstract bool CanDock(DockHost target, Direction direction);

	/// <summary>
	/// Creates the drop preview element for the specified element and <see cref="Direction"/>.
	/// </summary>
	/// <param name="container">The element over which the preview is shown.</param>
	/// <param name="direction">The target <see cref="Direction"/>.</param>
	/// <returns>
	/// A <see cref="UIElement"/> which is the preview.
	/// </returns>
	internal abstract UIElement CreateDropPreview(UIElement container, Direction direction);

	/// <summary>
	/// Determines if the target can accept the dragged object.
	/// </summary>
	/// <param name="obj">The <see cref="DependencyObject"/>.</param>
	/// <returns>
	/// <strong>true</strong> if a window tab can be attached; otherwise, <strong>false</strong>.
	/// </returns>
	internal static bool CanAttachToWindow(DependencyObject obj) {
		DockingWindowContainer container = obj as DockingWindowContainer;
		if (container != null)
			return container.CanAttach;

		DockingWindow window = obj as DockingWindow;
		if (window != null)
			return window.CanAttachResolved;

		return false;
	}
}
