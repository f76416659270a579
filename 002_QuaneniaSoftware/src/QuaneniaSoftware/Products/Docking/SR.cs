using System.Resources;

namespace QuaneniaSoftware.Products.Docking {

	/// <summary>
	/// Represents the resource accessor of the docking controls: the strings of SR.resx (command texts and exception
	/// messages), named by <see cref="SRName"/>.
	/// </summary>
	internal sealed class SR : SRBase {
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
		/// Gets a string from the resource, formatted with the specified arguments if there are any.
		/// </summary>
		/// <param name="name">The name of the string to retrieve.</param>
		/// <param name="args">Arguments required by the format, if any.</param>
		/// <returns>The string.</returns>
		public static string GetString(SRName name, params object[] args) {
			return Instance.GetStringCore(name.ToString(), args);
		}

		/// <summary>
		/// Gets the resource manager of SR.resx.
		/// </summary>
		public override ResourceManager ResourceManager {
			get {
				if (this.resourceManager == null)
					this.resourceManager = new ResourceManager(typeof(SR));
				return this.resourceManager;
			}
		}
	}
}
