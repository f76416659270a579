using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input
{
	/// <summary>Defines a command that supports providing common UI elements used in the Ribbon UI.</summary>
	public interface IRibbonCommandUIProvider : INotifyPropertyChanged
	{
		/// <summary>Gets the large image for the command.</summary>
		/// <returns>An <see cref="T:System.Windows.Media.ImageSource" />.</returns>
		ImageSource ImageSourceLarge { get; }
		/// <summary>Gets the small image for the command.</summary>
		/// <returns>An <see cref="T:System.Windows.Media.ImageSource" />.</returns>
		ImageSource ImageSourceSmall { get; }
		/// <summary>Gets the label for the command.</summary>
		/// <returns>The label.</returns>
		string Label { get; }
		/// <summary>Gets the screen tip description for the command.</summary>
		/// <returns>The description.</returns>
		object ScreenTipDescription { get; }
		/// <summary>Gets the screen tip footer for the command.</summary>
		/// <returns>The footer.</returns>
		object ScreenTipFooter { get; }
		/// <summary>Gets the screen tip header for the command.</summary>
		/// <returns>The header.</returns>
		object ScreenTipHeader { get; }
		/// <summary>Gets or sets the screen tip help URI for the command.</summary>
		/// <returns>The help URI.</returns>
		Uri ScreenTipHelpUri { get; set; }
		/// <summary>Gets the screen tip image source for the command.</summary>
		/// <returns>An <see cref="T:System.Windows.Media.ImageSource" />.</returns>
		ImageSource ScreenTipImageSource { get; }
	}
}
