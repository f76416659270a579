using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Provides keys for accessing resources within generic.xaml.
	/// </summary>
	public static class RibbonStyles {

		private static ComponentResourceKey _buttonKey;
		private static ComponentResourceKey _checkBoxKey;
		private static ComponentResourceKey _comboBoxKey;
		private static ComponentResourceKey _contextMenuKey;
		private static ComponentResourceKey _dateTimePickerKey;
		private static ComponentResourceKey _monthCalendarKey;
		private static ComponentResourceKey _passwordBoxKey;
		private static ComponentResourceKey _radioButtonKey;
		private static ComponentResourceKey _resizeGripKey;
		private static ComponentResourceKey _scrollBarKey;
		private static ComponentResourceKey _scrollBarAlternateKey;
		private static ComponentResourceKey _scrollViewerKey;
		private static ComponentResourceKey _scrollViewerAlternateKey;
		private static ComponentResourceKey _statusBarKey;
		private static ComponentResourceKey _statusBarItemKey;
		private static ComponentResourceKey _statusBarItemAlternateKey;
		private static ComponentResourceKey _statusBarSeparatorKey;
		private static ComponentResourceKey _statusBarSeparatorAlternateKey;
		private static ComponentResourceKey _statusBarSliderDecreaseButtonKey;
		private static ComponentResourceKey _statusBarSliderIncreaseButtonKey;
		private static ComponentResourceKey _statusBarSliderKey;
		private static ComponentResourceKey _textBoxKey;
		private static ComponentResourceKey _toolTipKey;

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="Button"/>.
		/// </summary>
		public static ResourceKey ButtonKey {
			get {
				if (_buttonKey == null) _buttonKey = new ComponentResourceKey(typeof(Ribbon), "Button");
				return _buttonKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="CheckBox"/>.
		/// </summary>
		public static ResourceKey CheckBoxKey {
			get {
				if (_checkBoxKey == null) _checkBoxKey = new ComponentResourceKey(typeof(Ribbon), "CheckBox");
				return _checkBoxKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="ComboBox"/>.
		/// </summary>
		public static ResourceKey ComboBoxKey {
			get {
				if (_comboBoxKey == null) _comboBoxKey = new ComponentResourceKey(typeof(Ribbon), "ComboBox");
				return _comboBoxKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="ContextMenu"/>.
		/// </summary>
		public static ResourceKey ContextMenuKey {
			get {
				if (_contextMenuKey == null) _contextMenuKey = new ComponentResourceKey(typeof(Ribbon), "ContextMenu");
				return _contextMenuKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="DateTimePicker"/>.
		/// </summary>
		public static ResourceKey DateTimePickerKey {
			get {
				if (_dateTimePickerKey == null) _dateTimePickerKey = new ComponentResourceKey(typeof(Ribbon), "DateTimePicker");
				return _dateTimePickerKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="MonthCalendar"/>.
		/// </summary>
		public static ResourceKey MonthCalendarKey {
			get {
				if (_monthCalendarKey == null) _monthCalendarKey = new ComponentResourceKey(typeof(Ribbon), "MonthCalendar");
				return _monthCalendarKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="PasswordBox"/>.
		/// </summary>
		public static ResourceKey PasswordBoxKey {
			get {
				if (_passwordBoxKey == null) _passwordBoxKey = new ComponentResourceKey(typeof(Ribbon), "PasswordBox");
				return _passwordBoxKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="RadioButton"/>.
		/// </summary>
		public static ResourceKey RadioButtonKey {
			get {
				if (_radioButtonKey == null) _radioButtonKey = new ComponentResourceKey(typeof(Ribbon), "RadioButton");
				return _radioButtonKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="Thumb"/> used as a <see cref="System.Windows.Controls.Primitives.ResizeGrip"/>.
		/// </summary>
		public static ResourceKey ResizeGripKey {
			get {
				if (_resizeGripKey == null) _resizeGripKey = new ComponentResourceKey(typeof(Ribbon), "ResizeGrip");
				return _resizeGripKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="ScrollBar"/>.
		/// </summary>
		public static ResourceKey ScrollBarKey {
			get {
				if (_scrollBarKey == null) _scrollBarKey = new ComponentResourceKey(typeof(Ribbon), "ScrollBar");
				return _scrollBarKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="ScrollBar"/> displayed in an alternate style.
		/// </summary>
		public static ResourceKey ScrollBarAlternateKey {
			get {
				if (_scrollBarAlternateKey == null) _scrollBarAlternateKey = new ComponentResourceKey(typeof(Ribbon), "ScrollBarAlternate");
				return _scrollBarAlternateKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="ScrollViewer"/>.
		/// </summary>
		public static ResourceKey ScrollViewerKey {
			get {
				if (_scrollViewerKey == null) _scrollViewerKey = new ComponentResourceKey(typeof(Ribbon), "ScrollViewer");
				return _scrollViewerKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="ScrollViewer"/> displayed in an alternate style.
		/// </summary>
		public static ResourceKey ScrollViewerAlternateKey {
			get {
				if (_scrollViewerAlternateKey == null) _scrollViewerAlternateKey = new ComponentResourceKey(typeof(Ribbon), "ScrollViewerAlternate");
				return _scrollViewerAlternateKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="StatusBar"/>.
		/// </summary>
		public static ResourceKey StatusBarKey {
			get {
				if (_statusBarKey == null) _statusBarKey = new ComponentResourceKey(typeof(Ribbon), "StatusBar");
				return _statusBarKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="StatusBarItem"/>.
		/// </summary>
		public static ResourceKey StatusBarItemKey {
			get {
				if (_statusBarItemKey == null) _statusBarItemKey = new ComponentResourceKey(typeof(Ribbon), "StatusBarItem");
				return _statusBarItemKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="StatusBarItem"/> displayed in an alternate style.
		/// </summary>
		public static ResourceKey StatusBarItemAlternateKey {
			get {
				if (_statusBarItemAlternateKey == null) _statusBarItemAlternateKey = new ComponentResourceKey(typeof(Ribbon), "StatusBarItemAlternate");
				return _statusBarItemAlternateKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="Separator"/> hosted by a <see cref="StatusBar"/>.
		/// </summary>
		public static ResourceKey StatusBarSeparatorKey {
			get {
				if (_statusBarSeparatorKey == null) _statusBarSeparatorKey = new ComponentResourceKey(typeof(Ribbon), "StatusBarSeparator");
				return _statusBarSeparatorKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="Separator"/> hosted by a <see cref="StatusBar"/> displayed in an alternate style.
		/// </summary>
		public static ResourceKey StatusBarSeparatorAlternateKey {
			get {
				if (_statusBarSeparatorAlternateKey == null) _statusBarSeparatorAlternateKey = new ComponentResourceKey(typeof(Ribbon), "StatusBarSeparatorAlternate");
				return _statusBarSeparatorAlternateKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="RepeatButton"/> used as a decrease button on a <see cref="Slider"/> hosted by a <see cref="StatusBar"/>.
		/// </summary>
		public static ResourceKey StatusBarSliderDecreaseButtonKey {
			get {
				if (_statusBarSliderDecreaseButtonKey == null) _statusBarSliderDecreaseButtonKey = new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderDecreaseButton");
				return _statusBarSliderDecreaseButtonKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="RepeatButton"/> used as a increase button on a <see cref="Slider"/> hosted by a <see cref="StatusBar"/>.
		/// </summary>
		public static ResourceKey StatusBarSliderIncreaseButtonKey {
			get {
				if (_statusBarSliderIncreaseButtonKey == null) _statusBarSliderIncreaseButtonKey = new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderIncreaseButton");
				return _statusBarSliderIncreaseButtonKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="Slider"/> hosted by a <see cref="StatusBar"/>.
		/// </summary>
		public static ResourceKey StatusBarSliderKey {
			get {
				if (_statusBarSliderKey == null) _statusBarSliderKey = new ComponentResourceKey(typeof(Ribbon), "StatusBarSlider");
				return _statusBarSliderKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="TextBox"/>.
		/// </summary>
		public static ResourceKey TextBoxKey {
			get {
				if (_textBoxKey == null) _textBoxKey = new ComponentResourceKey(typeof(Ribbon), "TextBox");
				return _textBoxKey;
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceKey"/> that can be used to access a style applied to a <see cref="ToolTip"/>.
		/// </summary>
		public static ResourceKey ToolTipKey {
			get {
				if (_toolTipKey == null) _toolTipKey = new ComponentResourceKey(typeof(Ribbon), "ToolTip");
				return _toolTipKey;
			}
		}

	}
}
