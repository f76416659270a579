using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

using Image = System.Windows.Controls.Image;

/// <summary>
/// Contains various utility methods.
/// </summary>
internal static class DockingLayoutHelper {

	/// <summary>
	/// Returns a new data binding.
	/// </summary>
	/// <param name="source">The source.</param>
	/// <param name="property">The dependency property to bind.</param>
	internal static Binding CreatePropertyBinding(Object source, DependencyProperty property) {
		return CreatePropertyBindingWithMode(source, property, BindingMode.Default);
	}

	/// <summary>
	/// Returns a new data binding.
	/// </summary>
	/// <param name="source">The source.</param>
	/// <param name="property">The dependency property to bind.</param>
	/// <param name="mode">An enumeration that defines the direction in which the value or values flows through the binding.</param>
	internal static Binding CreatePropertyBindingWithMode(Object source, DependencyProperty property, BindingMode mode) {
		Binding binding = new Binding();
		binding.Source = source;
		if (property != null)
			binding.Path = new PropertyPath(property);
		binding.Mode = mode;
		return binding;
	}

	/// <summary>
	/// Transforms a point from device pixels to WPF device-independent units (1/96th inch per unit).
	/// </summary>
	/// <param name="source">The HwndSource.</param>
	/// <param name="point">The point to transform.</param>
	internal static Point DeviceToLogicalPoint(HwndSource source, Point point) {
		return source.CompositionTarget.TransformFromDevice.Transform(point);
	}

	/// <summary>
	/// Transforms a size from device pixels to WPF device-independent units (1/96th inch per unit).
	/// </summary>
	/// <param name="source">The HwndSource.</param>
	/// <param name="size">The size to transform.</param>
	internal static Size DeviceToLogicalSize(HwndSource source, Size size) {
		return (Size)DeviceToLogicalPoint(source, (Point)size);
	}

	/// <summary>
	/// Converts the specified <see cref="Dock"/> enumeration value to a <see cref="Direction"/> enumeration value.
	/// </summary>
	/// <param name="dock">A <see cref="Dock"/> enumeration value.</param>
	/// <returns>The corresponding <see cref="Direction"/> enumeration value.</returns>
	internal static Direction ToDockDirection(Dock dock) {
		switch (dock) {
			case Dock.Left:
				return Direction.Left;
			case Dock.Top:
				return Direction.Top;
			case Dock.Right:
				return Direction.Right;
			default:
				return Direction.Bottom;
		}
	}

	/// <summary>
	/// Safe, custom conversion function to convert a double to an integer.
	/// </summary>
	/// <param name="value">The double value.</param>
	/// <returns>The converted integer.</returns>
	internal static int RoundToInt(double value) {
		return Convert.ToInt32(Math.Round(value));
	}

	/// <summary>
	/// Gets the known size of the specified docking window.
	/// </summary>
	/// <param name="content">The content.</param>
	/// <returns>The known size of <paramref name="content"/>.</returns>
	public static Size GetDockedWindowSize(DockingWindow content) {
		Size size = Size.Empty;
		DockingWindowContainer container = content.ParentContainer;
		if (container != null) {
			if ((container.SelectedUIContent != null) && (container.SelectedUIContent.IsVisible)) {
				FrameworkElement element = container.SelectedUIContent as FrameworkElement;
				if (element != null) {
					Rect slot = LayoutInformation.GetLayoutSlot(element);
					size = slot.Size;
				}
				else
					size = container.SelectedUIContent.RenderSize;
			}
			else
				size = container.RenderSize;
		}
		if (IsZeroSize(size))
			size = DockSite.GetControlSize(content);

		if (DockingWindow.GetState(content) == DockingWindowState.AutoHide) {
			Dock dock = AutoHideHost.GetAutoHideHost(content).GetDock(content);
			Size controlSize = DockSite.GetControlSize(content);
			if (dock == Dock.Left || dock == Dock.Right)
				size.Width = controlSize.Width;
			else
				size.Height = controlSize.Height;
		}

		return size;
	}

	/// <summary>
	/// Returns a bitmap image of the specified framework element.
	/// </summary>
	/// <param name="element">The framework element.</param>
	/// <returns>A bitmap image.</returns>
	internal static Image CaptureImage(FrameworkElement element) {
		Rect rect = new Rect(0, 0, element.ActualWidth, element.ActualHeight);
		if (element is Window) {
			rect = new Rect(SystemParameters.ResizeFrameVerticalBorderWidth,
				SystemParameters.ResizeFrameHorizontalBorderHeight + SystemParameters.SmallCaptionHeight,
				rect.Width - 2d * SystemParameters.ResizeFrameVerticalBorderWidth,
				rect.Height - 2d * SystemParameters.ResizeFrameHorizontalBorderHeight - SystemParameters.SmallCaptionHeight);
		}

		RenderTargetBitmap bitmap = new RenderTargetBitmap((int)rect.Width, (int)rect.Height, 96, 96, PixelFormats.Default);
		bitmap.Render(element as Visual);

		Image image = new Image() {
			Source = bitmap,
			Width = rect.Width,
			Height = rect.Height
		};
		image.UpdateLayout();
		return image;
	}

	/// <summary>
	/// Determines if the CTRL key is pressed.
	/// </summary>
	/// <returns><c>true</c> if the CTRL key is pressed; otherwise, <c>false</c>.</returns>
	internal static bool IsControlKeyDown() {
		return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
	}

	/// <summary>
	/// Returns a value indicating whether the specified <see cref="Size"/> structure is empty or has a zero width and height.
	/// </summary>
	/// <param name="value">The <see cref="Size"/> structure to test.</param>
	/// <returns>
	/// 	<strong>true</strong> if <c>value</c> is empty or has a zero width and height; otherwise, <strong>false</strong>.
	/// </returns>
	internal static bool IsZeroSize(Size value) {
		if (value.IsEmpty) return true;
		if (value.Width != 0) return false;
		return (value.Height == 0);
	}

	/// <summary>
	/// Determines whether the specified value is a valid double.
	/// </summary>
	/// <param name="value">The double value.</param>
	/// <returns>
	/// 	<c>true</c> if the specified value is valid; otherwise, <c>false</c>.
	/// </returns>
	internal static bool IsFiniteValue(double value) {
		if (double.IsNaN(value)) return false;
		if (double.IsInfinity(value)) return false;
		return true;
	}

	/// <summary>
	/// Returns a value indicating whether an owner object is active.
	/// </summary>
	/// <param name="obj">The owner <see cref="DependencyObject"/>.</param>
	/// <returns><strong>true</strong> if the owner object is active; otherwise, <strong>false</strong>.</returns>
	internal static bool IsWindowActive(DependencyObject obj) {
		if (BrowserInteropHelper.IsBrowserHosted) return true;
		Window window = Window.GetWindow(obj);
		if (window != null) return window.IsActive;
		return true;
	}

	/// <summary>
	/// Returns a value indicating whether an owner object is visible.
	/// </summary>
	/// <param name="obj">The owner <see cref="DependencyObject"/>.</param>
	/// <returns><strong>true</strong> if the owner object is visible; otherwise, <strong>false</strong>.</returns>
	internal static bool IsWindowVisible(DependencyObject obj) {
		if (BrowserInteropHelper.IsBrowserHosted) return true;
		Window window = Window.GetWindow(obj);
		if (window != null) return window.IsVisible;
		return true;
	}

	/// <summary>
	/// Transforms a point from WPF device-independent units (1/96th inch per unit) to device pixels.
	/// </summary>
	/// <param name="source">The HwndSource.</param>
	/// <param name="point">The point to transform.</param>
	internal static Point LogicalToDevicePoint(HwndSource source, Point point) {
		return source.CompositionTarget.TransformToDevice.Transform(point);
	}

	/// <summary>
	/// Transforms a size from WPF device-independent units (1/96th inch per unit) to device pixels.
	/// </summary>
	/// <param name="source">The HwndSource.</param>
	/// <param name="size">The size to transform.</param>
	internal static Size LogicalToDeviceSize(HwndSource source, Size size) {
		return (Size)LogicalToDevicePoint(source, (Point)size);
	}

	/// <summary>
	/// Unfocuses the specified element.
	/// </summary>
	/// <param name="obj">The <see cref="DependencyObject"/>.</param>
	internal static void ResetKeyboardFocus(DependencyObject obj) {
		if (obj == null) return;
		if (BrowserInteropHelper.IsBrowserHosted) return;

		bool containsElementWithFocus = (bool)obj.GetValue(UIElement.IsKeyboardFocusWithinProperty);
		if (containsElementWithFocus) {
			Window window = Window.GetWindow(obj);
			if (window != null)
				FocusManager.SetFocusedElement(window, null);
			Keyboard.Focus(null);
		}
	}

	/// <summary>
	/// Safe, custom conversion function to convert a double to an integer.
	/// </summary>
	/// <param name="value">The double value.</param>
	/// <returns>The converted integer.</returns>
	internal static int ToSafeInt(double value) {
		if (!IsFiniteValue(value)) return int.MaxValue;
		return RoundToInt(value);
	}
}
