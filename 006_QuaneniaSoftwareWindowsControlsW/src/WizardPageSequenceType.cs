namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Specifies how the Back button finds the page to return to.
	/// </summary>
	public enum WizardPageSequenceType
	{
		/// <summary>Back goes to the page before the selected one, or to the page's <see cref="WizardPage.PreviousPage"/>.</summary>
		Normal,
		/// <summary>Back goes to the page that was shown before, taken from the stack of pages moved to forward.</summary>
		Stack,
	}
}
