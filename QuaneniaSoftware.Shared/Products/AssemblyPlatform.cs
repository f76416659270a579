namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Specifies the platform a product's assembly is built for.
	/// </summary>
	public enum AssemblyPlatform {
		Wpf,
		Wpf30,
	}
}
