namespace QuaneniaSoftware.Windows.Controls.Wizard {
	using System.Resources;
	using QuaneniaSoftware.Products;

	/// <summary>
	/// Represents a resource accessor.
	/// </summary>
	public sealed class SR : SRBase {
		private static volatile SR instance;
		private ResourceManager resourceManager;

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
		/// Gets the resource manager.
		/// </summary>
		/// <value>
		/// The resource manager.
		/// </value>
		public override ResourceManager ResourceManager {
			get {
				if (this.resourceManager == null)
					this.resourceManager = new ResourceManager(typeof(SR));
				return this.resourceManager;
			}
		}
	}
}
