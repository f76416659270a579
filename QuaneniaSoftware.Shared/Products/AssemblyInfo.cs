using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Provides information about a product's assembly, for licensing and the About window.
	/// </summary>
	public abstract class AssemblyInfo {

		/// <summary>
		/// Gets the types of the components (controls) in the assembly.
		/// </summary>
		public abstract Type[] Components { get; }

		/// <summary>
		/// Gets the product logo shown on the licence and About windows.
		/// </summary>
		public abstract Image LicenseFormProductLogo { get; }

		/// <summary>
		/// Gets the kind of licence the assembly is sold under.
		/// </summary>
		public abstract AssemblyLicenseType LicenseType { get; }

		/// <summary>
		/// Gets the platform the assembly is built for.
		/// </summary>
		public abstract AssemblyPlatform Platform { get; }

		/// <summary>
		/// Gets the code that names the product.
		/// </summary>
		public abstract string ProductCode { get; }

		/// <summary>
		/// Gets the number that identifies the product.
		/// </summary>
		public abstract int ProductId { get; }

		/// <summary>
		/// Gets the files that may be redistributed with the assembly.
		/// </summary>
		public abstract string[] RedistributableFiles { get; }

		/// <summary>
		/// Returns the image of the given file name from the product assembly's Images folder; an
		/// image the assembly does not hold is a blank placeholder.
		/// </summary>
		/// <param name="name">The image's file name.</param>
		/// <returns>An <see cref="Image"/>.</returns>
		public Image GetImage(string name) {
			Image image = new Image();
			Uri uri = new Uri("/" + this.GetType().Assembly.GetName().Name + ";component/Images/" + name, UriKind.Relative);
			try {
				image.Source = BitmapFrame.Create(Application.GetResourceStream(uri).Stream);
			}
			catch (IOException) {
				// The assembly holds no such image: the placeholder stays blank.
			}
			return image;
		}
	}
}
