using System;
using System.Windows;

/// <summary>
/// Contains helpers for top-level windows.
/// </summary>
internal static class WindowHelper {

	/// <summary>
	/// Identifies the <c>IsLocationChanging</c> attached dependency property: whether a window is between the two
	/// coordinates of a move, so that its intermediate location is not recorded.
	/// </summary>
	internal static readonly DependencyProperty IsLocationChangingProperty = DependencyProperty.RegisterAttached("IsLocationChanging", typeof(bool), typeof(WindowHelper),
		new FrameworkPropertyMetadata(false));

	/// <summary>
	/// Returns whether the specified window is between the two coordinates of a move.
	/// </summary>
	/// <param name="obj">The window.</param>
	/// <returns><c>true</c> if a move is under way; otherwise, <c>false</c>.</returns>
	internal static bool GetIsLocationChanging(DependencyObject obj) {
		if (obj == null) throw new ArgumentNullException("obj");
		return (bool)obj.GetValue(IsLocationChangingProperty);
	}

	/// <summary>
	/// Prepares the specified window for the change of one coordinate of its location.
	/// </summary>
	/// <param name="window">The window.</param>
	/// <param name="isLastCoordinate">Whether the coordinate about to change completes the move.</param>
	internal static void PrepareLocationChange(Window window, bool isLastCoordinate) {
		if (window == null) throw new ArgumentNullException("window");
		window.SetValue(IsLocationChangingProperty, !isLastCoordinate);
	}
}
