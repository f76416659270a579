using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Specifies the behavior of a <see cref="T:QuaneniaSoftware.Windows.UI.StackPanelItem" /> for supported variants.</summary>
	public enum StackPanelItemVariantBehavior { Default, LargeThenMediumWhenMedium, LargeThenMediumWhenSmall, LargeThenSmallWhenMedium, LargeThenSmallWhenSmall, MediumThenSmallWhenMedium, MediumThenSmallWhenSmall, AlwaysLarge, AlwaysMedium, AlwaysSmall }
}
