namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Specifies the kind of licence a product's assembly is sold under.
	/// </summary>
	public enum AssemblyLicenseType {
		RoyaltyFree,
		SetupEx,
		WpfStudio,
		XProduct,
	}
}
