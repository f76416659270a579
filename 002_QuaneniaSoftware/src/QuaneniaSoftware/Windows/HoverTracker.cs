using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows {

	/// <summary>
	/// Fades a hosted floating window that stays inactive, with the mouse away from it, as its <see cref="DockSite"/>
	/// says (<see cref="DockSite.IsInactiveRaftingWindowFadeEnabled"/>, <see cref="DockSite.InactiveRaftingWindowFadeDelay"/>,
	/// <see cref="DockSite.InactiveRaftingWindowFadeDuration"/> and <see cref="DockSite.InactiveRaftingWindowFadeOpacity"/>).
	/// </summary>
	/// <remarks>
	/// It reads the settings of the window's <see cref="DockSite"/>, so it lives in this part rather than in the shared library.
	/// </remarks>
	internal class HoverTracker {

		private DispatcherTimer timer;
		private RaftingWindowControl window;

		/// <summary>
		/// Starts the delay after which the window fades, unless <see cref="Stop"/> is called first.
		/// </summary>
		/// <param name="window">The window.</param>
		public void Start(RaftingWindowControl window) {
			this.Stop();
			DockSite dockSite = (window.RaftingHost != null ? window.RaftingHost.DockSite : null);
			if ((dockSite == null) || !dockSite.IsInactiveRaftingWindowFadeEnabled)
				return;

			this.window = window;
			this.timer = new DispatcherTimer() { Interval = dockSite.InactiveRaftingWindowFadeDelay.TimeSpan };
			this.timer.Tick += delegate(object sender, EventArgs e) {
				this.timer.Stop();
				window.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(dockSite.InactiveRaftingWindowFadeOpacity, dockSite.InactiveRaftingWindowFadeDuration));
			};
			this.timer.Start();
		}

		/// <summary>
		/// Stops the delay and shows the window at full opacity again.
		/// </summary>
		public void Stop() {
			if (this.timer != null) {
				this.timer.Stop();
				this.timer = null;
			}
			if (this.window != null) {
				this.window.BeginAnimation(UIElement.OpacityProperty, null);
				this.window = null;
			}
		}
	}
}
