namespace QuaneniaSoftware.Windows.Controls.Ribbon {
	using System;
	using System.Runtime.InteropServices;
	using System.Windows;
	using System.Windows.Interop;
	using System.Windows.Media;

	/// <summary>
	/// Holds the Windows calls of the <see cref="RibbonWindow"/>: its glass frame, its non-client
	/// messages (size, maximized size, hit testing) and its system menu and resizing.
	/// </summary>
	internal static class NativeMethods {

		private const int SC_SIZE = 0xF000;
		private const int SIZE_MAXIMIZED = 2;
		private const int TPM_RETURNCMD = 0x0100;
		private const int WM_NCHITTEST = 0x0084;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int MONITOR_DEFAULTTONEAREST = 2;

		/// <summary>Identifies a border of the window that a resize starts from; the value is that of the SC_SIZE command.</summary>
		internal enum HitResult {
			None = 0,
			Left = 1,
			Right = 2,
			Top = 3,
			TopLeft = 4,
			TopRight = 5,
			Bottom = 6,
			BottomLeft = 7,
			BottomRight = 8
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct MARGINS {
			public int Left, Right, Top, Bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct POINT {
			public int X, Y;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct RECT {
			public int Left, Top, Right, Bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct MINMAXINFO {
			public POINT Reserved, MaxSize, MaxPosition, MinTrackSize, MaxTrackSize;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct MONITORINFO {
			public int Size;
			public RECT Monitor, Work;
			public int Flags;
		}

		[DllImport("dwmapi.dll")]
		private static extern int DwmDefWindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, out IntPtr result);
		[DllImport("dwmapi.dll")]
		private static extern int DwmExtendFrameIntoClientArea(IntPtr hwnd, ref MARGINS margins);
		[DllImport("dwmapi.dll")]
		private static extern int DwmIsCompositionEnabled(out bool enabled);
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse);
		[DllImport("user32.dll")]
		private static extern bool GetMonitorInfo(IntPtr monitor, ref MONITORINFO info);
		[DllImport("user32.dll")]
		private static extern IntPtr GetSystemMenu(IntPtr hwnd, bool revert);
		[DllImport("user32.dll")]
		private static extern bool GetWindowRect(IntPtr hwnd, out RECT rect);
		[DllImport("user32.dll")]
		private static extern IntPtr MonitorFromWindow(IntPtr hwnd, int flags);
		[DllImport("user32.dll")]
		private static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll")]
		private static extern bool ReleaseCapture();
		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll")]
		private static extern int SetWindowRgn(IntPtr hwnd, IntPtr region, bool redraw);
		[DllImport("user32.dll")]
		private static extern int TrackPopupMenuEx(IntPtr menu, int flags, int x, int y, IntPtr hwnd, IntPtr parameters);

		private static IntPtr GetHandle(Window window) {
			return new WindowInteropHelper(window).Handle;
		}

		/// <summary>Returns the bounds left to the content when glass covers the window frame: less the side and bottom borders.</summary>
		internal static Rect AdjustBoundsForGlass(Window window, Rect bounds, bool deflate) {
			if (window.WindowState == WindowState.Maximized) return bounds;
			Thickness border = SystemParameters.WindowResizeBorderThickness;
			double sign = deflate ? 1 : -1;
			return new Rect(bounds.X + sign * border.Left, bounds.Y, Math.Max(0, bounds.Width - sign * (border.Left + border.Right)), Math.Max(0, bounds.Height - sign * border.Bottom));
		}

		/// <summary>Extends the glass frame into the client area by <paramref name="margins"/> device pixels.</summary>
		internal static void ExtendGlassFrame(Window window, Thickness margins) {
			IntPtr handle = GetHandle(window);
			HwndSource source = HwndSource.FromHwnd(handle);
			if (source == null) return;
			source.CompositionTarget.BackgroundColor = Colors.Transparent;
			MARGINS value = new MARGINS { Left = (int)margins.Left, Right = (int)margins.Right, Top = (int)margins.Top, Bottom = (int)margins.Bottom };
			DwmExtendFrameIntoClientArea(handle, ref value);
		}

		/// <summary>Returns the factors from device-independent units to device pixels.</summary>
		internal static Point GetDPIScale(Visual visual) {
			PresentationSource source = PresentationSource.FromVisual(visual);
			if ((source == null) || (source.CompositionTarget == null)) return new Point(1, 1);
			Matrix matrix = source.CompositionTarget.TransformToDevice;
			return new Point(matrix.M11, matrix.M22);
		}

		/// <summary>Lets the window end a move or resize without handling the message.</summary>
		internal static IntPtr HandleExitSizeMove(Window window) {
			window.InvalidateMeasure();
			return IntPtr.Zero;
		}

		/// <summary>Keeps a maximized window, which has no standard frame, within the work area of its monitor.</summary>
		internal static IntPtr HandleGetMinMaxInfo(Window window, IntPtr hwnd, IntPtr lParam, ref bool handled) {
			IntPtr monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);
			MONITORINFO info = new MONITORINFO { Size = Marshal.SizeOf(typeof(MONITORINFO)) };
			if ((monitor == IntPtr.Zero) || !GetMonitorInfo(monitor, ref info)) return IntPtr.Zero;
			MINMAXINFO minMaxInfo = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));
			minMaxInfo.MaxPosition = new POINT { X = info.Work.Left - info.Monitor.Left, Y = info.Work.Top - info.Monitor.Top };
			minMaxInfo.MaxSize = new POINT { X = info.Work.Right - info.Work.Left, Y = info.Work.Bottom - info.Work.Top };
			Point scale = GetDPIScale(window);
			minMaxInfo.MinTrackSize = new POINT { X = (int)(window.MinWidth * scale.X), Y = (int)(window.MinHeight * scale.Y) };
			Marshal.StructureToPtr(minMaxInfo, lParam, true);
			handled = true;
			return IntPtr.Zero;
		}

		/// <summary>Gives a glass window the whole window as client area.</summary>
		internal static IntPtr HandleNCCalcSize(Window window, IntPtr wParam, IntPtr lParam, ref bool handled) {
			RibbonWindow ribbonWindow = window as RibbonWindow;
			if ((wParam != IntPtr.Zero) && (ribbonWindow != null) && ribbonWindow.IsGlassActive) handled = true;
			return IntPtr.Zero;
		}

		/// <summary>Lets the glass frame hit test its caption buttons.</summary>
		internal static IntPtr HandleNCHitTest(Window window, IntPtr hwnd, IntPtr wParam, IntPtr lParam, ref bool handled) {
			RibbonWindow ribbonWindow = window as RibbonWindow;
			IntPtr result;
			if ((ribbonWindow != null) && ribbonWindow.IsGlassActive && (DwmDefWindowProc(hwnd, WM_NCHITTEST, wParam, lParam, out result) != 0)) {
				handled = true;
				return result;
			}
			return IntPtr.Zero;
		}

		/// <summary>Gives a window without glass rounded corners, except while it is maximized.</summary>
		internal static IntPtr HandleSize(Window window, IntPtr hwnd, IntPtr wParam) {
			RibbonWindow ribbonWindow = window as RibbonWindow;
			if ((ribbonWindow == null) || ribbonWindow.IsGlassActive || (wParam.ToInt64() == SIZE_MAXIMIZED)) {
				SetWindowRgn(hwnd, IntPtr.Zero, true);
				return IntPtr.Zero;
			}
			RECT rect;
			GetWindowRect(hwnd, out rect);
			Point scale = GetDPIScale(window);
			int radius = (int)(ribbonWindow.CornerRadius.TopLeft * 2 * scale.X);
			SetWindowRgn(hwnd, CreateRoundRectRgn(0, 0, rect.Right - rect.Left + 1, rect.Bottom - rect.Top + 1, radius, radius), true);
			return IntPtr.Zero;
		}

		/// <summary>Lets the window handle a resize in progress.</summary>
		internal static IntPtr HandleSizing(Window window, IntPtr lParam) {
			return IntPtr.Zero;
		}

		/// <summary>Returns whether the desktop composes windows, which glass needs.</summary>
		internal static bool IsCompositionEnabled() {
			if (!FrameworkHelper.IsVistaOrLater) return false;
			bool enabled;
			try {
				DwmIsCompositionEnabled(out enabled);
			}
			catch (DllNotFoundException) {
				return false;
			}
			return enabled;
		}

		/// <summary>Removes the glass frame from the client area.</summary>
		internal static void RemoveGlass(Window window) {
			IntPtr handle = GetHandle(window);
			HwndSource source = HwndSource.FromHwnd(handle);
			if (source == null) return;
			source.CompositionTarget.BackgroundColor = SystemColors.WindowColor;
			if (!IsCompositionEnabled()) return;
			MARGINS value = new MARGINS();
			DwmExtendFrameIntoClientArea(handle, ref value);
		}

		/// <summary>Starts resizing the window from the border <paramref name="result"/> names.</summary>
		internal static void SendResizeMessage(Window window, HitResult result) {
			IntPtr handle = GetHandle(window);
			ReleaseCapture();
			SendMessage(handle, WM_SYSCOMMAND, new IntPtr(SC_SIZE + (int)result), IntPtr.Zero);
		}

		/// <summary>Shows the system menu of the window at a screen point and runs the command chosen.</summary>
		internal static void ShowSystemMenu(IntPtr handle, Point screenPoint) {
			IntPtr menu = GetSystemMenu(handle, false);
			int command = TrackPopupMenuEx(menu, TPM_RETURNCMD, (int)screenPoint.X, (int)screenPoint.Y, handle, IntPtr.Zero);
			if (command != 0) PostMessage(handle, WM_SYSCOMMAND, new IntPtr(command), IntPtr.Zero);
		}
	}
}
