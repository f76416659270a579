using System;
using System.ComponentModel;
using System.Linq;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// The base of the suite's licence providers.
	/// </summary>
	public abstract class QuaneniaLicenseProvider : LicenseProvider {

		/// <summary>
		/// Makes sure that the licence manager validates the token's type with the given provider,
		/// adding the provider to the type's attributes where it is not named there.
		/// </summary>
		/// <param name="token">The licence token.</param>
		/// <param name="providerType">The type of the licence provider.</param>
		public static void EnsureLicenseProvider(object token, Type providerType) {
			Type tokenType = token.GetType();
			bool named = TypeDescriptor.GetAttributes(tokenType).OfType<LicenseProviderAttribute>()
				.Any(attribute => attribute.LicenseProvider == providerType);
			if (!named)
				TypeDescriptor.AddAttributes(tokenType, new LicenseProviderAttribute(providerType));
		}
	}
}
