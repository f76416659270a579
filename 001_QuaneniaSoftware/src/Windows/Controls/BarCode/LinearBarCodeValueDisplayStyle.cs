namespace QuaneniaSoftware.Windows.Controls.BarCode {

	/// <summary>
	/// Specifies the value display style options.
	/// </summary>
	public enum LinearBarCodeValueDisplayStyle {

		/// <summary>
		/// The value will not be displayed.
		/// </summary>
		None,

		/// <summary>
		/// Display the value as centered text with no extension of the quiet zone on either side of the bar code.
		/// </summary>
		Centered,

		/// <summary>
		/// Display the value as left-aligned text with no extension of the quiet zone on either side of the bar code.
		/// </summary>
		LeftAligned,

		/// <summary>
		/// Display the value as right-aligned text with no extension of the quiet zone on either side of the bar code.
		/// </summary>
		RightAligned,

		/// <summary>
		/// Display the value as aligned with each bar and space of the bar code so it is centered and part of the symbology.
		/// No extension of the quiet zone is necessary.  Will replicate the case-sensitive display of UPC and EAN bar codes.
		/// </summary>
		CharactersAlignedWithBars,

		/// <summary>
		/// Display the value as centered text with extension of the quiet zone on either side of the bar code.
		/// </summary>
		QuietZoneExtension,
		
		/// <summary>
		/// Display the value as left-aligned text with extension of the quiet zone on either side of the bar code.
		/// </summary>
		QuietZoneExtensionLeft,

	}

}
