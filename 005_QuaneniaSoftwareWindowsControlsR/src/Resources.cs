namespace QuaneniaSoftware.Windows.Controls.Ribbon {
	using QuaneniaSoftware.Products.Ribbon;

	/// <summary>Gives the Ribbon controls their formatted strings, read by <see cref="SR"/>.</summary>
	internal static class Resources {

		/// <summary>Returns the string named <paramref name="name"/>, formatted with <paramref name="args"/>.</summary>
		internal static string GetString(string name, params object[] args) {
			return SR.GetString(name, args);
		}
	}
}
