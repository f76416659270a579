using System;
using QuaneniaSoftware.Products;
using System.Security;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Navigation;

namespace QuaneniaSoftware.Products.Navigation {
	/// <summary>
	/// Represents product information specific to this assembly.
	/// </summary>
	public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo {
		static AssemblyInfo sm_Instance;
		AssemblyInfo() {}
	
		/// <summary>
		/// Returns an array containing all registerable components for the assembly.
		/// </summary>
		public override Type[] Components { 
			get {
				return new Type[]{
					typeof(QuaneniaSoftware.Windows.Controls.Navigation.Breadcrumb), 
					typeof(QuaneniaSoftware.Windows.Controls.Navigation.ExplorerBar), 
					typeof(QuaneniaSoftware.Windows.Controls.Navigation.NavigationBar)
				};
			}
		}
		
		/// <summary>
		/// Returns a new copy of an image given its image resource.
		/// </summary>
		/// <param name="image">An <see cref="ImageResource"/>.</param>
		/// <returns>An image that corresponds to the <see cref="ImageResource"/></returns>
		public Image GetImage(ImageResource image) {
			return GetImage(image + ".ico");
		}
		
		/// <summary>
		/// Returns the instance for this class.
		/// </summary>
		public static AssemblyInfo Instance {
			get {
				if (sm_Instance == null) sm_Instance = new AssemblyInfo();
				return sm_Instance;
			}
		}
		
		/// <summary>
		/// Returns the product logo used in the automated license form.
		/// </summary>
		public override Image LicenseFormProductLogo {
			get {
				return GetImage(ImageResource.LicenseFormProductLogo);
			}
		}

		/// <summary>
		/// Returns the license type for the assembly.
		/// </summary>
		public override AssemblyLicenseType LicenseType {
			get { return AssemblyLicenseType.XProduct; }
		}

		/// <summary>
		/// Returns the platform on which the assembly exists.
		/// </summary>
		public override AssemblyPlatform Platform {
			get { return AssemblyPlatform.Wpf30; }
		}
		
		/// <summary>
		/// Returns the product code by which this assembly is known.
		/// </summary>
		public sealed override string ProductCode {
			get { return "NAV"; }
		}
		
		/// <summary>
		/// Returns the unique product ID by which this assembly is known.
		/// </summary>
		public sealed override int ProductId {
			get { return 16; }
		}

		/// <summary>
		/// Returns a list of file names of files that are necessary to redistribute this assembly.
		/// </summary>
		public override string[] RedistributableFiles {
			get {
				return new string[] {
					"XceedZipLib40_Stripped_DotNet20.dll",
					"QuaneniaSoftware.Navigation.Wpf30.dll"
				};
			}
		}
	}
}
