namespace QuaneniaSoftware.Products.Ribbon {
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Represents the RibbonLogo user control.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public partial class RibbonLogo : Canvas {
		/// <summary>Initializes a new instance of the <see cref="RibbonLogo"/> class.</summary>
		public RibbonLogo() {
			this.InitializeComponent();
		}
	}
}
