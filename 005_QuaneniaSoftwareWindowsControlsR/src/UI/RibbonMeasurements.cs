using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Represents ribbon measurements in DIP.
	/// </summary>
	public static class RibbonMeasurements {

		/// <summary>
		/// Represents the height, in DIP, that an <see cref="Controls.Primitives.ApplicationButton"/> uses when the <see cref="Ribbon"/> is minimized.
		/// This is a constant value.
		/// </summary>
		public const double ApplicationButtonHeight = 44;

		/// <summary>
		/// Represents the width, in DIP, that an <see cref="Controls.Primitives.ApplicationButton"/> uses when the <see cref="Ribbon"/> is minimized.
		/// This is a constant value.
		/// </summary>
		public const double ApplicationButtonWidth = 44;

		/// <summary>
		/// Represents the height, in DIP, that a <see cref="Controls.Primitives.ButtonBase"/> uses for its large icon <see cref="GridRow"/>.
		/// This is a constant value.
		/// </summary>
		public const double ButtonBaseLargeIconHeight = 38;

		/// <summary>
		/// Represents the height, in DIP, of a <see cref="ContextualTabGroup"/> <see cref="FrameworkElement"/>.
		/// This is a constant value.
		/// </summary>
		public const double ContextualTabGroupContainerHeight = 28;

		/// <summary>
		/// Represents the height, in DIP, of a group dialog launcher button.
		/// This is a constant value.
		/// </summary>
		public const double GroupDialogLauncherButtonHeight = 14;

		/// <summary>
		/// Represents the width, in DIP, of a group dialog launcher button.
		/// This is a constant value.
		/// </summary>
		public const double GroupDialogLauncherButtonWidth = 15;

		/// <summary>
		/// Represents the height, in DIP, of a <see cref="Group"/>.
		/// This is a constant value.
		/// </summary>
		public const double GroupHeight = 87;

		/// <summary>
		/// Represents the row A offset, in DIP, for a <see cref="Group"/> control <see cref="System.Windows.Input.KeyTip"/>.
		/// This is a constant value.
		/// </summary>
		public const double GroupControlKeyTipRowAOffset = 2;

		/// <summary>
		/// Represents the row B offset, in DIP, for a <see cref="Group"/> control <see cref="System.Windows.Input.KeyTip"/>.
		/// This is a constant value.
		/// </summary>
		public const double GroupControlKeyTipRowBOffset = 36;

		/// <summary>
		/// Represents the row C offset, in DIP, for a <see cref="Group"/> control <see cref="System.Windows.Input.KeyTip"/>.
		/// This is a constant value.
		/// </summary>
		public const double GroupControlKeyTipRowCOffset = 72;

		/// <summary>
		/// Represents the row D offset, in DIP, for a <see cref="Group"/> control <see cref="System.Windows.Input.KeyTip"/>.
		/// This is a constant value.
		/// </summary>
		public const double GroupControlKeyTipRowDOffset = 94;

		/// <summary>
		/// Represents the height, in DIP, of a <see cref="Group"/> label.
		/// This is a constant value.
		/// </summary>
		public const double GroupLabelHeight = 15;

		/// <summary>
		/// Represents the minimum width for a <see cref="Group"/>, in DIP, according to the ribbon UI standard design.
		/// This is a constant value.
		/// </summary>
		public const double GroupMinWidth = 32;

		/// <summary>
		/// Represents the height, in DIP, that a horizontal scroll bar uses.
		/// This is a constant value.
		/// </summary>
		public const double HorizontalScrollBarHeight = 17;

		/// <summary>
		/// Represents the height, in DIP, of a large <see cref="Controls.RibbonItem"/> or a <see cref="Control"/> that is <see cref="Controls.RibbonItem.Size"/> bound.
		/// This is a constant value.
		/// </summary>
		public const double MenuItemLargeHeight = 44;

		/// <summary>
		/// Represents the icon column width, in DIP, of a large <see cref="Controls.RibbonItem"/> or a <see cref="Control"/> that is <see cref="Controls.RibbonItem.Size"/> bound.
		/// This is a constant value.
		/// </summary>
		public const double MenuItemLargeIconColumnWidth = 40;

		/// <summary>
		/// Represents the popup arrow column width, in DIP, of a large <see cref="Controls.RibbonItem"/> or a <see cref="Control"/> that is <see cref="Controls.RibbonItem.Size"/> bound.
		/// This is a constant value.
		/// </summary>
		public const double MenuItemLargePopupColumnWidth = 25;

		/// <summary>
		/// Represents the height, in DIP, of a small <see cref="Controls.RibbonItem"/> or a <see cref="Control"/> that is <see cref="Controls.RibbonItem.Size"/> bound.
		/// This is a constant value.
		/// </summary>
		public const double MenuItemSmallHeight = 22;

		/// <summary>
		/// Represents the icon column width, in DIP, of a small <see cref="Controls.RibbonItem"/> or a <see cref="Control"/> that is <see cref="Controls.RibbonItem.Size"/> bound.
		/// This is a constant value.
		/// </summary>
		public const double MenuItemSmallIconColumnWidth = 26;

		/// <summary>
		/// Represents the popup arrow column width, in DIP, of a small <see cref="Controls.RibbonItem"/> or a <see cref="Control"/> that is <see cref="Controls.RibbonItem.Size"/> bound.
		/// This is a constant value.
		/// </summary>
		public const double MenuItemSmallPopupColumnWidth = 23;

		/// <summary>
		/// Represents the height, in DIP, of a popup <see cref="Controls.Primitives.Gallery"/> resizing grip.
		/// This is a constant value.
		/// </summary>
		public const double PopupGalleryResizeGripHeight = 11;

		/// <summary>
		/// Represents the width, in DIP, that each *system item* uses in the <see cref="Ribbon.QuickAccessToolBar"/>.
		/// This is a constant value.
		/// </summary>
		public const double QuickAccessToolBarSystemButtonWidth = 13;

		/// <summary>
		/// Represents the height, in DIP, of a large <see cref="RibbonControl"/> or a <see cref="Control"/> that is <see cref="RibbonControl.Size"/> bound.
		/// This is a constant value.
		/// </summary>
		public const double RibbonControlLargeHeight = 66;

		/// <summary>
		/// Represents the height, in DIP, of a small <see cref="RibbonControl"/> or a <see cref="Control"/> that is <see cref="RibbonControl.Size"/> bound.
		/// This is a constant value.
		/// </summary>
		public const double RibbonControlSmallHeight = 22;

		/// <summary>
		/// Represents the height, in DIP, of a <see cref="RibbonGallery"/>.
		/// This is a constant value.
		/// </summary>
		public const double RibbonGalleryHeight = 60;

		/// <summary>
		/// Represents the height, in DIP, that each button uses in the <see cref="Ribbon"/> title bar.
		/// This is a constant value.
		/// </summary>
		public const double RibbonTitleBarButtonHeight = 25;

		/// <summary>
		/// Represents the width, in DIP, that each button uses in the <see cref="Ribbon"/> title bar.
		/// This is a constant value.
		/// </summary>
		public const double RibbonTitleBarButtonWidth = 25;

		/// <summary>
		/// Represents the minimum width, in DIP, allotted to hosting the <see cref="Ribbon"/> window title bar text.
		/// This is a constant value.
		/// </summary>
		public const double RibbonWindowTitleBarTextMinWidth = 50;

		/// <summary>
		/// Represents the width, in DIP, of the popup toggle part of a <see cref="SplitToolBarButton"/>.
		/// This is a constant value.
		/// </summary>
		public const double SplitButtonPopupPartWidth = 12;

		/// <summary>
		/// Represents the height, in DIP, that a <see cref="StatusBar"/> hosted on the <see cref="Ribbon"/>.
		/// This is a constant value.
		/// </summary>
		public const double StatusBarHeight = 23;

		/// <summary>
		/// Represents the height, in DIP, that a <see cref="StatusBar"/> hosted on the <see cref="Ribbon"/> uses for a <see cref="StatusBarButton"/>.
		/// This is a constant value.
		/// </summary>
		public const double StatusBarButtonBaseHeight = 18;

		/// <summary>
		/// Represents the width, in DIP, that a vertical scroll bar uses.
		/// This is a constant value.
		/// </summary>
		public const double VerticalScrollBarWidth = 17;

		/// <summary>
		/// Represents the height, in DIP, of the non-client caption area when a window uses the standard appearance.
		/// This is a constant value.
		/// </summary>
		public const double WindowCaptionHeight = 24;

		internal static double CaptionFontSize {
			get { return SystemFonts.CaptionFontSize; }
		}

		internal static double GetWindowCaptionHeight(bool fromXP, ResizeMode resizeMode) {
			if (fromXP) return ((CaptionFontSize * 7.75) + 3) * ((resizeMode == ResizeMode.NoResize) ? 0.50 : 1);
			else return 25 * ((resizeMode == ResizeMode.NoResize) ? 1 : 3);
		}

		private const double PointsPerDip = 0.75;

		/// <summary>
		/// Gets the font size that should be used for UI fonts.
		/// </summary>
		public static double UIFontSize {
			get {
				if (FrameworkHelper.IsVistaOrLater) return ((SystemFonts.MenuFontSize * PointsPerDip) - 1) / PointsPerDip;
				return SystemFonts.MenuFontSize;
			}
		}

		public static readonly GridLength ButtonBaseLargeIconHeightGridLength = new GridLength(ButtonBaseLargeIconHeight);

		public static readonly GridLength GroupLabelHeightGridLength = new GridLength(GroupLabelHeight);

		public static readonly GridLength MenuItemLargeIconColumnWidthGridLength = new GridLength(MenuItemLargeIconColumnWidth);

		public static readonly GridLength MenuItemLargePopupColumnWidthGridLength = new GridLength(MenuItemLargePopupColumnWidth);

		public static readonly GridLength MenuItemSmallIconColumnWidthGridLength = new GridLength(MenuItemSmallIconColumnWidth);

		public static readonly GridLength MenuItemSmallPopupColumnWidthGridLength = new GridLength(MenuItemSmallPopupColumnWidth);

		public static readonly GridLength SplitButtonPopupPartWidthGridLength = new GridLength(SplitButtonPopupPartWidth);
	}
}
