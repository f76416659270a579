using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents a container of <see cref="ToolWindow"/> controls, shown as tabs under a title bar.
	/// </summary>
	[TemplatePart(Name = "PART_TitleBar", Type = typeof(FrameworkElement))]
	public class ToolWindowContainer : DockingWindowContainer {

		/// <summary>
		/// Identifies the <c>AllowsTitleBar</c> attached dependency property: whether the tool windows within an element
		/// may show a title bar. A floating window that shows a single container has its own title bar.
		/// </summary>
		public static readonly DependencyProperty AllowsTitleBarProperty = DependencyProperty.RegisterAttached("AllowsTitleBar", typeof(bool), typeof(ToolWindowContainer),
			new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Initializes the <see cref="ToolWindowContainer"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ToolWindowContainer() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindowContainer), new FrameworkPropertyMetadata(typeof(ToolWindowContainer)));
		}

		/// <summary>
		/// Returns whether the tool windows within the specified element may show a title bar.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <returns><c>true</c> if they may; otherwise, <c>false</c>.</returns>
		public static bool GetAllowsTitleBar(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(AllowsTitleBarProperty);
		}

		/// <summary>
		/// Sets whether the tool windows within the specified element may show a title bar.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <param name="value">Whether they may.</param>
		internal static void SetAllowsTitleBar(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(AllowsTitleBarProperty, value);
		}

		/// <summary>
		/// Returns whether the mouse is over the tab strip of the container.
		/// </summary>
		/// <param name="e">The mouse event data.</param>
		/// <returns><c>true</c> if the mouse is over the tabs; otherwise, <c>false</c>.</returns>
		internal bool IsMouseOverTabs(MouseEventArgs e) {
			return (this.ItemsHost != null) && this.ItemsHost.IsVisible && VisualTreeHelperExtended.IsMouseOver(this.ItemsHost, e);
		}

		/// <summary>
		/// Drags the container, with all its windows, by its title bar; a double click docks or floats it.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			FrameworkElement titleBar = this.GetTemplateChild("PART_TitleBar") as FrameworkElement;
			Visual source = e.OriginalSource as Visual;
			DockSite dockSite = this.DockSite;
			if (e.Handled || (dockSite == null) || (titleBar == null) || (source == null) || !titleBar.IsAncestorOf(source) || !this.HasWindows)
				return;

			DockingWindowState state = DockingWindow.GetState(this);
			if (e.ClickCount == 2) {
				if (state == DockingWindowState.Docked)
					dockSite.Float(this, true, null, false);
				else if (state == DockingWindowState.Undocked)
					dockSite.DockWithState(this, DockingWindowState.Docked);
				e.Handled = true;
				return;
			}
			if ((state != DockingWindowState.Docked) && (state != DockingWindowState.Undocked))
				return;
			if ((this.SelectedWindow != null) && !this.SelectedWindow.CanDragResolved)
				return;

			this.dragStart = e.GetPosition(this);
			IPreviewWindow previewWindow = dockSite.CreatePreviewWindow(this);
			previewWindow.EnterMove += this.OnPreviewEnterMove;
			previewWindow.Moving += this.OnPreviewMoving;
			previewWindow.ExitMove += this.OnPreviewExitMove;
			previewWindow.SetupByControl(this, new ToolWindowRaftingDropTarget());
			previewWindow.StartPreview();
			e.Handled = true;
		}

		private DropTargetBase dockAdapter;
		private Point dragStart;

		private void OnPreviewEnterMove(object sender, DockingPreviewEventArgs e) {
			((IPreviewWindow)sender).IsActive = false;
			this.dockAdapter = DockSite.CreateToolWindowAdapter(this);
		}

		private void OnPreviewMoving(object sender, DockingPreviewEventArgs e) {
			DropResult dropResult = this.DockSite.UpdateDropTarget(this, this.dockAdapter, e.MouseEventArgs);
			((IPreviewWindow)sender).IsActive = (dropResult.GetDirection() == Direction.None);
		}

		private void OnPreviewExitMove(object sender, DockingPreviewEventArgs e) {
			DockSite dockSite = this.DockSite;
			// A press and release without a move is a click, which leaves the container where it is
			Vector moved = e.MouseEventArgs.GetPosition(this) - this.dragStart;
			bool isDrag = (Math.Abs(moved.X) >= SystemParameters.MinimumHorizontalDragDistance) || (Math.Abs(moved.Y) >= SystemParameters.MinimumVerticalDragDistance);
			if (!e.Cancel && isDrag && (dockSite != null)) {
				DropResult dropResult = dockSite.UpdateDropTarget(this, this.dockAdapter, e.MouseEventArgs);
				IDockTarget dockTarget = dropResult.GetTarget() as IDockTarget;
				if ((dropResult.GetDirection() != Direction.None) && (dockTarget != null))
					dockSite.DockInto(this, dockTarget, dropResult.GetDirection());
				else
					dockSite.Float(this, true, ((IPreviewWindow)sender).Location, false);
			}
			if (dockSite != null) {
				dockSite.ResetDockSite();
				dockSite.ClearElementOverlays();
			}
			this.dockAdapter = null;
		}
	}
}
