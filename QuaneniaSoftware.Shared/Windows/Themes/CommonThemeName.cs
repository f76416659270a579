namespace QuaneniaSoftware.Windows.Themes {

	/// <summary>
	/// Specifies the names of the themes that the suite's controls share; a theme is named by the
	/// <see cref="object.ToString"/> of a value.
	/// </summary>
	public enum CommonThemeName {
		/// <summary>The Windows Aero theme.</summary>
		AeroNormalColor,
		/// <summary>The Windows Classic theme.</summary>
		Classic,
		/// <summary>The Windows high contrast theme.</summary>
		HighContrast,
		/// <summary>The Windows XP olive green theme.</summary>
		LunaHomestead,
		/// <summary>The Windows XP silver theme.</summary>
		LunaMetallic,
		/// <summary>The Windows XP blue theme.</summary>
		LunaNormalColor,
		/// <summary>The Office 2007 black theme.</summary>
		Office2007Black,
		/// <summary>The Office 2007 blue theme.</summary>
		Office2007Blue,
		/// <summary>The Office 2007 silver theme.</summary>
		Office2007Silver,
		/// <summary>The Windows XP Media Center (Royale) theme.</summary>
		RoyaleNormalColor
	}
}
