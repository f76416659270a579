namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System.Collections.Specialized;
	using System.Windows;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

	/// <summary>
	/// Represents the mini toolbar: a small toolbar of formatting controls shown near the mouse or
	/// with a <see cref="ContextMenu"/>, faded in and out by the <see cref="UI.MiniToolBarService"/>.
	/// </summary>
	public class MiniToolBar : ItemsControlBase {

		/// <summary>Identifies the <see cref="InitialOpacity"/> dependency property.</summary>
		public static readonly DependencyProperty InitialOpacityProperty = DependencyProperty.Register("InitialOpacity", typeof(double), typeof(MiniToolBar), new FrameworkPropertyMetadata(0.5));

		static MiniToolBar() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(MiniToolBar), new FrameworkPropertyMetadata(typeof(MiniToolBar)));
		}

		/// <summary>Gets or sets the opacity the toolbar has when it first appears.</summary>
		public double InitialOpacity { get { return (double)this.GetValue(InitialOpacityProperty); } set { this.SetValue(InitialOpacityProperty, value); } }

		/// <summary>Gives the controls added the mini toolbar context.</summary>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			foreach (object item in this.Items) {
				IVariantControl control = item as IVariantControl;
				if (control != null) control.Context = ControlContext.MiniToolBarItem;
			}
		}
	}
}
