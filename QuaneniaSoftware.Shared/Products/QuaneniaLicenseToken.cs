using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// The base of the suite's licence tokens: a control creates one when loaded, and the token
	/// holds the licence its provider grants.
	/// </summary>
	public abstract class QuaneniaLicenseToken : IDisposable {

		/// <summary>
		/// Initializes a new instance of the <see cref="QuaneniaLicenseToken"/> class.
		/// </summary>
		/// <param name="owner">The object the token belongs to, or <c>null</c>.</param>
		protected QuaneniaLicenseToken(object owner) {
			this.Owner = owner;
		}

		/// <summary>
		/// Gets whether the token holds a valid licence.
		/// </summary>
		public bool IsValid {
			get { return (this.License != null) && this.License.IsValid; }
		}

		/// <summary>
		/// Gets or sets the licence the token holds.
		/// </summary>
		public QuaneniaLicense License { get; protected set; }

		/// <summary>
		/// Gets the object the token belongs to.
		/// </summary>
		public object Owner { get; private set; }

		/// <summary>
		/// Releases the licence.
		/// </summary>
		public void Dispose() {
			if (this.License != null) {
				this.License.Dispose();
				this.License = null;
			}
		}

		/// <summary>
		/// Shows the product's information and the state of its licence in a window.
		/// </summary>
		public void ShowAboutWindow() {
			AssemblyInfo info = (this.License != null) ? this.License.AssemblyInfo : null;
			StackPanel panel = new StackPanel() { Margin = new Thickness(12) };
			string product = this.GetType().Assembly.GetName().Name;
			if (info != null) {
				panel.Children.Add(info.LicenseFormProductLogo);
				panel.Children.Add(new TextBlock() { Text = String.Format("{0} ({1}, product {2})", product, info.ProductCode, info.ProductId) });
				panel.Children.Add(new TextBlock() { Text = String.Format("Platform: {0}; licence type: {1}", info.Platform, info.LicenseType) });
				foreach (Type component in info.Components)
					panel.Children.Add(new TextBlock() { Text = component.Name });
			}
			else
				panel.Children.Add(new TextBlock() { Text = product });
			panel.Children.Add(new TextBlock() { Text = this.IsValid ? "Licensed" : "Not licensed", Margin = new Thickness(0, 8, 0, 0) });
			Window window = new Window() {
				Title = "About " + product,
				Content = panel,
				SizeToContent = SizeToContent.WidthAndHeight,
				ResizeMode = ResizeMode.NoResize,
				WindowStartupLocation = WindowStartupLocation.CenterOwner,
			};
			Window owner = (this.Owner is DependencyObject) ? Window.GetWindow((DependencyObject)this.Owner) : null;
			if (owner != null)
				window.Owner = owner;
			window.ShowDialog();
		}
	}
}
