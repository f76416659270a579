using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Provides the licence of a product of the suite, described by <typeparamref name="TAssemblyInfo"/>.
	/// </summary>
	/// <typeparam name="TAssemblyInfo">The product's <see cref="AssemblyInfo"/>.</typeparam>
	public class WpfStudioLicenseProvider<TAssemblyInfo> : QuaneniaLicenseProvider where TAssemblyInfo : AssemblyInfo {

		/// <summary>
		/// Looks for the product's licence key as a .NET licence provider does: the key the
		/// licence context saved for the type, else the type's .lic file beside its assembly.
		/// </summary>
		/// <returns>
		/// A <see cref="QuaneniaLicense"/>, never <c>null</c>; it is valid only for a key that the
		/// licence system accepts.
		/// </returns>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			string key = (context != null) ? context.GetSavedLicenseKey(type, null) : null;
			if (key == null) {
				string file = Path.Combine(Path.GetDirectoryName(type.Assembly.Location) ?? string.Empty, type.FullName + ".lic");
				if (File.Exists(file))
					key = File.ReadAllText(file).Trim();
			}
			TAssemblyInfo assemblyInfo = (TAssemblyInfo)typeof(TAssemblyInfo)
				.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
			return new QuaneniaLicense(assemblyInfo, key, IsKeyAccepted(key));
		}

		/// <summary>
		/// Returns whether the licence system accepts the key. Its key check is not part of this
		/// code base, and none is made here: no key is accepted.
		/// </summary>
		private static bool IsKeyAccepted(string key) {
			return false;
		}
	}
}
