namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System;
	using System.Windows;
	using System.Windows.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// Represents a menu of a Ribbon, as in the application menu: its items are
	/// <see cref="Primitives.MenuItem"/> controls, the one under the mouse or the keyboard focus is
	/// highlighted as the <see cref="CurrentSelection"/>, and a click on an item raises
	/// <see cref="ItemClick"/>.
	/// </summary>
	public class Menu : ItemsControlBase {

		/// <summary>Identifies the CanUnhighlightWhenFocused attached property: whether an item keeps its highlight while it has the keyboard focus.</summary>
		public static readonly DependencyProperty CanUnhighlightWhenFocusedProperty = DependencyProperty.RegisterAttached("CanUnhighlightWhenFocused", typeof(bool), typeof(Menu), new FrameworkPropertyMetadata(true));

		/// <summary>Identifies the <see cref="ItemClick"/> routed event.</summary>
		public static readonly RoutedEvent ItemClickEvent = RibbonControlService.ItemClickEvent.AddOwner(typeof(Menu));

		private Primitives.MenuItem currentSelection;

		static Menu() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Menu), new FrameworkPropertyMetadata(typeof(Menu)));
			EventManager.RegisterClassHandler(typeof(Menu), ButtonBase.ClickEvent, new EventHandler<ExecuteRoutedEventArgs>(OnItemClick));
		}

		/// <summary>Occurs after an item of the menu is clicked.</summary>
		public event EventHandler<ObjectItemRoutedEventArgs> ItemClick { add { this.AddHandler(ItemClickEvent, value); } remove { this.RemoveHandler(ItemClickEvent, value); } }

		/// <summary>Gets the highlighted item.</summary>
		internal Primitives.MenuItem CurrentSelection {
			get { return this.currentSelection; }
			set {
				if (this.currentSelection == value) return;
				if (this.currentSelection != null) this.currentSelection.IsHighlighted = false;
				this.currentSelection = value;
				if (value != null) value.IsHighlighted = true;
			}
		}

		/// <summary>Gets whether an element keeps its highlight while it has the keyboard focus.</summary>
		public static bool GetCanUnhighlightWhenFocused(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(CanUnhighlightWhenFocusedProperty);
		}

		/// <summary>Returns a new <see cref="Primitives.MenuItem"/>.</summary>
		protected override DependencyObject GetContainerForItemOverride() {
			return new Primitives.MenuItem();
		}

		/// <summary>Returns whether the item is its own container.</summary>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return item is UIElement;
		}

		private static void OnItemClick(object sender, ExecuteRoutedEventArgs e) {
			Menu menu = (Menu)sender;
			Primitives.MenuItem menuItem = e.OriginalSource as Primitives.MenuItem;
			if ((menuItem == null) || (ItemsControlFromItemContainer(menuItem) != menu)) return;
			ObjectItemRoutedEventArgs args = new ObjectItemRoutedEventArgs(menu.ItemContainerGenerator.ItemFromContainer(menuItem));
			args.RoutedEvent = ItemClickEvent;
			args.Source = menu;
			menu.RaiseEvent(args);
		}

		/// <summary>Removes the highlight when the mouse leaves the menu, unless the highlighted item keeps it while focused.</summary>
		protected override void OnMouseLeave(MouseEventArgs e) {
			base.OnMouseLeave(e);
			Primitives.MenuItem item = this.CurrentSelection;
			if ((item != null) && !(item.IsKeyboardFocusWithin && !GetCanUnhighlightWhenFocused(Keyboard.FocusedElement as DependencyObject ?? item))) this.CurrentSelection = null;
		}
	}
}
