#define CODE_ANALYSIS

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {
	#region SwitcherListBox

	/// <summary>
	/// Represents an item control of available items in a Switcher control.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class SwitcherListBox : System.Windows.Controls.ListBox {

		/// <summary>
		/// Occurs when the <see cref="Items"/> collection has changed.
		/// </summary>
		/// <param name="e">A <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> that contains the event data.</param>
		protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);

			// Invalidate the control
			this.Invalidate();
		}

		/// <summary>
		/// Responds to key down input.
		/// </summary>
		/// <param name="e">A <see cref="System.Windows.Input.KeyEventArgs"/> that contains information about the event.</param>
		protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e) {
			// Do nothing here
		}

		/// <summary>
		/// Initializes the <see cref="SwitcherListBox"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static SwitcherListBox() {
			// Override the IsTabStop to be false
			System.Windows.Controls.Control.IsTabStopProperty.OverrideMetadata(typeof(SwitcherListBox), new System.Windows.FrameworkPropertyMetadata(false));

			// Override the default style key
			System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SwitcherListBox), new System.Windows.FrameworkPropertyMetadata(typeof(SwitcherListBox)));

			// Override the selected item coercion
			System.Windows.Controls.Primitives.Selector.SelectedItemProperty.OverrideMetadata(typeof(SwitcherListBox), new System.Windows.FrameworkPropertyMetadata(null, null, new System.Windows.CoerceValueCallback(CoerceSelectedItem)));
		}

		/// <summary>
		/// Occurs when the selection changes.
		/// </summary>
		/// <param name="e">A <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> that contains the event data.</param>
		protected override void OnSelectionChanged(System.Windows.Controls.SelectionChangedEventArgs e) {
			// Raise the OnSelectionChanged event
			base.OnSelectionChanged(e);

			// Invalidate the control
			this.Invalidate();
			this.EnsureSelectionVisibility();

			if (this.SelectedIndex >= 0) {
				// Ensure the ListBoxItem is focusable
				System.Windows.Controls.ListBoxItem listBoxItem = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as System.Windows.Controls.ListBoxItem;
				if (listBoxItem != null) {
					if (listBoxItem.Focusable) {
						this.UpdateLayout();

						// Focus the selected item
						listBoxItem.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Coerces the selected item to a specific value.
		/// </summary>
		/// <param name="d">The <see cref="SwitcherListBox"/>.</param>
		/// <param name="baseValue">The base value.</param>
		/// <returns>The new value.</returns>
		private static object CoerceSelectedItem(System.Windows.DependencyObject d, object baseValue) {
			// Pass out the base value
			return baseValue;
		}

		/// <summary>
		/// Ensures that the selected item is visible.
		/// </summary>
		internal virtual void EnsureSelectionVisibility() {
		}

		/// <summary>
		/// Invalidates the control.
		/// </summary>
		internal virtual void Invalidate() {
		}

		/// <summary>
		/// Selects the first available item.
		/// </summary>
		/// <returns>
		/// <see langword="True"/> if an item was selected; otherwise, <see langword="false"/>.
		/// </returns>
		public bool SelectFirst() {
			return this.SelectIndex(0);
		}

		/// <summary>
		/// Selects the item located at the specified index.
		/// </summary>
		/// <param name="index">The 0-based index.</param>
		/// <returns>
		/// <see langword="True"/> if an item was selected; otherwise, <see langword="false"/>.
		/// </returns>
		public bool SelectIndex(int index) {
			if ((index < 0) || (index >= this.Items.Count)) return false;

			// Focus the control if keyboard focus is within it
			if (this.IsKeyboardFocusWithin) this.Focus();

			// Select the item
			this.SelectedIndex = index;
			return true;
		}

		/// <summary>
		/// Selects the last available item.
		/// </summary>
		/// <returns>
		/// <see langword="True"/> if an item was selected; otherwise, <see langword="false"/>.
		/// </returns>
		public bool SelectLast() {
			return this.SelectIndex(this.Items.Count - 1);
		}

		/// <summary>
		/// Selects the next available item.
		/// </summary>
		/// <returns>
		/// <see langword="True"/> if an item was selected; otherwise, <see langword="false"/>.
		/// </returns>
		public bool SelectNext() {
			return this.SelectIndex(this.SelectedIndex + 1);
		}

		/// <summary>
		/// Selects the previous available item.
		/// </summary>
		/// <returns>
		/// <see langword="True"/> if an item was selected; otherwise, <see langword="false"/>.
		/// </returns>
		public bool SelectPrevious() {
			return this.SelectIndex(this.SelectedIndex - 1);
		}
	}

	#endregion

	#region SwitcherGridListBox

	/// <summary>
	/// Represents an item control of available items in a Switcher control.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class SwitcherGridListBox : SwitcherListBox {
		private static readonly System.Windows.DependencyPropertyKey CanScrollDownPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("CanScrollDown", typeof(bool), typeof(SwitcherGridListBox), new System.Windows.FrameworkPropertyMetadata((object)false));
		private static readonly System.Windows.DependencyPropertyKey CanScrollUpPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("CanScrollUp", typeof(bool), typeof(SwitcherGridListBox), new System.Windows.FrameworkPropertyMetadata((object)false));
		private static readonly System.Windows.DependencyPropertyKey ItemHeightPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ItemHeight", typeof(double), typeof(SwitcherGridListBox), new System.Windows.FrameworkPropertyMetadata((object)20.0));
		private static readonly System.Windows.DependencyPropertyKey ItemWidthPropertyKey = System.Windows.DependencyProperty.RegisterReadOnly("ItemWidth", typeof(double), typeof(SwitcherGridListBox), new System.Windows.FrameworkPropertyMetadata((object)180.0));
		public static readonly System.Windows.DependencyProperty CanScrollDownProperty;
		public static readonly System.Windows.DependencyProperty CanScrollUpProperty;
		public static readonly System.Windows.DependencyProperty ItemHeightProperty;
		public static readonly System.Windows.DependencyProperty ItemWidthProperty;

		/// <summary>
		/// Identifies the <see cref="MaxColumns"/> dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty MaxColumnsProperty;

		/// <summary>
		/// Identifies the <see cref="MaxRows"/> dependency property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty MaxRowsProperty;

		/// <summary>
		/// Initializes the <see cref="SwitcherGridListBox"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static SwitcherGridListBox() {
			CanScrollDownProperty = CanScrollDownPropertyKey.DependencyProperty;
			CanScrollUpProperty = CanScrollUpPropertyKey.DependencyProperty;
			ItemHeightProperty = ItemHeightPropertyKey.DependencyProperty;
			ItemWidthProperty = ItemWidthPropertyKey.DependencyProperty;

			MaxColumnsProperty = System.Windows.DependencyProperty.Register("MaxColumns", typeof(int), typeof(SwitcherGridListBox), new System.Windows.FrameworkPropertyMetadata((object)1), new System.Windows.ValidateValueCallback(ValidateMaxColumnsProperty));
			MaxRowsProperty = System.Windows.DependencyProperty.Register("MaxRows", typeof(int), typeof(SwitcherGridListBox), new System.Windows.FrameworkPropertyMetadata((object)15), new System.Windows.ValidateValueCallback(ValidateMaxRowsProperty));

			// Override the default style key
			System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SwitcherGridListBox), new System.Windows.FrameworkPropertyMetadata(typeof(SwitcherGridListBox)));

			// Override the items panel
			System.Windows.Controls.ItemsControl.ItemsPanelProperty.OverrideMetadata(typeof(SwitcherGridListBox), new System.Windows.FrameworkPropertyMetadata(new System.Windows.Controls.ItemsPanelTemplate(new System.Windows.FrameworkElementFactory(typeof(SwitcherGridListBoxPanel)))));

			// Register command bindings
			System.Windows.Input.CommandManager.RegisterClassCommandBinding(typeof(SwitcherGridListBox), new System.Windows.Input.CommandBinding(System.Windows.Controls.Primitives.ScrollBar.LineDownCommand, OnScrollDown));
			System.Windows.Input.CommandManager.RegisterClassCommandBinding(typeof(SwitcherGridListBox), new System.Windows.Input.CommandBinding(System.Windows.Controls.Primitives.ScrollBar.LineUpCommand, OnScrollUp));
		}

		/// <summary>
		/// Gets the number of columns being used to display all items.
		/// </summary>
		/// <value>The number of columns being used to display all items.</value>
		internal int Columns {
			get {
				SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;
				return (panel != null ? panel.Columns : 1);
			}
		}

		/// <summary>
		/// Ensures that the selected item is visible.
		/// </summary>
		internal override void EnsureSelectionVisibility() {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;

			if ((panel != null) && (panel.VisibleItemsCount > 0)) {
				// If the selected index is above the scroll area
				if (this.SelectedIndex < panel.VisibilityIndex)
					panel.VisibilityIndex = this.SelectedIndex;

				// If the selected index is below the scroll area
				if (this.SelectedIndex >= (panel.VisibilityIndex + panel.VisibleItemsCount))
					panel.VisibilityIndex = this.SelectedIndex - panel.VisibleItemsCount + 1;

				// If the selected index is at the top of the scroll area, scroll up if able
				if ((this.SelectedIndex == panel.VisibilityIndex) && (this.CanScrollUp))
					panel.VisibilityIndex--;

				// If the selected index is just past the scroll area, scroll down if able
				if ((this.SelectedIndex == (panel.VisibilityIndex + panel.VisibleItemsCount)) && (this.CanScrollDown))
					panel.VisibilityIndex++;
			}
		}

		/// <summary>
		/// Returns the column/row coordinates of the selected item.
		/// </summary>
		/// <returns>The coordinates or (-1, -1) if not found.</returns>
		internal System.Windows.Point GetSelectedCellPosition() {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;
			if (panel != null) {
				int selectedIndex = this.SelectedIndex;
				if (selectedIndex >= panel.VisibilityIndex) {
					if (selectedIndex < (panel.VisibilityIndex + panel.VisibleItemsCount)) {
						int offsetIndex = selectedIndex - panel.VisibilityIndex;
						if (this.CanScrollUp) offsetIndex++;
						int column = offsetIndex / this.MaxRows;
						int row = offsetIndex % this.MaxRows;
						return new System.Windows.Point(column, row);
					}
				}
			}
			return new System.Windows.Point(-1, -1);
		}

		/// <summary>
		/// Invalidates the control.
		/// </summary>
		internal override void Invalidate() {
			// Invalidate the visual
			this.InvalidateMeasure();
		}
		
		/// <summary>
		/// Returns the items panel instance.
		/// </summary>
		/// <value>
		/// The items panel instance.
		/// </value>
		private SwitcherGridListBoxPanel ItemsPanelInstance {
			get { return QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetFirstDescendant(this, typeof(SwitcherGridListBoxPanel)) as SwitcherGridListBoxPanel; }
		}

		/// <summary>
		/// Occurs when a command to scroll down is invoked.
		/// </summary>
		/// <param name="sender">The object that sent the event.</param>
		/// <param name="e">An <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> that contains the event data.</param>
		private static void OnScrollDown(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
			SwitcherGridListBox listBox = (SwitcherGridListBox)sender;
			listBox.SelectLastVisible();
			listBox.SelectNext();

			e.Handled = true;
		}

		/// <summary>
		/// Occurs when a command to scroll up is invoked.
		/// </summary>
		/// <param name="sender">The object that sent the event.</param>
		/// <param name="e">An <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> that contains the event data.</param>
		private static void OnScrollUp(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
			SwitcherGridListBox listBox = (SwitcherGridListBox)sender;
			listBox.SelectFirstVisible();
			listBox.SelectPrevious();

			e.Handled = true;
		}

		/// <summary>
		/// Selects the item at the specifed coordinates.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="row">The row.</param>
		/// <returns>
		/// <see langword="True"/> if an item was selected; otherwise, <see langword="false"/>.
		/// </returns>
		internal bool SelectCell(int column, int row) {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;

			if (panel != null) {
				// Validate the arguments
				column = System.Math.Max(System.Math.Min(column, panel.Columns - 1), 0);
				row = System.Math.Max(System.Math.Min(row, panel.Rows - 1), 0);

				// Skip the first cell if able to scroll up
				if ((column == 0) && (row == 0) && (this.CanScrollUp))
					row++;

				// Skip the last cell if able to scroll down
				if ((column == panel.Columns - 1) && (row == panel.Rows - 1) && (this.CanScrollDown))
					row--;

				if ((row >= 0) && (row < panel.Rows)) {
					int index = (panel.VisibilityIndex + (column * panel.Rows)) + row - (this.CanScrollUp ? 1 : 0);
					return this.SelectIndex(index);
				}
			}
			return false;
		}

		/// <summary>
		/// Validates that the value is at least 1.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// <see langword="True"/> if the value is valid; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool ValidateMaxColumnsProperty(object value) {
			return QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 1);
		}

		/// <summary>
		/// Validates that the value is at least 3.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// <see langword="True"/> if the value is valid; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool ValidateMaxRowsProperty(object value) {
			return QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 3);
		}

		/// <summary>
		/// Gets a value indicating whether the control can scroll down.
		/// </summary>
		/// <value>
		/// <see langword="True"/> if the control can scroll down; otherwise, <see langword="false"/>.
		/// </value>
		public bool CanScrollDown {
			get { return (bool)this.GetValue(CanScrollDownProperty); }
			internal set { this.SetValue(CanScrollDownPropertyKey, value); }
		}

		/// <summary>
		/// Gets a value indicating whether the control can scroll up.
		/// </summary>
		/// <value>
		/// <see langword="True"/> if the control can scroll up; otherwise, <see langword="false"/>.
		/// </value>
		public bool CanScrollUp {
			get { return (bool)this.GetValue(CanScrollUpProperty); }
			internal set { this.SetValue(CanScrollUpPropertyKey, value); }
		}

		/// <summary>
		/// Gets the display height of an item within the grid.
		/// </summary>
		/// <value>The display height of an item within the grid.</value>
		public double ItemHeight {
			get { return (double)this.GetValue(ItemHeightProperty); }
			internal set { this.SetValue(ItemHeightPropertyKey, value); }
		}

		/// <summary>
		/// Gets the display width of an item within the grid.
		/// </summary>
		/// <value>The display width of an item within the grid.</value>
		public double ItemWidth {
			get { return (double)this.GetValue(ItemWidthProperty); }
			internal set { this.SetValue(ItemWidthPropertyKey, value); }
		}

		/// <summary>
		/// Gets or sets the maximum number of columns in which to display items.
		/// </summary>
		/// <value>The maximum number of columns in which to display items.</value>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// The new value is less than 1.
		/// </exception>
		public int MaxColumns {
			get { return (int)this.GetValue(MaxColumnsProperty); }
			set { this.SetValue(MaxColumnsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the maximum number of rows in which to display items.
		/// </summary>
		/// <value>The maximum number of rows in which to display items.</value>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// The new value is less than 3.
		/// </exception>
		public int MaxRows {
			get { return (int)this.GetValue(MaxRowsProperty); }
			set { this.SetValue(MaxRowsProperty, value); }
		}

		protected override void OnPreviewMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e) {
			base.OnPreviewMouseLeftButtonUp(e);

			if(!e.Handled) {
				if(this.SelectedIndex != -1) {
					System.Windows.Controls.ListBoxItem selectedItem = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as System.Windows.Controls.ListBoxItem;
					if(selectedItem != null) {
						if(QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.IsMouseOver(selectedItem, e)) {
							Switcher switcher = this.TemplatedParent as Switcher;
							if(switcher != null) switcher.Close();
						}
					}
				}
			}
		}

		/// <summary>
		/// Selects the first available visible item.
		/// </summary>
		/// <returns>
		/// <see langword="True"/> if an item was selected; otherwise, <see langword="false"/>.
		/// </returns>
		public bool SelectFirstVisible() {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;
			if (panel != null) {
				int index = panel.VisibilityIndex;
				return this.SelectIndex(index);
			}
			return false;
		}

		/// <summary>
		/// Selects the last available visible item.
		/// </summary>
		/// <returns>
		/// <see langword="True"/> if an item was selected; otherwise, <see langword="false"/>.
		/// </returns>
		public bool SelectLastVisible() {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;
			if (panel != null) {
				int index = (panel.VisibilityIndex + panel.VisibleItemsCount) - 1;
				return this.SelectIndex(index);
			}
			return false;
		}
	}

	#endregion
}
