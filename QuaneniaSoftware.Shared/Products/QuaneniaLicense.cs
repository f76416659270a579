using System;
using System.ComponentModel;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// The licence a <see cref="QuaneniaLicenseProvider"/> grants a licence token.
	/// </summary>
	public class QuaneniaLicense : License {

		private string licenseKey;
		private bool isValid;

		/// <summary>
		/// Initializes a new instance of the <see cref="QuaneniaLicense"/> class.
		/// </summary>
		/// <param name="assemblyInfo">The information of the licensed product.</param>
		/// <param name="licenseKey">The key found for the product, or <c>null</c>.</param>
		/// <param name="isValid">Whether the key was accepted.</param>
		public QuaneniaLicense(AssemblyInfo assemblyInfo, string licenseKey, bool isValid) {
			this.AssemblyInfo = assemblyInfo;
			this.licenseKey = licenseKey;
			this.isValid = isValid;
		}

		/// <summary>
		/// Gets the information of the licensed product.
		/// </summary>
		public AssemblyInfo AssemblyInfo { get; private set; }

		/// <summary>
		/// Gets whether the licence is valid.
		/// </summary>
		public bool IsValid {
			get { return this.isValid; }
		}

		/// <summary>
		/// Gets the key found for the product, or <c>null</c> when none was found.
		/// </summary>
		public override string LicenseKey {
			get { return this.licenseKey; }
		}

		/// <summary>
		/// Releases the licence.
		/// </summary>
		public override void Dispose() {
			this.licenseKey = null;
			this.isValid = false;
		}
	}
}
