using System;
using System.Windows.Controls;

namespace QuaneniaSoftware.Products.Wizard {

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
			get {
				return new Type[] {
					typeof(QuaneniaSoftware.Windows.Controls.Wizard.Wizard),
					typeof(QuaneniaSoftware.Windows.Controls.Wizard.AeroWizard),
				};
			}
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
		/// Gets an <see cref="Image"/> for a logo shown on the <i>License</i> form (the assembly holds none: a blank placeholder).
		/// </summary>
		public override Image LicenseFormProductLogo {
			get { return this.GetImage("LicenseFormProductLogo.png"); }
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
			get { return AssemblyPlatform.Wpf30; }
		}

		/// <summary>
		/// Gets the product code for the assembly.
		/// </summary>
		public sealed override string ProductCode {
			get { return "WIZ"; }
		}

		/// <summary>
		/// Gets the unique product identifier.
		/// </summary>
		public sealed override int ProductId {
			get { return 2; }
		}

		/// <summary>
		/// Gets an array of all files that may be redistributed with the assembly.
		/// </summary>
		public override string[] RedistributableFiles {
			get {
				return new string[] {
					"QuaneniaSoftware.Wizard.Wpf30.dll",
					"QuaneniaSoftware.Shared.Wpf30.dll",
				};
			}
		}
	}
}
