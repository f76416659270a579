namespace QuaneniaSoftware.Windows.Controls.Navigation {
	using System.Resources;
	using QuaneniaSoftware.Products;
	using QuaneniaSoftware.Products.Navigation;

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
		/// Gets the automation name of a breadcrumb button.
		/// </summary>
		internal static string AutomationName_BreadcrumbButton {
			get { return Instance.GetStringCore("AutomationName_BreadcrumbButton", null); }
		}

		/// <summary>
		/// Gets the automation name of a breadcrumb item's navigate button.
		/// </summary>
		internal static string AutomationName_BreadcrumbItemNavigateButton {
			get { return Instance.GetStringCore("AutomationName_BreadcrumbItemNavigateButton", null); }
		}

		/// <summary>
		/// Gets the automation name of a breadcrumb's overflow button.
		/// </summary>
		internal static string AutomationName_BreadcrumbOverflowButton {
			get { return Instance.GetStringCore("AutomationName_BreadcrumbOverflowButton", null); }
		}

		/// <summary>
		/// Gets the automation name of a navigation bar's minimized popup toggle button.
		/// </summary>
		internal static string AutomationName_NavigationBarMinimizedPopupToggleButton {
			get { return Instance.GetStringCore("AutomationName_NavigationBarMinimizedPopupToggleButton", null); }
		}

		/// <summary>
		/// Gets an unformatted string from the resource.
		/// </summary>
		/// <param name="name">The name of the string to retrieve.</param>
		/// <returns>
		/// An unformatted string.
		/// </returns>
		public static string GetString(SRName name) {
			return Instance.GetStringCore(name.ToString(), null);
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
			return Instance.GetStringCore(name.ToString(), args);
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
