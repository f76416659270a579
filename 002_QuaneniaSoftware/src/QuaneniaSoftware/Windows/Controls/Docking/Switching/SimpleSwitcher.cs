using System.Windows;
using System.Windows.Threading;

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching
{
	/// <summary>Represents a switcher that matches the functionality in the Visual Studio 2012 environment.</summary>
	public class SimpleSwitcher : Switcher
	{
		/// <summary>Called when the value of the <see cref="Switcher.SelectedWindow" /> property changes.</summary>
		/// <param name="oldValue">The <see cref="DockingWindow" /> that was previously selected.</param>
		/// <param name="newValue">The new <see cref="DockingWindow" /> that is selected.</param>
		protected override void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue)
		{
			if (newValue != null)
			{
				if (newValue.IsKeyboardFocusWithin)
					return;
				newValue.Activate(false);
			}
		}
	}

}
