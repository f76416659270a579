using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI
{
	/// <summary>Represents the method that determines the placement of the custom popup when it is invoked.</summary>
	/// <param name="keyTipSize">The <see cref="T:System.Windows.Size" /> of the key tip.</param>
	/// <param name="ownerElement">The element to which the custom key tip placement is applied.</param>
	/// <param name="defaultLocation">The default location of the key tip.</param>
	/// <returns>The adjusted location of the key tip.</returns>
	/// <filterpriority>1</filterpriority>
	public delegate Point CustomKeyTipPlacementCallback(Size keyTipSize, UIElement ownerElement, Point defaultLocation);
}
