/*
 * Contract for a group returning its DockingWindow instances as an array, plus a HasWindows check.
 */
using QuaneniaSoftware.Windows.Controls.Docking;

internal interface IDockingWindowGroup {
	DockingWindow[] GetWindows();
	bool HasWindows();
}
