namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Specifies which button of a <see cref="Wizard"/> acts as its window's cancel button (pressed by ESC).
	/// </summary>
	public enum WizardWindowCancelButton
	{
		/// <summary>No button.</summary>
		None,
		/// <summary>The Cancel button.</summary>
		Cancel,
	}
}
