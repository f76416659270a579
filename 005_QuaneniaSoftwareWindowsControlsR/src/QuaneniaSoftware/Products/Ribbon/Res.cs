namespace QuaneniaSoftware.Products.Ribbon {
	using System.Resources;

	/// <summary>Holds the string resources of the Ribbon (Res.resx), which <see cref="SR"/> reads.</summary>
	internal static class Res {

		private static ResourceManager resourceManager;

		/// <summary>Gets the resource manager of the string resources.</summary>
		internal static ResourceManager ResourceManager {
			get { return resourceManager ?? (resourceManager = new ResourceManager(typeof(Res).FullName, typeof(Res).Assembly)); }
		}
	}
}
