using System.ComponentModel;

namespace QuaneniaSoftware.Products.Docking {

	/// <summary>
	/// Represents a license token for Docking.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class DockingLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingLicenseToken"/> class.
		/// </summary>
		/// <param name="owner">The object to associate with the license token.</param>
		public DockingLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(DockingLicenseToken), this) as QuaneniaLicense;
		}

	}
}
