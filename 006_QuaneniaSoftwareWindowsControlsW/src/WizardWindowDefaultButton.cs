namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Specifies which button of a <see cref="Wizard"/> acts as its window's default button (pressed by ENTER).
	/// </summary>
	public enum WizardWindowDefaultButton
	{
		/// <summary>No button.</summary>
		None,
		/// <summary>The Next button.</summary>
		Next,
		/// <summary>The Finish button.</summary>
		Finish,
		/// <summary>The Finish button when it is visible and enabled, else the Next button.</summary>
		FinishThenNext,
	}
}
