using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shell;

namespace QuaneniaSoftware.Windows
{
	/// <summary>
	/// Represents a window whose glass frame covers its whole client area, so that a control drawn at its top
	/// (such as an Aero wizard's title bar) stands on the glass and acts as the window's title bar.
	/// </summary>
	public class GlassWindow : Window
	{
		/// <summary>
		/// Identifies the CanClose dependency property.
		/// </summary>
		public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register("CanClose", typeof(bool), typeof(GlassWindow), new FrameworkPropertyMetadata(true));

		private static readonly DependencyPropertyKey IsMinimizeActivePropertyKey = DependencyProperty.RegisterReadOnly("IsMinimizeActive", typeof(bool), typeof(GlassWindow), new FrameworkPropertyMetadata(false));
		/// <summary>
		/// Identifies the IsMinimizeActive dependency property.
		/// </summary>
		public static readonly DependencyProperty IsMinimizeActiveProperty = IsMinimizeActivePropertyKey.DependencyProperty;

		/// <summary>
		/// Initializes a new instance of the <see cref="GlassWindow"/> class.
		/// </summary>
		public GlassWindow()
		{
			WindowChrome.SetWindowChrome(this, new WindowChrome() {
				CaptionHeight = 0,
				GlassFrameThickness = new Thickness(-1),
				ResizeBorderThickness = SystemParameters.WindowResizeBorderThickness,
			});
		}

		/// <summary>
		/// Gets or sets whether the window may be closed from its title bar.
		/// </summary>
		public bool CanClose
		{
			get { return (bool)this.GetValue(CanCloseProperty); }
			set { this.SetValue(CanCloseProperty, value); }
		}

		/// <summary>
		/// Gets whether the window can be maximized and restored: only a resizable window can.
		/// </summary>
		public bool CanToggleMaximizedState
		{
			get { return (this.ResizeMode == ResizeMode.CanResize) || (this.ResizeMode == ResizeMode.CanResizeWithGrip); }
		}

		/// <summary>
		/// Gets whether the glass frame is active behind the client area (desktop composition is on); text drawn over it then needs a glow.
		/// </summary>
		public bool IsMinimizeActive
		{
			get { return (bool)this.GetValue(IsMinimizeActiveProperty); }
		}

		/// <summary>
		/// Raises the <see cref="Window.Closed"/> event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnClosed(EventArgs e)
		{
			SystemParameters.StaticPropertyChanged -= this.OnSystemParametersChanged;
			base.OnClosed(e);
		}

		/// <summary>
		/// Raises the <see cref="Window.SourceInitialized"/> event and starts following the glass state.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);
			SystemParameters.StaticPropertyChanged += this.OnSystemParametersChanged;
			this.UpdateGlassState();
		}

		/// <summary>
		/// Follows the changes of the desktop composition.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnSystemParametersChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsGlassEnabled")
				this.UpdateGlassState();
		}

		/// <summary>
		/// Shows the window's system menu at the specified point.
		/// </summary>
		/// <param name="point">The point, relative to the window.</param>
		public void ShowSystemMenu(Point point)
		{
			Point screenPoint = this.PointToScreen(point);
			DpiScale dpi = VisualTreeHelper.GetDpi(this);
			SystemCommands.ShowSystemMenu(this, new Point(screenPoint.X / dpi.DpiScaleX, screenPoint.Y / dpi.DpiScaleY));
		}

		/// <summary>
		/// Shows the window's system menu below the specified element.
		/// </summary>
		/// <param name="element">The element, within the window.</param>
		public void ShowSystemMenu(UIElement element)
		{
			this.ShowSystemMenu(element.TranslatePoint(new Point(0, element.RenderSize.Height), this));
		}

		/// <summary>
		/// Maximizes the window, or restores it when it is maximized.
		/// </summary>
		public void ToggleMaximizedState()
		{
			this.WindowState = (this.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized);
		}

		/// <summary>
		/// Lets the glass show through the window's background while desktop composition is on.
		/// </summary>
		private void UpdateGlassState()
		{
			bool isGlassEnabled = SystemParameters.IsGlassEnabled;
			this.SetValue(IsMinimizeActivePropertyKey, isGlassEnabled);
			this.SetCurrentValue(BackgroundProperty, (isGlassEnabled ? Brushes.Transparent : SystemColors.ControlBrush));
		}
	}
}
