namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	using QuaneniaSoftware.Windows.Themes;
	using AU = QuaneniaSoftware.Utility;

	/// <summary>The base of the Ribbon's themed resource dictionaries, which the <see cref="ThemeManager"/> registers by theme.</summary>
	public abstract class RibbonBaseDictionary : ThemedResourceDictionary {

		/// <summary>Gets the group the Ribbon's dictionaries are registered in (the name stays hidden, as where they are registered).</summary>
		public override string Group {
			get { return AU.Utility.ScrambleString("⨞᎛Ўᏻ㸖↯⚮", 1); }
		}
	}
}
