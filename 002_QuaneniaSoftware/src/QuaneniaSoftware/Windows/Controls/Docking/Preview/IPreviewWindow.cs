/*
 * Contract for a preview window that is set up from a control or a window along with a root
 * visual, started with StartPreview, and raises EnterMove, Moving and ExitMove with
 * DockingPreviewEventArgs.
 */
using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	public interface IPreviewWindow {
		Size DesiredSize { get; }
		event EventHandler<DockingPreviewEventArgs> EnterMove;
		event EventHandler<DockingPreviewEventArgs> ExitMove;
		bool IsActive { get; set; }
		Point Location { get; }
		event EventHandler<DockingPreviewEventArgs> Moving;
		void SetupByControl(FrameworkElement control, FrameworkElement rootVisual);
		void SetupByWindow(Window window, FrameworkElement rootVisual);
		bool StartPreview();
	}
}
