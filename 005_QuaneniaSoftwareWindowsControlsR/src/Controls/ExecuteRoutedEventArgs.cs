namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System.Windows;

	/// <summary>Provides data for a click of a Ribbon control, with the reason it was executed.</summary>
	public class ExecuteRoutedEventArgs : RoutedEventArgs {

		/// <summary>Initializes a new instance of the <see cref="ExecuteRoutedEventArgs"/> class.</summary>
		public ExecuteRoutedEventArgs(ExecuteReason reason) {
			this.Reason = reason;
		}

		/// <summary>Gets why the control was executed.</summary>
		public ExecuteReason Reason { get; private set; }
	}
}
