using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Provides information about the behavior of the <see cref="T:QuaneniaSoftware.Windows.UI.RibbonGallery" /> in supported variants.</summary>
	public enum RibbonGalleryVariantBehavior
	{
		/// <summary>Default variant behavior.</summary>
		Default,
		/// <summary>Disallow automatic collapsing to the large variant.</summary>
		NoCollapse,
		/// <summary>Disallow automatic resizing.</summary>
		NoAutoSize,
		/// <summary>Disallow automatic resizing and collapsing to the large variant.</summary>
		NoCollapseNoAutoSize
	}
}
