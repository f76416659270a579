namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	using System.Windows;

	/// <summary>Provides the keys of the resources that several Ribbon themes share; <see cref="RibbonCommonDictionary"/> passes them on.</summary>
	public static class RibbonSharedResources {

		/// <summary>Gets the key of the CheckBoxForegroundBrush resource.</summary>
		public static ResourceKey CheckBoxForegroundBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxForegroundBrush"); } }

		/// <summary>Gets the key of the CheckBoxInnerBackgroundDisabledBrush resource.</summary>
		public static ResourceKey CheckBoxInnerBackgroundDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBackgroundDisabledBrush"); } }

		/// <summary>Gets the key of the CheckBoxInnerBackgroundHoverBrush resource.</summary>
		public static ResourceKey CheckBoxInnerBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBackgroundHoverBrush"); } }

		/// <summary>Gets the key of the CheckBoxInnerBackgroundPressedBrush resource.</summary>
		public static ResourceKey CheckBoxInnerBackgroundPressedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBackgroundPressedBrush"); } }

		/// <summary>Gets the key of the CheckBoxInnerBorderDisabledBrush resource.</summary>
		public static ResourceKey CheckBoxInnerBorderDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBorderDisabledBrush"); } }

		/// <summary>Gets the key of the CheckBoxInnerBorderHoverBrush resource.</summary>
		public static ResourceKey CheckBoxInnerBorderHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBorderHoverBrush"); } }

		/// <summary>Gets the key of the CheckBoxInnerBorderPressedBrush resource.</summary>
		public static ResourceKey CheckBoxInnerBorderPressedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBorderPressedBrush"); } }

		/// <summary>Gets the key of the CheckBoxOuterBackgroundDisabledBrush resource.</summary>
		public static ResourceKey CheckBoxOuterBackgroundDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBackgroundDisabledBrush"); } }

		/// <summary>Gets the key of the CheckBoxOuterBackgroundHoverBrush resource.</summary>
		public static ResourceKey CheckBoxOuterBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBackgroundHoverBrush"); } }

		/// <summary>Gets the key of the CheckBoxOuterBackgroundPressedBrush resource.</summary>
		public static ResourceKey CheckBoxOuterBackgroundPressedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBackgroundPressedBrush"); } }

		/// <summary>Gets the key of the CheckBoxOuterBorderDisabledBrush resource.</summary>
		public static ResourceKey CheckBoxOuterBorderDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBorderDisabledBrush"); } }

		/// <summary>Gets the key of the CheckBoxOuterBorderHoverBrush resource.</summary>
		public static ResourceKey CheckBoxOuterBorderHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBorderHoverBrush"); } }

		/// <summary>Gets the key of the CheckBoxOuterBorderPressedBrush resource.</summary>
		public static ResourceKey CheckBoxOuterBorderPressedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBorderPressedBrush"); } }

		/// <summary>Gets the key of the ContextMenuOverflowButtonBackgroundHoverBrush resource.</summary>
		public static ResourceKey ContextMenuOverflowButtonBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "ContextMenuOverflowButtonBackgroundHoverBrush"); } }

		/// <summary>Gets the key of the ContextMenuOverflowButtonBackgroundNormalBrush resource.</summary>
		public static ResourceKey ContextMenuOverflowButtonBackgroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "ContextMenuOverflowButtonBackgroundNormalBrush"); } }

		/// <summary>Gets the key of the ContextualTabGroupForegroundBrush resource.</summary>
		public static ResourceKey ContextualTabGroupForegroundBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "ContextualTabGroupForegroundBrush"); } }

		/// <summary>Gets the key of the EditControlBackgroundDisabledBrush resource.</summary>
		public static ResourceKey EditControlBackgroundDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "EditControlBackgroundDisabledBrush"); } }

		/// <summary>Gets the key of the EditControlBackgroundHoverBrush resource.</summary>
		public static ResourceKey EditControlBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "EditControlBackgroundHoverBrush"); } }

		/// <summary>Gets the key of the EditControlBackgroundNormalBrush resource.</summary>
		public static ResourceKey EditControlBackgroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "EditControlBackgroundNormalBrush"); } }

		/// <summary>Gets the key of the EditControlBorderDisabledBrush resource.</summary>
		public static ResourceKey EditControlBorderDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "EditControlBorderDisabledBrush"); } }

		/// <summary>Gets the key of the EditControlBorderNormalBrush resource.</summary>
		public static ResourceKey EditControlBorderNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "EditControlBorderNormalBrush"); } }

		/// <summary>Gets the key of the EditControlButtonPartBackgroundHoverBrush resource.</summary>
		public static ResourceKey EditControlButtonPartBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "EditControlButtonPartBackgroundHoverBrush"); } }

		/// <summary>Gets the key of the GroupCollapsedBackgroundHoverBrush resource.</summary>
		public static ResourceKey GroupCollapsedBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedBackgroundHoverBrush"); } }

		/// <summary>Gets the key of the GroupCollapsedBackgroundNormalBrush resource.</summary>
		public static ResourceKey GroupCollapsedBackgroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedBackgroundNormalBrush"); } }

		/// <summary>Gets the key of the GroupCollapsedBackgroundPressedBrush resource.</summary>
		public static ResourceKey GroupCollapsedBackgroundPressedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedBackgroundPressedBrush"); } }

		/// <summary>Gets the key of the GroupCollapsedInnerBorderHoverBrush resource.</summary>
		public static ResourceKey GroupCollapsedInnerBorderHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedInnerBorderHoverBrush"); } }

		/// <summary>Gets the key of the GroupCollapsedInnerBorderNormalBrush resource.</summary>
		public static ResourceKey GroupCollapsedInnerBorderNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedInnerBorderNormalBrush"); } }

		/// <summary>Gets the key of the GroupCollapsedOuterBorderHoverBrush resource.</summary>
		public static ResourceKey GroupCollapsedOuterBorderHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedOuterBorderHoverBrush"); } }

		/// <summary>Gets the key of the GroupCollapsedOuterBorderNormalBrush resource.</summary>
		public static ResourceKey GroupCollapsedOuterBorderNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedOuterBorderNormalBrush"); } }

		/// <summary>Gets the key of the GroupCollapsedOuterBorderPressedBrush resource.</summary>
		public static ResourceKey GroupCollapsedOuterBorderPressedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedOuterBorderPressedBrush"); } }

		/// <summary>Gets the key of the GroupExpandedBackgroundHoverBrush resource.</summary>
		public static ResourceKey GroupExpandedBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupExpandedBackgroundHoverBrush"); } }

		/// <summary>Gets the key of the GroupExpandedInnerBorderBrush resource.</summary>
		public static ResourceKey GroupExpandedInnerBorderBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupExpandedInnerBorderBrush"); } }

		/// <summary>Gets the key of the GroupExpandedOuterBorderHoverBrush resource.</summary>
		public static ResourceKey GroupExpandedOuterBorderHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupExpandedOuterBorderHoverBrush"); } }

		/// <summary>Gets the key of the GroupExpandedOuterBorderNormalBrush resource.</summary>
		public static ResourceKey GroupExpandedOuterBorderNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "GroupExpandedOuterBorderNormalBrush"); } }

		/// <summary>Gets the key of the PopupGalleryFilterBackgroundBrush resource.</summary>
		public static ResourceKey PopupGalleryFilterBackgroundBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "PopupGalleryFilterBackgroundBrush"); } }

		/// <summary>Gets the key of the PopupGalleryFilterForegroundHoverBrush resource.</summary>
		public static ResourceKey PopupGalleryFilterForegroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "PopupGalleryFilterForegroundHoverBrush"); } }

		/// <summary>Gets the key of the PopupGalleryFilterForegroundNormalBrush resource.</summary>
		public static ResourceKey PopupGalleryFilterForegroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "PopupGalleryFilterForegroundNormalBrush"); } }

		/// <summary>Gets the key of the PopupGalleryResizeGripBackgroundBrush resource.</summary>
		public static ResourceKey PopupGalleryResizeGripBackgroundBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "PopupGalleryResizeGripBackgroundBrush"); } }

		/// <summary>Gets the key of the PopupGalleryResizeGripDarkBrush resource.</summary>
		public static ResourceKey PopupGalleryResizeGripDarkBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "PopupGalleryResizeGripDarkBrush"); } }

		/// <summary>Gets the key of the PopupGalleryResizeGripLightBrush resource.</summary>
		public static ResourceKey PopupGalleryResizeGripLightBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "PopupGalleryResizeGripLightBrush"); } }

		/// <summary>Gets the key of the PopupGalleryResizeGripSeparatorBrush resource.</summary>
		public static ResourceKey PopupGalleryResizeGripSeparatorBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "PopupGalleryResizeGripSeparatorBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryBackgroundHoverBrush resource.</summary>
		public static ResourceKey RibbonGalleryBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryBackgroundHoverBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryBackgroundNormalBrush resource.</summary>
		public static ResourceKey RibbonGalleryBackgroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryBackgroundNormalBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryBorderHoverBrush resource.</summary>
		public static ResourceKey RibbonGalleryBorderHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryBorderHoverBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryBorderNormalBrush resource.</summary>
		public static ResourceKey RibbonGalleryBorderNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryBorderNormalBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryButtonBackgroundDisabledBrush resource.</summary>
		public static ResourceKey RibbonGalleryButtonBackgroundDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonBackgroundDisabledBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryButtonBackgroundNormalBrush resource.</summary>
		public static ResourceKey RibbonGalleryButtonBackgroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonBackgroundNormalBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryButtonInnerBorderDisabledBrush resource.</summary>
		public static ResourceKey RibbonGalleryButtonInnerBorderDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonInnerBorderDisabledBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryButtonInnerBorderNormalBrush resource.</summary>
		public static ResourceKey RibbonGalleryButtonInnerBorderNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonInnerBorderNormalBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryButtonOuterBorderDisabledBrush resource.</summary>
		public static ResourceKey RibbonGalleryButtonOuterBorderDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonOuterBorderDisabledBrush"); } }

		/// <summary>Gets the key of the RibbonGalleryButtonOuterBorderNormalBrush resource.</summary>
		public static ResourceKey RibbonGalleryButtonOuterBorderNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonOuterBorderNormalBrush"); } }
	}
}
