using System;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

#region DockTargetFilter
/// <summary>
/// Decides which targets accept a drop of the windows resolved from a dragged element.
/// </summary>
internal class DockTargetFilter : DropTargetBase {

	// Fields
	private DependencyObject draggedElement;
	private static Predicate<DependencyObject> isToolWindow;

	/// <summary>
	/// Initializes a new instance of the class.
	/// </summary>
	/// <param name="draggedElement">The element that is being dragged.</param>
	public DockTargetFilter(DependencyObject draggedElement) {
		// Assign the actual dock target
		this.draggedElement = draggedElement;
	}

	/// <summary>
	/// Returns whether a drop is allowed in the specified target and direction.
	/// </summary>
	/// <param name="targetObject">The target object for a possible drop.</param>
	/// <param name="direction">The <see cref="Direction" />.</param>
	/// <returns>
	/// <b>true</b> if a drop is allowed in the specified target and direction; otherwise, <b>false</b>.
	/// </returns>
	internal override bool CanDock(DependencyObject targetObject, Direction direction) {
		if (targetObject == null) return false;

		// Never allow dropping on ourself
		if (targetObject == this.draggedElement) return false;

		if (direction == Direction.None) return false;

		// Every resolved window must allow the direction
		if (!CanDockResolvedChildren(this.draggedElement, targetObject, direction)) return false;

		var dockHost = targetObject as DockHost;
		if (dockHost != null) return dockHost.Content == null;

		// Workspace elements only allow side docks
		if (targetObject is Workspace) return direction != Direction.Content;

		if (!(targetObject is ToolWindowContainer)) return false;

		// Determine if the target is part of another raft
		var thisRaftingHost = this.draggedElement as RaftingHost;
		if (thisRaftingHost == null) return true;

		var intoRaftingHost = RaftingHost.GetRaftingHost(targetObject);
		return thisRaftingHost != intoRaftingHost;
	}

	/// <summary>
	/// Returns whether the specified object is a <see cref="ToolWindow" />.
	/// </summary>
	/// <param name="resolvedChild">The object to examine.</param>
	/// <returns>
	/// <b>true</b> if the object is a <see cref="ToolWindow" />; otherwise, <b>false</b>.
	/// </returns>
	private static bool IsToolWindow(DependencyObject resolvedChild) {
		return resolvedChild is ToolWindow;
	}

	/// <summary>
	/// Returns whether all tool windows resolved from the dragged element allow the drop.
	/// </summary>
	/// <param name="draggedElement">The element that is being dragged.</param>
	/// <param name="targetObject">The target object for a possible drop.</param>
	/// <param name="direction">The <see cref="Direction" />.</param>
	/// <returns>
	/// <b>true</b> if all resolved tool windows allow the drop; otherwise, <b>false</b>.
	/// </returns>
	private static bool CanDockResolvedChildren(DependencyObject draggedElement, DependencyObject targetObject, Direction direction) {
		if (isToolWindow == null)
			isToolWindow = new Predicate<DependencyObject>(IsToolWindow);

		var resolvedChildren = DockSite.CollectDockTargets(draggedElement, isToolWindow, false);

		foreach (ToolWindow resolvedChild in resolvedChildren) {
			switch (direction) {
				case Direction.Left:
					if (!resolvedChild.CanDockLeftResolved) return false;
					break;
				case Direction.Right:
					if (!resolvedChild.CanDockRightResolved) return false;
					break;
				case Direction.Top:
					if (!resolvedChild.CanDockTopResolved) return false;
					break;
				case Direction.Bottom:
					if (!resolvedChild.CanDockBottomResolved) return false;
					break;
				case Direction.Content:
					if (!resolvedChild.CanAttachResolved) return false;
					if (!DropTargetBase.CanAttachToWindow(targetObject)) return false;
					break;
			}
		}
		return true;
	}

	/// <summary>
	/// Returns whether the target allows outer dock guides in the specified direction.
	/// </summary>
	/// <param name="targetDockHost">The <see cref="DockHost" /> for a possible drop.</param>
	/// <param name="direction">The <see cref="Direction" />.</param>
	/// <returns>
	/// <b>true</b> if the target allows outer guides; otherwise, <b>false</b>.
	/// </returns>
	internal override bool CanDock(DockHost targetDockHost, Direction direction) {
		if (targetDockHost == null) return false;

		// Don't allow docking on the outer nodes of the same dock host we are in
		if (targetDockHost == this.draggedElement)
			return false;

		if (!targetDockHost.AllowOuterDockGuides) return false;

		if (direction == Direction.None) return false;

		// Return whether we can dock in that direction
		return CanDockResolvedChildren(this.draggedElement, targetDockHost, direction);
	}

	/// <summary>
	/// Creates the preview element that is shown for a drop.
	/// </summary>
	/// <param name="previewControl">The element that is being previewed.</param>
	/// <param name="direction">The <see cref="Direction" />.</param>
	/// <returns>The preview element.</returns>
	internal override UIElement CreateDropPreview(UIElement previewControl, Direction direction) {
		var toolPreviewControl = new ToolWindowDockedDropTarget();
		toolPreviewControl.IsTabVisible = ((direction == Direction.Content) && (previewControl.RenderSize.Width > 50));
		return toolPreviewControl;
	}
}
#endregion
