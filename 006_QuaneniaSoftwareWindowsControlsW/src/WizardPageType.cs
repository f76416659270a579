namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Specifies the type of a <see cref="WizardPage"/>, which decides its layout.
	/// </summary>
	public enum WizardPageType
	{
		/// <summary>An interior page, with a header above its content.</summary>
		Interior,
		/// <summary>The welcome page that opens the wizard, with a watermark beside its content.</summary>
		Welcome,
		/// <summary>The finish page that closes the wizard, with a watermark beside its content.</summary>
		Finish,
	}
}
