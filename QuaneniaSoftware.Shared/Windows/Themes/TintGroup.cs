namespace QuaneniaSoftware.Windows.Themes {
	using System.Windows.Media;

	/// <summary>Names a group of themed resources and the color they are tinted with.</summary>
	public class TintGroup {

		/// <summary>Initializes a new instance of the <see cref="TintGroup"/> class.</summary>
		public TintGroup(string name, Color tintColor) {
			this.Name = name;
			this.TintColor = tintColor;
		}

		/// <summary>Gets the name of the group, which the keys of its resources start with.</summary>
		public string Name { get; private set; }

		/// <summary>Gets the color the group is tinted with; <see cref="Colors.Transparent"/> leaves it untinted.</summary>
		public Color TintColor { get; private set; }
	}
}
