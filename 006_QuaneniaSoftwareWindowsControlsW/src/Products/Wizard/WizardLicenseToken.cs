using System.ComponentModel;

namespace QuaneniaSoftware.Products.Wizard {

	/// <summary>
	/// Represents a license token for the wizard controls.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class WizardLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the <b>WizardLicenseToken</b> class.
		/// </summary>
		/// <param name="owner">The object to associate with the license token.</param>
		public WizardLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(WizardLicenseToken), this) as QuaneniaLicense;
		}
	}
}
