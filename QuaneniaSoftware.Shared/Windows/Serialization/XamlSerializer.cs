namespace QuaneniaSoftware.Windows.Serialization {
	using System.Windows.Markup;

	/// <summary>Turns objects into XAML text and back.</summary>
	public class XamlSerializer {

		/// <summary>Creates the object that the XAML text <paramref name="xaml"/> describes.</summary>
		public object LoadFromString(string xaml) {
			if (string.IsNullOrEmpty(xaml)) return null;
			return XamlReader.Parse(xaml);
		}

		/// <summary>Returns the XAML text that describes <paramref name="obj"/>.</summary>
		public string SaveToString(object obj) {
			return XamlWriter.Save(obj);
		}
	}
}
