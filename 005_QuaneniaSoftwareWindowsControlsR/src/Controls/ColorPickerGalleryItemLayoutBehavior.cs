namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Specifies the layout behavior of an item in a color picker gallery.</summary>
	public enum ColorPickerGalleryItemLayoutBehavior
	{
		/// <summary>Default layout behavior.</summary>
		Default,
		/// <summary>The item is a shaded item.</summary>
		Shaded,
		/// <summary>The item starts a group.</summary>
		GroupStart,
		/// <summary>The item is inside a group.</summary>
		GroupInner,
		/// <summary>The item ends a group.</summary>
		GroupEnd
	}
}
