/*
 * Contract that turns a mouse event into a Direction and reports whether tracking is active.
 */
using System.Windows;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking;

internal interface IDirectionResolver {
	Direction ResolveDirection(MouseEventArgs e);
	bool IsTracking { get; }
}
