using System;
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using System.Security;
using System.Security.Cryptography;
using QuaneniaSoftware;

namespace QuaneniaSoftware.Products.Ribbon {
    /// <summary>
	/// Provides version and licensing related information about the assembly.
	/// </summary>
	public sealed class AssemblyInfo : Products.AssemblyInfo {
		
		//Singleton instance
		private static AssemblyInfo instance;
		
		#region Constructor

        private AssemblyInfo() : base() {
        }

        #endregion

        #region Components

        /// <summary>
		/// Gets an array of components (controls, behaviors, etc.) in the assembly.
		/// </summary>
        public override Type[] Components {
            get {
                return new Type[] {
					typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon),
					typeof(QuaneniaSoftware.Windows.Controls.Ribbon.RibbonWindow),

				};
            }
        }

        #endregion

        #region GetImage

		/// <summary>
		/// Returns a product logo image to use on splash screens, about boxes and license forms.
		/// </summary>
        /// <param name="image">A <see cref="ImageResource"/> value indicating which image to get.</param>
        /// <returns>A Windows Presentation Foundation (WPF) <see cref="Image"/> instance.</returns>
        /// <remarks>
		/// <p>This is primarily used during the licensing process and can be used for a splash screen
		/// or for an about box.</p>
		/// </remarks>
        public Image GetImage(ImageResource image) {
            return base.GetImage(image + "");
        }

        #endregion

		#region Properties

		/// <summary>
		/// Gets an instance of this class.
		/// </summary>
		/// <value>An <see cref="AssemblyInfo"/> instance.</value>
		public static AssemblyInfo Instance {
			get {
				if (instance == null) instance = new AssemblyInfo();
				return instance;
			}
		}

        /// <summary>
		/// Gets the product logo bitmap to use on license forms.
		/// </summary>
		/// <value>A Windows Presentation Foundation (WPF) <see cref="Image"/> instance.</value>
		public override Image LicenseFormProductLogo {
            get { return this.GetImage(ImageResource.LicenseFormProductLogo); }
		}

		/// <summary>
		/// Gets the assembly license type.
		/// </summary>
        /// <value>An <see cref="AssemblyLicenseType"/> value indicating the type of license the assembly uses.</value>
        public override AssemblyLicenseType LicenseType {
            get {return AssemblyLicenseType.RoyaltyFree; }
        }

		/// <summary>
		/// Gets the assembly platform.
		/// </summary>
        /// <value>An <see cref="AssemblyPlatform"/> value indicating the platform of the assembly.</value>
        public override AssemblyPlatform Platform {
            get {return AssemblyPlatform.Wpf; }
		}

		/// <summary>
		/// Gets the product code indicating the suite or product and platform the component belongs to.
		/// </summary>
		public sealed override string ProductCode { get { return "RIBBN"; } }

        /// <summary>
		/// Gets the unique product ID.
		/// </summary>
        /// <value>An integer indicating the product.</value>
        public sealed override int ProductId { get { return 4; } }

		/// <summary>
		/// Gets whether the assembly requires additional files that must be located in shared directories.
		/// </summary>
		/// <returns>
		/// An array of strings containing the relative shared file path as its key and the file
		/// version to check for as its value.
		/// </returns>
        public override string[] RedistributableFiles {
            get {
                return new string[] {
					@"Input\AngleBrushEditor.xaml", 
					@"Input\ApplicationColorButton.xaml", 

				};
            }
        }

		#endregion

	}
}
