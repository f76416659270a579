/*
 * Declares ImageResource with one member, LicenseFormProductLogo, which is also the zero default.
 */
namespace QuaneniaSoftware.Products.Docking {
	public enum ImageResource {
		LicenseFormProductLogo = 0,
	}
}
