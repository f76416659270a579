namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System.Windows;
	using System.Windows.Input;

	/// <summary>Represents an item of a <see cref="Menu"/>; it becomes the menu's current selection under the mouse or the keyboard focus.</summary>
	public class MenuItem : Button {

		static MenuItem() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(MenuItem), new FrameworkPropertyMetadata(typeof(MenuItem)));
		}

		/// <summary>Initializes a new instance of the <see cref="MenuItem"/> class.</summary>
		public MenuItem() {
			this.Context = ControlContext.MenuItem;
		}

		private Menu Menu {
			get { return System.Windows.Controls.ItemsControl.ItemsControlFromItemContainer(this) as Menu; }
		}

		/// <summary>Becomes the menu's current selection when it gets the keyboard focus.</summary>
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnGotKeyboardFocus(e);
			if (this.Menu != null) this.Menu.CurrentSelection = this;
		}

		/// <summary>Becomes the menu's current selection when the mouse enters it.</summary>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			if (this.Menu != null) this.Menu.CurrentSelection = this;
		}
	}
}
