using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Provides the data of the routed events that concern a <see cref="ToolWindow"/>.
	/// </summary>
	public class ToolWindowEventArgs : DockingWindowEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolWindowEventArgs"/> class.
		/// </summary>
		/// <param name="window">The <see cref="ToolWindow"/> the event concerns.</param>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="source">The source of the event.</param>
		public ToolWindowEventArgs(ToolWindow window, RoutedEvent routedEvent, object source) : base(window, routedEvent, source) {
		}

		/// <summary>
		/// Gets whether the tool window takes the keyboard focus: a window the user asked for (see
		/// <see cref="IsForced"/>) does, one shown on mouse hover does not.
		/// </summary>
		public bool Focus {
			get { return this.IsForced; }
		}

		/// <summary>
		/// Gets or sets whether the user asked for the tool window, by a click rather than a hover.
		/// </summary>
		public bool IsForced { get; set; }
	}
}
