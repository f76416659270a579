using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents the root of the layout of a floating (rafting) window.
	/// </summary>
	public class RaftingHost : DockHost {

		private static readonly DependencyPropertyKey RaftingHostPropertyKey = DependencyProperty.RegisterAttachedReadOnly("RaftingHost", typeof(RaftingHost), typeof(RaftingHost),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <c>RaftingHost</c> attached dependency property: the rafting host whose layout holds an element.
		/// </summary>
		public static readonly DependencyProperty RaftingHostProperty = RaftingHostPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <c>RaftOwner</c> attached dependency property: the floating window that a host is shown in.
		/// The window sets it on itself and the host it shows inherits it.
		/// </summary>
		internal static readonly DependencyProperty RaftOwnerProperty = DependencyProperty.RegisterAttached("RaftOwner", typeof(IFloatingWindow), typeof(RaftingHost),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnRaftOwnerChanged));

		/// <summary>
		/// Initializes the <see cref="RaftingHost"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static RaftingHost() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(RaftingHost), new FrameworkPropertyMetadata(typeof(RaftingHost)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RaftingHost"/> class.
		/// </summary>
		public RaftingHost() {
			this.SetValue(RaftingHostPropertyKey, this);
		}

		/// <summary>
		/// Occurs when the floating window that shows the host is activated.
		/// </summary>
		internal event EventHandler Activated;

		/// <summary>
		/// Gets whether the windows within the host can all be docked on every side.
		/// </summary>
		internal bool CanDock {
			get {
				foreach (DependencyObject obj in DockSite.CollectDockTargets(this, delegate(DependencyObject element) { return element is ToolWindow; }, false)) {
					ToolWindow toolWindow = (ToolWindow)obj;
					if (!(toolWindow.CanDockLeftResolved && toolWindow.CanDockTopResolved && toolWindow.CanDockRightResolved && toolWindow.CanDockBottomResolved))
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Gets or sets the location of the floating window that shows the host.
		/// </summary>
		public Point? Location { get; set; }

		/// <summary>
		/// Gets the floating window that shows the host, or <c>null</c> while it is not shown.
		/// </summary>
		internal IFloatingWindow RaftingWindow {
			get { return (IFloatingWindow)this.GetValue(RaftOwnerProperty); }
		}

		/// <summary>
		/// Returns the rafting host whose layout holds the specified element.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <returns>The <see cref="RaftingHost"/>, or <c>null</c>.</returns>
		public static RaftingHost GetRaftingHost(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (RaftingHost)obj.GetValue(RaftingHostProperty);
		}

		/// <summary>
		/// Sets the floating window on the window itself, so that the host it shows inherits it.
		/// </summary>
		/// <param name="obj">The floating window's element.</param>
		/// <param name="value">The floating window.</param>
		internal static void SetRaftOwner(DependencyObject obj, IFloatingWindow value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(RaftOwnerProperty, value);
		}

		private static void OnRaftOwnerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// The host follows the activation and the moves of the window that shows it
			RaftingHost host = d as RaftingHost;
			if (host == null)
				return;
			IFloatingWindow oldWindow = e.OldValue as IFloatingWindow;
			if (oldWindow != null) {
				oldWindow.Activated -= host.OnRaftingWindowActivated;
				oldWindow.LocationChanged -= host.OnRaftingWindowLocationChanged;
			}
			IFloatingWindow newWindow = e.NewValue as IFloatingWindow;
			if (newWindow != null) {
				newWindow.Activated += host.OnRaftingWindowActivated;
				newWindow.LocationChanged += host.OnRaftingWindowLocationChanged;
			}
		}

		private void OnRaftingWindowActivated(object sender, EventArgs e) {
			if (this.Activated != null)
				this.Activated(this, EventArgs.Empty);
		}

		private void OnRaftingWindowLocationChanged(object sender, EventArgs e) {
			// A move that sets one coordinate after the other is recorded once it is complete
			DependencyObject window = sender as DependencyObject;
			if ((window != null) && WindowHelper.GetIsLocationChanging(window))
				return;
			this.Location = ((IFloatingWindow)sender).GetLocation();
		}
	}
}
