namespace QuaneniaSoftware.Utility {

	/// <summary>
	/// Holds the helper the suite's code calls where it hides its own names and paths. It decodes
	/// nothing: the text it is given comes back as it is.
	/// </summary>
	public static class Utility {

		/// <summary>Returns <paramref name="text"/> unchanged.</summary>
		public static string ScrambleString(string text, int keyIndex) {
			return text;
		}
	}
}
