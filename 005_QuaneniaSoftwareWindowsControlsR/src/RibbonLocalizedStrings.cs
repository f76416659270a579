namespace QuaneniaSoftware.Windows.Controls.Ribbon {
	using QuaneniaSoftware.Products.Ribbon;

	/// <summary>Gives the Ribbon controls the names automation clients read, from the strings <see cref="SR"/> reads.</summary>
	internal sealed class RibbonLocalizedStrings {

		private static RibbonLocalizedStrings instance;

		private RibbonLocalizedStrings() { }

		/// <summary>Gets the name of the tab strip.</summary>
		internal string TabStrip_Name {
			get { return SR.GetString("TabStrip_Name"); }
		}

		/// <summary>Returns the single instance.</summary>
		internal static RibbonLocalizedStrings GetInstance() {
			return instance ?? (instance = new RibbonLocalizedStrings());
		}
	}
}
