using System.ComponentModel;

namespace QuaneniaSoftware.Products.Navigation {

	/// <summary>
	/// Represents a license token for the navigation controls.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class NavigationLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the <b>NavigationLicenseToken</b> class.
		/// </summary>
		/// <param name="owner">The object to associate with the license token.</param>
		public NavigationLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(NavigationLicenseToken), this) as QuaneniaLicense;
		}
	}
}
