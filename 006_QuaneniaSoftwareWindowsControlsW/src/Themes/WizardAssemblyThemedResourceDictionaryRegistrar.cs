namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes {
	using QuaneniaSoftware.Windows.Themes;

	/// <summary>Represents a class that is able to register the wizard's <see cref="System.Windows.ResourceDictionary"/> objects with the <see cref="ThemeManager"/> class.</summary>
	public class WizardAssemblyThemedResourceDictionaryRegistrar : AssemblyThemedResourceDictionaryRegistrar {

		/// <summary>
		/// Registers the wizard's themed dictionaries with the <see cref="ThemeManager"/> class. The wizard has none: its
		/// default styles are in Themes/Generic.xaml, which WPF finds through the assembly's ThemeInfo, so nothing is registered.
		/// </summary>
		public override void Register() {
		}
	}
}
