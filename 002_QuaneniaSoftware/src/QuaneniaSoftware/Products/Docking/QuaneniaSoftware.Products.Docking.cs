using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Products.Docking {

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
		/// <value>An array of <see cref="Type"/> objects for all available components.</value>
		public override Type[] Components {
			get { 
				return new Type[] { typeof(QuaneniaSoftware.Windows.Controls.Docking.DockSite) };
			}
		}

		/// <summary>
		/// Returns the specified image as an image of type <see cref="Image"/>.
		/// </summary>
		/// <param name="image">An <see cref="ImageResource"/>.</param>
		/// <returns>An <see cref="Image"/>.</returns>
		public Image GetImage(ImageResource image) {
			return this.GetImage(image.ToString() + "_16.png");
		}

		/// <summary>
		/// Gets the singleton instance of the <see cref="AssemblyInfo"/> class.
		/// </summary>
		/// <value>The singleton instance.</value>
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
		/// <value>An <see cref="Image"/> for a logo shown on the <i>License</i> form.</value>
		public override Image LicenseFormProductLogo {
			get { return this.GetImage(ImageResource.LicenseFormProductLogo); }
		}

		/// <summary>
		/// Gets the <see cref="AssemblyLicenseType"/> of the assembly.
		/// </summary>
		/// <value>The <see cref="AssemblyLicenseType"/> of the assembly.</value>
		public override AssemblyLicenseType LicenseType {
			get { return AssemblyLicenseType.SetupEx; }
		}

		/// <summary>
		/// Gets the <see cref="AssemblyPlatform"/> of the assembly.
		/// </summary>
		/// <value>The <see cref="AssemblyPlatform"/> of the assembly.</value>
		public override AssemblyPlatform Platform {
			get { return AssemblyPlatform.Wpf; }
		}

		/// <summary>
		/// Gets the product code for the assembly.
		/// </summary>
		/// <value>The product code string for the assembly.</value>
		public sealed override string ProductCode { 
			get { return "DKW"; }
		}

		/// <summary>
		/// Gets the unique product identifier the assembly's editions are built upon.
		/// </summary>
		/// <value>The product identifier the assembly's editions are built upon.</value>
		public sealed override int ProductId { 
			get { return 32; }
		}

		/// <summary>
		/// Gets an array of all files that may be redistributed with the assembly.
		/// </summary>
		/// <value>An array of all file names that may be redistributed with the assembly.</value>
		public override string[] RedistributableFiles {
			get {
				return new string[] { 
					"QuaneniaSoftware.Docking.Wpf.dll",
					"QuaneniaSoftware.Docking.Wpf30.dll",
				};
			}
		}

	}

}
