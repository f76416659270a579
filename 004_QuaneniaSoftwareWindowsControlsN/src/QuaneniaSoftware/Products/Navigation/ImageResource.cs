namespace QuaneniaSoftware.Products.Navigation{
	/// <summary>
	/// Visual Studio formatted image resource constant definitions.
	/// </summary>
	public enum ImageResource {
		/// <summary>
		/// Resource with the following value:  "Licensing/ProductLogo.png"
		/// </summary>
		LicenseFormProductLogo,
	}
}
