namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System.Collections.Specialized;
	using System.Windows;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

	/// <summary>Represents a bordered row of small buttons that belong together, such as text alignment buttons.</summary>
	public class ButtonGroup : ItemsControlBase {

		static ButtonGroup() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonGroup), new FrameworkPropertyMetadata(typeof(ButtonGroup)));
			FocusableProperty.OverrideMetadata(typeof(ButtonGroup), new FrameworkPropertyMetadata(false));
		}

		/// <summary>Keeps the controls of the group small.</summary>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			foreach (object item in this.Items) {
				IVariantControl control = item as IVariantControl;
				if (control != null) control.VariantSize = VariantSize.Small;
			}
		}
	}
}
