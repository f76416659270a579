namespace QuaneniaSoftware.Products.Ribbon {
	using System.Resources;

	/// <summary>
	/// Represents a resource accessor.
	/// </summary>
	public sealed class SR : SRBase {
		private static volatile SR instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="SR"/> class.
		/// </summary>
		private SR() {
		}

		/// <summary>
		/// Gets the singleton instance for the class.
		/// </summary>
		private static SR Instance {
			get {
				if (instance == null)
					instance = new SR();
				return instance;
			}
		}

		/// <summary>
		/// Removes all custom strings.
		/// </summary>
		public static void ClearCustomStrings() {
			Instance.ClearCustomStringsCore();
		}

		/// <summary>
		/// Returns a value that indicates if a custom named string exists.
		/// </summary>
		/// <param name="name">The name of the string to retrieve.</param>
		/// <returns>
		/// <b>true</b> if a custom named string exists; otherwise, <b>false</b>.
		/// </returns>
		public static bool ContainsCustomString(string name) {
			return Instance.ContainsCustomStringCore(name);
		}

		/// <summary>
		/// Gets a custom string.
		/// </summary>
		/// <param name="name">The name of the string to retrieve.</param>
		/// <returns>
		/// A custom string.
		/// </returns>
		public static string GetCustomString(string name) {
			return Instance.GetCustomStringCore(name);
		}

		/// <summary>
		/// Gets an unformatted string from the resource.
		/// </summary>
		/// <param name="name">The name of the string to retrieve.</param>
		/// <returns>
		/// An unformatted string.
		/// </returns>
		public static string GetString(string name) {
			return Instance.GetStringCore(name, null);
		}

		/// <summary>
		/// Gets an unformatted string from the resource.
		/// </summary>
		/// <param name="name">The name of the string to retrieve.</param>
		/// <returns>
		/// An unformatted string.
		/// </returns>
		public static string GetString(SRName name) {
			return GetString(name.ToString());
		}

		/// <summary>
		/// Gets a formatted string from the resource.
		/// </summary>
		/// <param name="name">The name of the format to retrieve.</param>
		/// <param name="args">Arguments required by the format, if any.</param>
		/// <returns>
		/// A formatted string.
		/// </returns>
		public static string GetString(string name, params object[] args) {
			return Instance.GetStringCore(name, args);
		}

		/// <summary>
		/// Gets a formatted string from the resource.
		/// </summary>
		/// <param name="name">The name of the format to retrieve.</param>
		/// <param name="args">Arguments required by the format, if any.</param>
		/// <returns>
		/// A formatted string.
		/// </returns>
		public static string GetString(SRName name, params object[] args) {
			return GetString(name.ToString(), args);
		}

		/// <summary>
		/// Removes a custom named string.
		/// </summary>
		/// <param name="name">The name of the string to remove.</param>
		public static void RemoveCustomString(string name) {
			Instance.RemoveCustomStringCore(name);
		}

		/// <summary>
		/// Gets the resource manager.
		/// </summary>
		/// <value>
		/// The resource manager.
		/// </value>
		public override ResourceManager ResourceManager {
			get {
				return Res.ResourceManager;
			}
		}

		/// <summary>
		/// Sets a custom named string.  Overrides the default value if one exists.
		/// </summary>
		/// <param name="name">The name of the string to set.</param>
		/// <param name="value">The value of the string.</param>
		public static void SetCustomString(string name, string value) {
			Instance.SetCustomStringCore(name, value);
		}
	}
}
