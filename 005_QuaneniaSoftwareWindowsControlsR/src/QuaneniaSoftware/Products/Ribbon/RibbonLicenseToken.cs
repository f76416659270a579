namespace QuaneniaSoftware.Products.Ribbon {
	using System.ComponentModel;

	/// <summary>
	/// Represents a license token to the ribbon.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class RibbonLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the RibbonLicenseToken class.
		/// </summary>
		public RibbonLicenseToken() : this(null) { }

		/// <summary>
		/// Initializes a new instance of the RibbonLicenseToken class.
		/// </summary>
		/// <param name="owner">The owner of the license.</param>
		public RibbonLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(RibbonLicenseToken), this) as QuaneniaLicense;
		}
	}
}
