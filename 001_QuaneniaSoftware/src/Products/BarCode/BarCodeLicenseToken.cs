using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Products.BarCode {

	/// <summary>
	/// Represents a license token for BarCode.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class BarCodeLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the <b>BarCodeLicenseToken</b> class.
		/// </summary>
		public BarCodeLicenseToken() : this(null) {}

		/// <summary>
		/// Initializes a new instance of the <b>BarCodeLicenseToken</b> class.
		/// </summary>
		/// <param name="owner">The object to associate with the license token.</param>
		public BarCodeLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(BarCodeLicenseToken), this) as QuaneniaLicense;
		}

	}
}
