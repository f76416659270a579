using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives
{
	/// <summary>Defines a component that can change context and variant size.</summary>
	public interface IVariantControl
	{
		/// <summary>Gets or sets the current context dynamically based on control placement.</summary>
		/// <returns>A <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ControlContext" />.</returns>
		ControlContext Context { get; set; }

		/// <summary>Gets or sets whether to use large, medium or small size UI for this control.</summary>
		/// <returns>A <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.Controls.VariantSize" />.</returns>
		VariantSize VariantSize { get; set; }
	}
}
