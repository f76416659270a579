using System;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Represents a placeholder left in the layout where a window was, so that the window can go back to the same
/// place and size. The <see cref="DockSite"/> keeps the placeholders by the unique ID of the window they stand for,
/// one record per state.
/// </summary>
internal class ControlSizeTarget : FrameworkElement {

	/// <summary>
	/// Initializes a new instance of the <see cref="ControlSizeTarget"/> class.
	/// </summary>
	public ControlSizeTarget() {
		this.Visibility = Visibility.Collapsed;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ControlSizeTarget"/> class that stands for the specified element.
	/// </summary>
	/// <param name="element">The element the placeholder stands for.</param>
	public ControlSizeTarget(DependencyObject element) : this() {
		this.SetUniqueId(DockSite.GetUniqueId(element));
	}

	/// <summary>
	/// Returns the unique ID of the element the placeholder stands for.
	/// </summary>
	/// <returns>A <see cref="Guid"/>.</returns>
	public Guid GetUniqueId() {
		return DockSite.GetUniqueId(this);
	}

	/// <summary>
	/// Sets the unique ID of the element the placeholder stands for.
	/// </summary>
	/// <param name="value">A <see cref="Guid"/>.</param>
	public void SetUniqueId(Guid value) {
		DockSite.SetUniqueId(this, value);
	}

	/// <summary>
	/// Records the placeholder with the <see cref="DockSite"/> for the state of its place, whenever it takes a place.
	/// </summary>
	/// <param name="e">The event data.</param>
	protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
		base.OnPropertyChanged(e);
		if ((e.Property == DockSite.DockSiteProperty) || (e.Property == DockingWindow.StateProperty)) {
			DockSite dockSite = DockSite.GetDockSite(this);
			if (dockSite != null)
				dockSite.TrackWindowState(this, DockingWindow.GetState(this));
		}
	}
}
