using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// A WPF control that implements a traditional and customizable wizard that may be used alongside the official Microsoft Windows Vista User Experience Guidelines.
	/// </summary>
	public class AeroWizard : Wizard
	{
		/// <summary>
		/// Identifies the Icon dependency property.
		/// </summary>
		public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(AeroWizard), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Initializes the class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AeroWizard()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AeroWizard), new FrameworkPropertyMetadata(typeof(AeroWizard)));
		}

		/// <summary>
		/// Gets or sets the icon that is displayed when a window is minimized on the taskbar.
		/// </summary>
		/// <value>The icon that is displayed when a window is minimized on the taskbar.</value>
		public ImageSource Icon
		{
			get { return (ImageSource)this.GetValue(IconProperty); }
			set { this.SetValue(IconProperty, value); }
		}
	}
}
