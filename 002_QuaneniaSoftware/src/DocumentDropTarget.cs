using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

/// <summary>
/// Provides a dock preview implementation for document containers.
/// </summary>
internal class DocumentDropTarget : DropTargetBase {
	private bool canDockToSelf;
	private DependencyObject container;
	private DockHost dockHost;

	/// <summary>
	/// Initializes a new instance of the <see cref="DocumentDropTarget"/> class.
	/// </summary>
	/// <param name="container">The container over which documents are dropped.</param>
	/// <param name="canDockToSelf">Whether the container itself is a valid target.</param>
	public DocumentDropTarget(DependencyObject container, bool canDockToSelf) {
		this.container = container;
		this.dockHost = DockHost.GetDockHost(container);
		this.canDockToSelf = canDockToSelf;
	}

	/// <summary>
	/// Determines if a preview is currently valid for the specified target object and <see cref="Direction"/>.
	/// </summary>
	/// <param name="target">The target <see cref="DependencyObject"/>.</param>
	/// <param name="direction">The target <see cref="Direction"/>.</param>
	/// <returns>
	/// <strong>true</strong> if the target object is valid; otherwise, <strong>false</strong>.
	/// </returns>
	internal override bool CanDock(DependencyObject target, Direction direction) {
		if ((target == null) || (direction == Direction.None))
			return false;

		TabbedMdiContainer mdiContainer = container as TabbedMdiContainer;
		if (mdiContainer != null) {
			DockingWindow window = mdiContainer.SelectedWindow;
			if (window != null) {
				switch (direction) {
					case Direction.Left:
						if (!window.CanDockLeftResolved) return false;
						break;
					case Direction.Right:
						if (!window.CanDockRightResolved) return false;
						break;
					case Direction.Top:
						if (!window.CanDockTopResolved) return false;
						break;
					case Direction.Bottom:
						if (!window.CanDockBottomResolved) return false;
						break;
					case Direction.Content:
						if (!window.CanAttachResolved) return false;
						if (!CanAttachToWindow(target)) return false;
						break;
				}
			}
		}

		if (DockHost.GetDockHost(target) != dockHost)
			return false;

		if (target == container)
			return canDockToSelf;

		return (target is TabbedMdiContainer);
	}

	/// <summary>
	/// Determines if a preview is currently valid for the specified target object and <see cref="Direction"/>.
	/// </summary>
	/// <param name="target">The target <see cref="DockHost"/>.</param>
	/// <param name="direction">The target <see cref="Direction"/>.</param>
	/// <returns>Always <strong>false</strong>.</returns>
	internal override bool CanDock(DockHost target, Direction direction) {
		return false;
	}

	/// <summary>
	/// Creates the drop preview element for the specified element and <see cref="Direction"/>.
	/// </summary>
	/// <param name="element">The element over which the preview is shown.</param>
	/// <param name="direction">The target <see cref="Direction"/>.</param>
	/// <returns>
	/// A <see cref="UIElement"/> which is the preview.
	/// </returns>
	internal override UIElement CreateDropPreview(UIElement element, Direction direction) {
		DocumentDockedDropTarget dropTarget = new DocumentDockedDropTarget();
		dropTarget.IsTabVisible = (direction == Direction.Content) && (element.RenderSize.Width > 90);
		return dropTarget;
	}
}
