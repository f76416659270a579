/*
 * Contract for a window that can float at an optional location and size, be shown, activated and
 * given a DisplayMode, and raise Activated, Closed and LocationChanged events.
 */
using System;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;

internal interface IFloatingWindow {
	bool Activate();
	event EventHandler Activated;
	void ApplyDisplayMode(DisplayMode mode);
	event EventHandler Closed;
	Size DesiredSize { get; }
	DockSite GetDockSite();
	bool CanDock();
	bool IsVisible { get; }
	Point GetLocation();
	event EventHandler LocationChanged;
	RaftingHost GetRaftingHost();
	void Float(Point? location, Size size);
	void Show();
	DockingWindowContainer GetContainer();
	Visibility Visibility { get; set; }
}
