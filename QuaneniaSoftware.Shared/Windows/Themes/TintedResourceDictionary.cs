namespace QuaneniaSoftware.Windows.Themes {
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Media;

	/// <summary>
	/// A <see cref="ResourceDictionary"/> holding copies of the colors and solid brushes of a source
	/// dictionary, with their hue and saturation taken from a tint color. Resources whose key starts
	/// with the name of an untinted <see cref="TintGroup"/> are copied unchanged.
	/// </summary>
	public class TintedResourceDictionary : ResourceDictionary {

		/// <summary>Initializes a new instance of the <see cref="TintedResourceDictionary"/> class.</summary>
		/// <param name="source">The dictionary whose resources are tinted.</param>
		/// <param name="tintColor">The tint color.</param>
		/// <param name="untintedGroups">The groups left untinted.</param>
		public TintedResourceDictionary(ResourceDictionary source, Color tintColor, ICollection<TintGroup> untintedGroups) {
			UIColor tint = UIColor.FromColor(tintColor);
			this.CopyResources(source, tint, untintedGroups);
		}

		private void CopyResources(ResourceDictionary source, UIColor tint, ICollection<TintGroup> untintedGroups) {
			foreach (ResourceDictionary merged in source.MergedDictionaries)
				this.CopyResources(merged, tint, untintedGroups);
			foreach (DictionaryEntry entry in source) {
				bool untinted = false;
				string keyText = (entry.Key is ComponentResourceKey) ? ((ComponentResourceKey)entry.Key).ResourceId + "" : entry.Key + "";
				if (untintedGroups != null) {
					foreach (TintGroup group in untintedGroups) {
						if (keyText.StartsWith(group.Name)) untinted = true;
					}
				}
				object value = entry.Value;
				if (!untinted) {
					if (value is Color) value = Tint((Color)value, tint);
					else if (value is SolidColorBrush) value = new SolidColorBrush(Tint(((SolidColorBrush)value).Color, tint));
				}
				this[entry.Key] = value;
			}
		}

		private static Color Tint(Color color, UIColor tint) {
			UIColor result = UIColor.FromColor(color);
			result.HlsHue = tint.HlsHue;
			result.HlsSaturation = tint.HlsSaturation;
			return result.ToColor();
		}
	}
}
