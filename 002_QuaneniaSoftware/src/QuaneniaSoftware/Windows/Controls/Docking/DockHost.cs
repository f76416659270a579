using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents the root of a docking layout: the one of a <see cref="DockSite"/>, or that of a floating window
	/// (<see cref="RaftingHost"/>).
	/// </summary>
	public class DockHost : HierarchyRootContainer, IDockTarget {

		/// <summary>
		/// Identifies the routed event raised when the layout within the host has changed.
		/// </summary>
		internal static readonly RoutedEvent LayoutChangedEvent = EventManager.RegisterRoutedEvent("LayoutChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(DockHost));

		private static readonly DependencyPropertyKey DockHostPropertyKey = DependencyProperty.RegisterAttachedReadOnly("DockHost", typeof(DockHost), typeof(DockHost),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <c>DockHost</c> attached dependency property: the host whose layout holds an element.
		/// </summary>
		public static readonly DependencyProperty DockHostProperty = DockHostPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="AllowOuterDockGuides"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AllowOuterDockGuidesProperty = DependencyProperty.Register("AllowOuterDockGuides", typeof(bool), typeof(DockHost), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Initializes the <see cref="DockHost"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockHost() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DockHost), new FrameworkPropertyMetadata(typeof(DockHost)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockHost"/> class.
		/// </summary>
		public DockHost() {
			this.SetValue(DockHostPropertyKey, this);
			DockingWindow.SetState(this, DockingWindowState.Docked);
		}

		/// <summary>
		/// Occurs when the layout within the host has changed.
		/// </summary>
		internal event RoutedEventHandler LayoutChanged {
			add { this.AddHandler(LayoutChangedEvent, value); }
			remove { this.RemoveHandler(LayoutChangedEvent, value); }
		}

		/// <summary>
		/// Gets or sets whether the dock guides at the host's edges are shown while a window is dragged over it.
		/// </summary>
		public bool AllowOuterDockGuides {
			get { return (bool)this.GetValue(AllowOuterDockGuidesProperty); }
			set { this.SetValue(AllowOuterDockGuidesProperty, value); }
		}

		/// <summary>
		/// Gets the <see cref="DockSite"/> the host belongs to.
		/// </summary>
		public DockSite DockSite {
			get { return QuaneniaSoftware.Windows.Controls.Docking.DockSite.GetDockSite(this); }
			internal set { QuaneniaSoftware.Windows.Controls.Docking.DockSite.SetDockSite(this, value); }
		}

		/// <summary>
		/// Returns the host whose layout holds the specified element.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <returns>The <see cref="DockHost"/>, or <c>null</c>.</returns>
		public static DockHost GetDockHost(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (DockHost)obj.GetValue(DockHostProperty);
		}
	}
}
