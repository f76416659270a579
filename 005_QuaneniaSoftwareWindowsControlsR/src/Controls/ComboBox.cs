using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows;
using System.Windows;
using System.ComponentModel;
using System.Globalization;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using ItemsControl = System.Windows.Controls.ItemsControl;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using RoutedEvent = System.Windows.RoutedEvent;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
    /// <summary>Represents an editable combo box control.</summary>
    public class ComboBox : ComboBoxBase {

        private string initialText;
        private string originalTextValue;
        private object commandParameter;

        /// <summary>Identifies the <see cref="ComboBox.ActiveItemChangedEvent"/> routed event.</summary>
        public static readonly RoutedEvent ActiveItemChangedEvent = RibbonControlService.ActiveItemChangedEvent.AddOwner(typeof(ComboBox));

        private static readonly DependencyPropertyKey ActiveItemPropertyKey;

        /// <summary>Identifies the <see cref="ComboBox.ActiveItemProperty"/> dependency property.</summary>
        public static readonly DependencyProperty ActiveItemProperty;

        /// <summary>Identifies the <see cref="ComboBox.IsPreviewEnabledProperty"/> dependency property.</summary>
        public static readonly DependencyProperty IsPreviewEnabledProperty;

        /// <summary>Identifies the <see cref="ComboBox.TextToValueConverterProperty"/> dependency property.</summary>
        public static readonly DependencyProperty TextToValueConverterProperty;

        /// <summary>Occurs when the ActiveItem property is changed.</summary>        
        [Description("Occurs when the ActiveItem property is changed.")]
        public event global::System.EventHandler<QuaneniaSoftware.Windows.ObjectPropertyChangedRoutedEventArgs> ActiveItemChanged {
            add { this.AddHandler(ComboBox.ActiveItemChangedEvent, value); }
            remove { this.RemoveHandler(ComboBox.ActiveItemChangedEvent, value); }
        }

        /// <summary>Initializes the <see cref="ComboBox"/> class.</summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ComboBox() {
			ComboBox.ActiveItemPropertyKey = DependencyProperty.RegisterReadOnly("ActiveItem", typeof(object), typeof(ComboBox), new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(ComboBox.OnActiveItemPropertyChanged)));
			ComboBox.ActiveItemProperty = ComboBox.ActiveItemPropertyKey.DependencyProperty;
            ComboBox.IsPreviewEnabledProperty = DependencyProperty.Register("IsPreviewEnabled", typeof(bool), typeof(ComboBox), new FrameworkPropertyMetadata(false));
            ComboBox.TextToValueConverterProperty = DependencyProperty.Register("TextToValueConverter", typeof(TypeConverter), typeof(ComboBox), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboBox), new FrameworkPropertyMetadata(typeof(ComboBox)));
            CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(ComboBox), new FrameworkPropertyMetadata(true));

            EventManager.RegisterClassHandler(typeof(ComboBoxItem), Mouse.MouseMoveEvent, new MouseEventHandler(ComboBox.OnComboBoxItemMouseMove));
            EventManager.RegisterClassHandler(typeof(ComboBoxItem), Keyboard.KeyUpEvent, new KeyEventHandler(ComboBox.OnComboBoxItemKeyUp));
        }

        /// <summary>Initializes a new instance of the <see cref="ComboBox"/> class.</summary>
        public ComboBox()
            : base() {
        }

        /// <summary>Initializes a new instance of the ComboBox class with the specified command.</summary>
        public ComboBox(ICommand command)
            : this() {
            this.Command = command;
        }

        /// <summary>Returns the value converted from the text by the TextToValueConverter property, or the selected item.</summary>
        private object GetConvertedTextValue(bool convertText) {
            if ((convertText) && (this.IsEditable) && (this.TextToValueConverter != null) && (this.TextToValueConverter.CanConvertFrom(typeof(string)))) {
                return this.TextToValueConverter.ConvertFrom(this.Text);
        }
            return this.SelectedItem;
        }

        /// <summary>Called when the ActiveItem property is changed.</summary>
        /// <param name="d">The DependencyObject with the changed value.</param>
        /// <param name="e">Information about the DependencyPropertyChangedEventArgs.</param>
        private static void OnActiveItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ComboBox comboBox = (ComboBox)d;
            comboBox.OnActiveItemChanged(e.OldValue, e.NewValue);
        }

        /// <summary>Occurs when a key is released over an item.</summary>
        private static void OnComboBoxItemKeyUp(object sender, KeyEventArgs e) {
            ComboBoxItem comboBoxItem = e.Source as ComboBoxItem;

            if (comboBoxItem != null) {
                ComboBox comboBox = ItemsControl.ItemsControlFromItemContainer(comboBoxItem) as ComboBox;

                // Make sure that the item is actually in this combo box here
                if (comboBox != null) {
                    if (comboBox.ActiveItem != comboBoxItem) {
                        comboBox.ActiveItem = comboBoxItem;
                        comboBox.ExecuteValueCommand(ValueCommandParameterAction.Preview, ExecuteReason.Keyboard);
                    }
                }
            }
        }

        /// <summary>Occurs when the mouse is moved over an item.</summary>
        private static void OnComboBoxItemMouseMove(object sender, MouseEventArgs e) {
            ComboBoxItem comboBoxItem = e.Source as ComboBoxItem;

            if (comboBoxItem != null) {
                ComboBox comboBox = ItemsControl.ItemsControlFromItemContainer(comboBoxItem) as ComboBox;

                // Make sure that the item is actually in this combo box here
                if (comboBox != null) {
                    if (comboBox.ActiveItem != comboBoxItem) {
                        comboBox.ActiveItem = comboBoxItem;
                        comboBox.ExecuteValueCommand(ValueCommandParameterAction.Preview, ExecuteReason.Mouse);
                    }
                }
            }
        }

        /// <summary>Raises Executed events on the command and for the command bindings.</summary>
        /// <param name="parameterAction">Indicates how the value should be handled on execution.</param>
        /// <param name="executeReason">Indicates the reason the execution has occurred.</param>
        private void ExecuteValueCommand(ValueCommandParameterAction parameterAction, ExecuteReason executeReason) {
			if (parameterAction != ValueCommandParameterAction.Preview) {
				this.ActiveItem = null;
			}

			this.DelayUpdateCommandParameter(parameterAction);

			if (parameterAction == ValueCommandParameterAction.Commit) {
				this.originalTextValue = this.Text;
				this.initialText = this.Text;

				// Raise the click event
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(executeReason));
				return;
			}

			if (!this.IsPreviewEnabled) {
				return;
			}

			// Update the command
			RibbonCommand.InternalExecute(this);
		}

        /// <summary>Updates the command parameter with the latest info.</summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void DelayUpdateCommandParameter(ValueCommandParameterAction parameterAction) {
            // Update the parameter
			IValueCommandParameter valueCommandParameter = this.CommandParameter as IValueCommandParameter;

			if (valueCommandParameter == null) {
				return;
			}

			valueCommandParameter.Action = parameterAction;
			valueCommandParameter.PreviewValue = this.ExtractDataItem(this.ActiveItem);

			try {
				valueCommandParameter.ConversionException = null;
				valueCommandParameter.Value = this.ExtractDataItem(this.GetConvertedTextValue(true));
			} catch (Exception ex) {
				valueCommandParameter.ConversionException = ex;
				valueCommandParameter.Value = this.ExtractDataItem(this.GetConvertedTextValue(false));                
			}

			valueCommandParameter.UpdatedValue = valueCommandParameter.Value;
        }

        /// <summary>
        /// Gets the last <see cref="ComboBoxItem"/> that had the mouse cursor over it.
        /// </summary>
        /// <value>The active item.</value>
        public object ActiveItem {
            get { return this.GetValue(ComboBox.ActiveItemProperty); }
            private set { this.SetValue(ComboBox.ActiveItemPropertyKey, value); }
        }
        
        /// <summary>Called to coerce the specified host command parameter.</summary>
        /// <param name="obj">The object to be coerced.</param>
        /// <param name="value">The object's value.</param>
        protected override object CoerceCommandParameter(DependencyObject obj, object value) {
            if (value == null) {
                if (this.Command != null) {
                    // Lazy load a value command parameter
                    if (this.commandParameter == null)
                        this.commandParameter = new ObjectValueCommandParameter();
                    return this.commandParameter;
                }
            }

            return value;
        }

        /// <summary>Extracts the appropriate data item from the specified item container.</summary>
        /// <param name="itemContainer">The item container.</param>
        /// <returns>The item that corresponds to the specified item container.</returns>
        protected virtual object ExtractDataItem(object itemContainer) {
            ComboBoxItem comboBoxItem = itemContainer as ComboBoxItem;

            if ((comboBoxItem != null) && (comboBoxItem.Content != null))
                return comboBoxItem.Content;

            return itemContainer;
        }

        /// <summary>Returns whether the specified value is null.</summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// true if the specified value is considered a "null value"; otherwise, false.
        /// </returns>
        protected virtual bool IsNullValue(object value) {
            return false;
        }

        /// <summary>
        /// Gets or sets whether to display previews of the value when the drop-down list is opened.
        /// </summary>
        /// <value>
        /// <b>true</b> if to display previews of the value when the drop-down list 
        /// is opened; otherwise, <b>false</b>. The default is <b>false</b>.
        /// </value>        
        public bool IsPreviewEnabled {
            get { return (bool)this.GetValue(ComboBox.IsPreviewEnabledProperty); }
            set { this.SetValue(ComboBox.IsPreviewEnabledProperty, value); }
        }

        /// <summary>Raises the ActiveItemChanged event.</summary>
        /// <param name="oldActiveItem">The old ActiveItem value.</param>
        /// <param name="newActiveItem">The new ActiveItem value.</param>
        protected virtual void OnActiveItemChanged(object oldActiveItem, object newActiveItem) {
            this.RaiseEvent(new ObjectPropertyChangedRoutedEventArgs(ComboBox.ActiveItemChangedEvent, oldActiveItem, newActiveItem) { Source = this, });
        }

        /// <summary>Called when the control is clicked.</summary>
        /// <param name="e">Information about the ExecuteRoutedEventArgs.</param>
        protected override void OnClick(ExecuteRoutedEventArgs e) {
            // Commit the new value before raising the command event
            this.DelayUpdateCommandParameter(ValueCommandParameterAction.Commit);

            base.OnClick(e);

            if (this.IsKeyboardFocusWithin) {
                // Set focus back to the document after the click event is handled
                Ribbon.FocusDocument(this);
            }
        }

        /// <summary>Raises the DropDownClosed event.</summary>
        /// <param name="e">Information about the EventArgs.</param>
        protected override void OnDropDownClosed(EventArgs e) {
            // Call the base class implementation
            base.OnDropDownClosed(e);

            // Cancel the preview if the mouse was positioned over an item
            if (this.ActiveItem != null)
                this.ExecuteValueCommand(ValueCommandParameterAction.CancelPreview, ExecuteReason.Unknown);

            // Commit the value if the text changed while the drop-down was open
            if (this.initialText != this.Text)
                this.ExecuteValueCommand(ValueCommandParameterAction.Commit, ExecuteReason.Unknown);
        }

        /// <summary>Raises the DropDownOpened event.</summary>
        /// <param name="e">Information about the EventArgs.</param>
        protected override void OnDropDownOpened(EventArgs e) {
            // Call the base class implementation
            base.OnDropDownOpened(e);

            // Store the text value when the drop-down list is opened
            this.initialText = this.Text;
        }

        /// <summary>Called when the KeyboardFocus property changes.</summary>
        /// <param name="e">Information about the KeyboardFocusChangedEventArgs.</param>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
            base.OnGotKeyboardFocus(e);

            // Store the original text value onto keyboard focus
            this.originalTextValue = this.Text;
        }

        /// <summary>Called before the KeyDown event occurs.</summary>
        /// <param name="e">Information about the KeyEventArgs.</param>
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);

            if (e.Handled)
                return;

            // Check if the Return key was pressed
            if (e.Key == Key.Return) {
                // Commit the current value
                this.ExecuteValueCommand(ValueCommandParameterAction.Commit, ExecuteReason.Keyboard);
            }
            // Check if the Escape key was pressed
            else if (e.Key == Key.Escape) {
                // Make sure the IsEditable property is set
                if (!this.IsEditable)
                    return;

                // Revert to the original text value
                if (this.originalTextValue != this.Text) {
                    this.Text = this.originalTextValue;
                    e.Handled = true;
                }
            }
        }

        /// <summary>Called when the KeyboardFocus property loses focus.</summary>
        /// <param name="e">Information about the KeyboardFocusChangedEventArgs.</param>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e) {
            // Call the base class implementation
            base.OnLostKeyboardFocus(e);

            // The text property wasn't changed, so nothing else should be done
            if (this.originalTextValue == null)
                return;

            // If the text value has changed, update the binding to the text property
            if (originalTextValue != this.Text)
                this.ExecuteValueCommand(ValueCommandParameterAction.Commit, ExecuteReason.LostKeyboardFocus);
        }

        /// <summary>
        /// Called when the selected item changes.
        /// </summary>
        /// <param name="e">A SelectionChangedEventArgs that contains state of the event arguments.</param>
        protected override void OnSelectionChanged(global::System.Windows.Controls.SelectionChangedEventArgs e) {
            // Call the base class implementation
            base.OnSelectionChanged(e);

            // Clear the active item while the combo box has focus
            if ((this.IsKeyboardFocusWithin) && (this.ActiveItem != null))
                this.ActiveItem = null;
        }

        /// <summary>Gets or sets the value converter that is used when converting text to values.</summary>
        public TypeConverter TextToValueConverter {
            get { return (TypeConverter)this.GetValue(ComboBox.TextToValueConverterProperty); }
            set { this.SetValue(ComboBox.TextToValueConverterProperty, value); }
        }

        /// <summary>Updates the IsEnabled property and updates the text and selection from the command parameter.</summary>
        protected override void UpdateCanExecute() {
            // Update the enabled state from the command
            if (this.Command != null)
                this.IsEnabled = RibbonCommand.InternalCanExecute(this);

            // If the combo box has focus, don't change its value while updating the command
            if (this.IsKeyboardFocusWithin)
                return;

            // Get the command parameter
            IValueCommandParameter commandParameter = this.CommandParameter as IValueCommandParameter;

            if (commandParameter == null)
                return;

            // Only update when the command parameter has been handled
            if (!commandParameter.Handled)
                return;

            if (commandParameter.UpdatedValue != null) {
                // Select the item that matches the updated value
                foreach (object item in this.Items) {
                    if (commandParameter.UpdatedValue.Equals(this.ExtractDataItem(item))) {
                        this.SelectedItem = item;
                        break;
                    }
                }

                // Check if editing is enabled
                if (this.IsEditable) {
                    if (this.IsNullValue(commandParameter.UpdatedValue))
                        this.Text = string.Empty;
                    else
                        this.Text = Convert.ToString(commandParameter.UpdatedValue, CultureInfo.CurrentCulture);
                }
            } else {
                // Clear the selected item
                this.SelectedItem = null;

                // Wipe out the text
                if (this.IsEditable)
                    this.Text = null;
            }

            // Update the original text value with the current value
            this.originalTextValue = this.Text;

            // Reset the handled state
            commandParameter.Handled = false;
        }
    }

}
