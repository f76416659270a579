namespace QuaneniaSoftware.Windows.Themes {

	/// <summary>The base of the classes that register an assembly's themed resource dictionaries with the <see cref="ThemeManager"/>.</summary>
	public abstract class AssemblyThemedResourceDictionaryRegistrar {

		/// <summary>Registers the assembly's themed resource dictionaries.</summary>
		public abstract void Register();
	}
}
