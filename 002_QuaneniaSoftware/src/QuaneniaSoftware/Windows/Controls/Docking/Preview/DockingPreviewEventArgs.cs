using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the event data for a DockingPreview events.
	/// </summary>
	public class DockingPreviewEventArgs : CancelEventArgs {

		private System.Windows.Input.MouseEventArgs mouseEventArgs;

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingPreviewEventArgs"/> class.
		/// </summary>
		/// <param name="cancel"><b>true</b> to cancel the docking operation; otherwise <b>false</b>.</param>
		public DockingPreviewEventArgs(bool cancel)
			: this(null, cancel) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingPreviewEventArgs"/> class.
		/// </summary>
		/// <param name="e">The original mouse event that triggered the event.  If this value is <b>null</b>, one is created.</param>
		/// <param name="cancel"><b>true</b> to cancel the docking operation; otherwise <b>false</b>.</param>
		public DockingPreviewEventArgs(MouseEventArgs e, bool cancel)
			: base(cancel) {
			mouseEventArgs = e ?? new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount, Stylus.CurrentStylusDevice);
		}

		/// <summary>
		/// Gets the original mouse event.
		/// </summary>
		/// <value>The original mouse event that triggered this event.</value>
		public MouseEventArgs MouseEventArgs {
			get { return mouseEventArgs; }
		}

	}

}
