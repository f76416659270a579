namespace QuaneniaSoftware.Windows.Themes {

	/// <summary>
	/// The base of a class that registers an assembly's themed resource dictionaries with the
	/// <see cref="ThemeManager"/>.
	/// </summary>
	/// <remarks>
	/// The <see cref="ThemeManager"/> looks for no registrar: a part's controls run their own from
	/// their static constructors.
	/// </remarks>
	public abstract class AssemblyThemedResourceDictionaryRegistrar {

		/// <summary>
		/// Registers the assembly's themed resource dictionaries with <see cref="ThemeManager.Register"/>.
		/// </summary>
		public abstract void Register();
	}
}
