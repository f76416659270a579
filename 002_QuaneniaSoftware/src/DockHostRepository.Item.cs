using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

/// <summary>
/// Represents a registry of dock hosts and the auto-hide host.
/// </summary>
internal class DockHostRegistry {
	private AutoHideHost autoHideHostWithSplitter;
	private Dictionary<Guid, DockHost> dockHostLookup = new Dictionary<Guid, DockHost>();

	/// <summary>
	/// Raises the layout changed event on all registered dock hosts and on the auto-hide host.
	/// </summary>
	internal void RaiseLayoutChanged() {
		foreach (DockHost dockHost in dockHostLookup.Values)
			dockHost.RaiseEvent(new RoutedEventArgs(DockHost.LayoutChangedEvent, dockHost));
		if (autoHideHostWithSplitter != null)
			autoHideHostWithSplitter.RaiseEvent(new RoutedEventArgs(AutoHideHost.LayoutChangedEvent, autoHideHostWithSplitter));
	}

	/// <summary>
	/// Registers any known dock hosts in the containment hierarchy of the specified dependency object.
	/// </summary>
	/// <param name="dependencyObject">The dependency object from which to register dock hosts and auto-hide hosts.</param>
	internal void RegisterHost(DependencyObject dependencyObject) {
		if (dependencyObject != null) {
			DockHost dockHost = DockHost.GetDockHost(dependencyObject);
			if (dockHost != null) dockHostLookup[dockHost.UniqueId] = dockHost;

			AutoHideHost autoHideHost = AutoHideHost.GetAutoHideHost(dependencyObject);
			if (autoHideHost != null) autoHideHostWithSplitter = autoHideHost;
		}
	}
}
