using System;
using System.Reflection;
using System.Windows;

namespace QuaneniaSoftware.Windows.Themes {

	/// <summary>
	/// The base of a resource dictionary that holds one group of a theme's resources (such as the
	/// docking resources of the Office 2007 Blue theme); its content is loaded from <see cref="LocationUri"/>.
	/// </summary>
	public abstract class ThemedResourceDictionary : ResourceDictionary {

		/// <summary>
		/// Initializes a new instance of the <see cref="ThemedResourceDictionary"/> class and loads the
		/// content at <see cref="LocationUri"/>, if there is one.
		/// </summary>
		protected ThemedResourceDictionary() {
			Uri location = this.LocationUri;
			if (location != null)
				this.Source = location;
		}

		/// <summary>
		/// Gets the name of the group of resources the dictionary holds.
		/// </summary>
		public abstract string Group { get; }

		/// <summary>
		/// Gets the location of the XAML that holds the dictionary's content, or <c>null</c> if it has none.
		/// </summary>
		public abstract Uri LocationUri { get; }

		/// <summary>
		/// Gets the name of the theme the dictionary belongs to.
		/// </summary>
		public abstract string Theme { get; }

		/// <summary>
		/// Returns the pack URI of a XAML resource in an assembly.
		/// </summary>
		/// <param name="assembly">The assembly that holds the resource.</param>
		/// <param name="path">
		/// The path of the resource in the assembly, such as <c>Themes/Generic.xaml</c>; a path that
		/// already names an assembly (<c>/Name;component/...</c>) is used as it is.
		/// </param>
		/// <returns>An absolute pack URI.</returns>
		public static Uri GetLocationUri(Assembly assembly, string path) {
			if (assembly == null)
				throw new ArgumentNullException("assembly");
			if (path == null)
				throw new ArgumentNullException("path");
			if (path.StartsWith("/", StringComparison.Ordinal) && (path.IndexOf(";component/", StringComparison.OrdinalIgnoreCase) > 0))
				return new Uri("pack://application:,,," + path, UriKind.Absolute);
			return new Uri("pack://application:,,,/" + assembly.GetName().Name + ";component/" + path.TrimStart('/'), UriKind.Absolute);
		}
	}
}
