using System;
using System.Windows.Controls;

namespace QuaneniaSoftware.Products.BarCode {

	/// <summary>
	/// Provides metadata information about the assembly.
	/// </summary>
	public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo {

		private static AssemblyInfo instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyInfo"/> class.
		/// </summary>
		private AssemblyInfo()
			: base() {
		}

		/// <summary>
		/// Gets an array of <see cref="Type"/> objects for all available components.
		/// </summary>
		public override Type[] Components {
			get { return new Type[] { typeof(QuaneniaSoftware.Windows.Controls.BarCode.UpcASymbology) }; }
		}

		/// <summary>
		/// Returns the specified image as an image of type <see cref="Image"/>.
		/// </summary>
		/// <param name="image">An <see cref="ImageResource"/>.</param>
		/// <returns>An <see cref="Image"/>.</returns>
		public Image GetImage(ImageResource image) {
			return this.GetImage(image.ToString() + ".png");
		}

		/// <summary>
		/// Gets the singleton instance of the <see cref="AssemblyInfo"/> class.
		/// </summary>
		public static AssemblyInfo Instance {
			get {
				if (instance == null)
					instance = new AssemblyInfo();
				return instance;
			}
		}

		/// <summary>
		/// Gets an <see cref="Image"/> for a logo shown on the <i>License</i> form.
		/// </summary>
		public override Image LicenseFormProductLogo {
			get { return this.GetImage(ImageResource.LicenseFormProductLogo); }
		}

		/// <summary>
		/// Gets the <see cref="AssemblyLicenseType"/> of the assembly.
		/// </summary>
		public override AssemblyLicenseType LicenseType {
			get { return AssemblyLicenseType.WpfStudio; }
		}

		/// <summary>
		/// Gets the <see cref="AssemblyPlatform"/> of the assembly.
		/// </summary>
		public override AssemblyPlatform Platform {
			get { return AssemblyPlatform.Wpf; }
		}

		/// <summary>
		/// Gets the product code for the assembly.
		/// </summary>
		public sealed override string ProductCode {
			get { return "BCW"; }
		}

		/// <summary>
		/// Gets the unique product identifier.
		/// </summary>
		public sealed override int ProductId {
			get { return 8; }
		}

		/// <summary>
		/// Gets an array of all files that may be redistributed with the assembly.
		/// </summary>
		public override string[] RedistributableFiles {
			get {
				return new string[] {
					"QuaneniaSoftware.BarCode.Wpf30.dll",
					"QuaneniaSoftware.Shared.Wpf30.dll",
				};
			}
		}
	}
}
