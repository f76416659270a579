using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.BarCode {

	/// <summary>
	/// Specifies bar code instructions used by linear bar code symbology.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BarCode")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Symbology")]
	public enum LinearBarCodeSymbologyInstruction {

		/// <summary>
		/// The black instruction having a width of 1.
		/// </summary>
		Black1,

		/// <summary>
		/// The black instruction having a width of 2.
		/// </summary>
		Black2,

		/// <summary>
		/// The black instruction having a width of 3.
		/// </summary>
		Black3,

		/// <summary>
		/// The black instruction having a width of 4.
		/// </summary>
		Black4,
		
		/// <summary>
		/// The black ascender instruction having a width of 2.
		/// </summary>
		BlackAscender2,
		
		/// <summary>
		/// The black descender instruction having a width of 2.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Descender")]
		BlackDescender2,
		
		/// <summary>
		/// The black half descender instruction having a width of 2.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Descender")]
		BlackHalfDescender2,
		
		/// <summary>
		/// The black half tracker instruction having a width of 2.
		/// </summary>
		BlackHalfTracker2,

		/// <summary>
		/// The white instruction having a width of 1.
		/// </summary>
		White1,
		
		/// <summary>
		/// The white instruction having a width of 2.
		/// </summary>
		White2,
		
		/// <summary>
		/// The white instruction having a width of 3.
		/// </summary>
		White3,
		
		/// <summary>
		/// The white instruction having a width of 4.
		/// </summary>
		White4,
		
		/// <summary>
		/// The control character start instruction.
		/// </summary>
		ControlCharacterStart,

		/// <summary>
		/// The encoded character start instruction.
		/// </summary>
		EncodedCharacterStart,

		/// <summary>
		/// The character end instruction.
		/// </summary>
		CharacterEnd,

	}

}
