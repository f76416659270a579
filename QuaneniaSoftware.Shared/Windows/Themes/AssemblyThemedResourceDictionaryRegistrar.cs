namespace QuaneniaSoftware.Windows.Themes {

	/// <summary>
	/// The base of a class that registers an assembly's themed resource dictionaries with the
	/// <see cref="ThemeManager"/>.
	/// </summary>
	/// <remarks>
	/// The <see cref="ThemeManager"/> finds the concrete registrars of the loaded assemblies and runs
	/// them before it first applies a theme; a control may also run its own registrar.
	/// </remarks>
	public abstract class AssemblyThemedResourceDictionaryRegistrar {

		/// <summary>
		/// Registers the assembly's themed resource dictionaries with <see cref="ThemeManager.Register"/>.
		/// </summary>
		public abstract void Register();
	}
}
