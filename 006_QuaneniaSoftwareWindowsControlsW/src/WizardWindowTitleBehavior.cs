namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Specifies how a <see cref="Wizard"/> builds the title of its window.
	/// </summary>
	public enum WizardWindowTitleBehavior
	{
		/// <summary>The window's title is left alone.</summary>
		None,
		/// <summary>The base text followed by the selected page's <see cref="WizardPage.Title"/>.</summary>
		PageTitle,
		/// <summary>The base text followed by the selected page's <see cref="WizardPage.Caption"/>.</summary>
		PageCaption,
		/// <summary>The base text followed by <see cref="Wizard.WindowTitleCustomPageText"/>, formatted with the page's number, the page count, title, caption and description.</summary>
		Custom,
	}
}
