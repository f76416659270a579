/*
 * Draws the BarCode logo as a WPF canvas whose shapes are defined in a compiled XAML resource. The
 * constructor calls InitializeComponent, which loads that resource through
 * Application.LoadComponent. While loading, WPF calls Connect once for each named element with a
 * numeric id, and Connect stores the element in the matching field. A flag keeps the resource from
 * being loaded twice into the same instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace QuaneniaSoftware.Products.BarCode {
	/// <summary>
	/// Represents the XAML logo for BarCode.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BarCodeLogo : Canvas, System.Windows.Markup.IComponentConnector {

		/// <summary>
		/// These fields are set only by Connect, so they stay null until the XAML has been loaded.
		/// </summary>
		internal System.Windows.Shapes.Path path1;
		internal System.Windows.Shapes.Path path2;
		internal System.Windows.Shapes.Path path3;
		internal System.Windows.Shapes.Path path4;
		internal System.Windows.Shapes.Path path5;
		internal System.Windows.Shapes.Path path6;
		internal System.Windows.Shapes.Path path7;
		internal System.Windows.Controls.Viewbox viewbox;
		internal System.Windows.Shapes.Path path8;
		internal System.Windows.Shapes.Path path9;
		internal System.Windows.Shapes.Path path10;
		internal System.Windows.Shapes.Path path11;
		internal System.Windows.Shapes.Path path12;

		/// <summary>
		/// This flag is set before loading starts, so any later call to InitializeComponent returns
		/// at once.
		/// </summary>
		private bool _contentLoaded;

		/// <summary>
		/// Initializes a new instance of the <see cref="BarCodeLogo"/> class.
		/// </summary>
		public BarCodeLogo() : base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent
		/// </summary>
		[DebuggerNonUserCode]
		public void InitializeComponent() {
			if (_contentLoaded) {
				return;
			}
			_contentLoaded = true;
			System.Uri resourceLocater = new System.Uri("/QuaneniaSoftware.BarCode.Wpf30;component/Generic/BarCode/BarCodeLogo.xaml", System.UriKind.Relative);
			System.Windows.Application.LoadComponent(this, resourceLocater);
		}
		
		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
			// Ids 1 to 13 follow the order of the named elements in the markup. Id 8 is the
			// Viewbox, so later ids sit one above their path number; for example, id 9 fills
			// path8.
			switch (connectionId)
			{
			case 1:
				this.path1 = ((System.Windows.Shapes.Path)(target));
				return;
			case 2:
				this.path2 = ((System.Windows.Shapes.Path)(target));
				return;
			case 3:
				this.path3 = ((System.Windows.Shapes.Path)(target));
				return;
			case 4:
				this.path4 = ((System.Windows.Shapes.Path)(target));
				return;
			case 5:
				this.path5 = ((System.Windows.Shapes.Path)(target));
				return;
			case 6:
				this.path6 = ((System.Windows.Shapes.Path)(target));
				return;
			case 7:
				this.path7 = ((System.Windows.Shapes.Path)(target));
				return;
			case 8:
				this.viewbox = ((System.Windows.Controls.Viewbox)(target));
				return;
			case 9:
				this.path8 = ((System.Windows.Shapes.Path)(target));
				return;
			case 10:
				this.path9 = ((System.Windows.Shapes.Path)(target));
				return;
			case 11:
				this.path10 = ((System.Windows.Shapes.Path)(target));
				return;
			case 12:
				this.path11 = ((System.Windows.Shapes.Path)(target));
				return;
			case 13:
				this.path12 = ((System.Windows.Shapes.Path)(target));
				return;
			}
			// Only an id outside 1 to 13 reaches this line, and it sets the flag instead of
			// assigning a field.
			this._contentLoaded = true;
		}
	}

}
