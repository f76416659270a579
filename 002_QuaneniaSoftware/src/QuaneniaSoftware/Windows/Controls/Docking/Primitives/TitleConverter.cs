using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	/// <summary>
	/// Converts the title of a <see cref="DocumentWindow"/> instance.
	/// </summary>
	[ValueConversion(typeof(string), typeof(string))]
	public class TitleConverter : IValueConverter {

		private int prefix;
		private int suffix;
		private string patch = "..";
	
		#region Prefix

		/// <summary>
		/// Gets or sets the number of characters to include as a prefix to the title.
		/// </summary>
		/// <value>The prefix.</value>
		public int Prefix {
			get { return this.prefix; }
			set { prefix = value; }
		}

		#endregion

		#region Suffix

		/// <summary>
		/// Gets or sets the number of characters to include as a suffix to the title.
		/// </summary>
		/// <value>The suffix.</value>
		public int Suffix {
			get { return this.suffix; }
			set { this.suffix = value; }
		}

		#endregion

		#region Patch

		/// <summary>
		/// Gets or sets the text inserted between the prefix and suffix.
		/// </summary>
		/// <value>The patch.</value>
		[Localizability(LocalizationCategory.NeverLocalize)]
		public string Patch {
			get { return this.patch; }
			set { this.patch = value; }
		}

		#endregion

		/// <summary>
		/// Converts the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="targetType">Type of the target.</param>
		/// <param name="parameter">The parameter.</param>
		/// <param name="culture">The culture.</param>
		/// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			int length = this.prefix + this.suffix;
			string s = value as string;
			if ((s != null) && (s.Length > length))
				s = s.Substring(0, prefix) + this.patch + s.Substring(s.Length - this.suffix);
			return s;
		}

		/// <summary>
		/// Converting back is not supported.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="targetType">Type of the target.</param>
		/// <param name="parameter">The parameter.</param>
		/// <param name="culture">The culture.</param>
		/// <returns></returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
