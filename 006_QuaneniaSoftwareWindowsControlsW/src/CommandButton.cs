#region Imported Namespaces
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
#endregion

namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Represents a command button.
	/// </summary>
	public class CommandButton : Button
	{
		/// <summary>
		/// Identifies the Title dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(CommandButton), new FrameworkPropertyMetadata((string)null));

		/// <summary>
		/// Initializes the class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CommandButton()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CommandButton), new FrameworkPropertyMetadata(typeof(CommandButton)));
		}

		/// <summary>
		/// Gets or sets a specific test that should be displayed by the command button.
		/// </summary>
		/// <value>The text.</value>
		public string Title
		{
			get { return (string)this.GetValue(TitleProperty); }
			set { this.SetValue(TitleProperty, value); }
		}
	}
}
