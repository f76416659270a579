namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using Controls;

    /// <summary>
    /// Stores common style resources.
    /// </summary>
    public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
        /// <inheritdoc cref="RibbonSharedResources.CheckBoxForegroundBrushKey" />
        public static ResourceKey CheckBoxForegroundBrushKey => RibbonSharedResources.CheckBoxForegroundBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxOuterBorderHoverBrushKey" />
        public static ResourceKey CheckBoxOuterBorderHoverBrushKey => RibbonSharedResources.CheckBoxOuterBorderHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxOuterBackgroundHoverBrushKey" />
        public static ResourceKey CheckBoxOuterBackgroundHoverBrushKey => RibbonSharedResources.CheckBoxOuterBackgroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxInnerBorderHoverBrushKey" />
        public static ResourceKey CheckBoxInnerBorderHoverBrushKey => RibbonSharedResources.CheckBoxInnerBorderHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxInnerBackgroundHoverBrushKey" />
        public static ResourceKey CheckBoxInnerBackgroundHoverBrushKey => RibbonSharedResources.CheckBoxInnerBackgroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxOuterBorderPressedBrushKey" />
        public static ResourceKey CheckBoxOuterBorderPressedBrushKey => RibbonSharedResources.CheckBoxOuterBorderPressedBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxOuterBackgroundPressedBrushKey" />
        public static ResourceKey CheckBoxOuterBackgroundPressedBrushKey => RibbonSharedResources.CheckBoxOuterBackgroundPressedBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxInnerBorderPressedBrushKey" />
        public static ResourceKey CheckBoxInnerBorderPressedBrushKey => RibbonSharedResources.CheckBoxInnerBorderPressedBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxInnerBackgroundPressedBrushKey" />
        public static ResourceKey CheckBoxInnerBackgroundPressedBrushKey => RibbonSharedResources.CheckBoxInnerBackgroundPressedBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxOuterBorderDisabledBrushKey" />
        public static ResourceKey CheckBoxOuterBorderDisabledBrushKey => RibbonSharedResources.CheckBoxOuterBorderDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxOuterBackgroundDisabledBrushKey" />
        public static ResourceKey CheckBoxOuterBackgroundDisabledBrushKey => RibbonSharedResources.CheckBoxOuterBackgroundDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxInnerBorderDisabledBrushKey" />
        public static ResourceKey CheckBoxInnerBorderDisabledBrushKey => RibbonSharedResources.CheckBoxInnerBorderDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.CheckBoxInnerBackgroundDisabledBrushKey" />
        public static ResourceKey CheckBoxInnerBackgroundDisabledBrushKey => RibbonSharedResources.CheckBoxInnerBackgroundDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.ContextMenuOverflowButtonBackgroundNormalBrushKey" />
        public static ResourceKey ContextMenuOverflowButtonBackgroundNormalBrushKey => RibbonSharedResources.ContextMenuOverflowButtonBackgroundNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.ContextMenuOverflowButtonBackgroundHoverBrushKey" />
        public static ResourceKey ContextMenuOverflowButtonBackgroundHoverBrushKey => RibbonSharedResources.ContextMenuOverflowButtonBackgroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.ContextualTabGroupForegroundBrushKey" />
        public static ResourceKey ContextualTabGroupForegroundBrushKey => RibbonSharedResources.ContextualTabGroupForegroundBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.EditControlBorderNormalBrushKey" />
        public static ResourceKey EditControlBorderNormalBrushKey => RibbonSharedResources.EditControlBorderNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.EditControlBackgroundNormalBrushKey" />
        public static ResourceKey EditControlBackgroundNormalBrushKey => RibbonSharedResources.EditControlBackgroundNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.EditControlBackgroundHoverBrushKey" />
        public static ResourceKey EditControlBackgroundHoverBrushKey => RibbonSharedResources.EditControlBackgroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.EditControlButtonPartBackgroundHoverBrushKey" />
        public static ResourceKey EditControlButtonPartBackgroundHoverBrushKey => RibbonSharedResources.EditControlButtonPartBackgroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.EditControlBorderDisabledBrushKey" />
        public static ResourceKey EditControlBorderDisabledBrushKey => RibbonSharedResources.EditControlBorderDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.EditControlBackgroundDisabledBrushKey" />
        public static ResourceKey EditControlBackgroundDisabledBrushKey => RibbonSharedResources.EditControlBackgroundDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryBorderNormalBrushKey" />
        public static ResourceKey RibbonGalleryBorderNormalBrushKey => RibbonSharedResources.RibbonGalleryBorderNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryBackgroundNormalBrushKey" />
        public static ResourceKey RibbonGalleryBackgroundNormalBrushKey => RibbonSharedResources.RibbonGalleryBackgroundNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryBorderHoverBrushKey" />
        public static ResourceKey RibbonGalleryBorderHoverBrushKey => RibbonSharedResources.RibbonGalleryBorderHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryBackgroundHoverBrushKey" />
        public static ResourceKey RibbonGalleryBackgroundHoverBrushKey => RibbonSharedResources.RibbonGalleryBackgroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryButtonOuterBorderNormalBrushKey" />
        public static ResourceKey RibbonGalleryButtonOuterBorderNormalBrushKey => RibbonSharedResources.RibbonGalleryButtonOuterBorderNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryButtonInnerBorderNormalBrushKey" />
        public static ResourceKey RibbonGalleryButtonInnerBorderNormalBrushKey => RibbonSharedResources.RibbonGalleryButtonInnerBorderNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryButtonBackgroundNormalBrushKey" />
        public static ResourceKey RibbonGalleryButtonBackgroundNormalBrushKey => RibbonSharedResources.RibbonGalleryButtonBackgroundNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryButtonOuterBorderDisabledBrushKey" />
        public static ResourceKey RibbonGalleryButtonOuterBorderDisabledBrushKey => RibbonSharedResources.RibbonGalleryButtonOuterBorderDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryButtonInnerBorderDisabledBrushKey" />
        public static ResourceKey RibbonGalleryButtonInnerBorderDisabledBrushKey => RibbonSharedResources.RibbonGalleryButtonInnerBorderDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.RibbonGalleryButtonBackgroundDisabledBrushKey" />
        public static ResourceKey RibbonGalleryButtonBackgroundDisabledBrushKey => RibbonSharedResources.RibbonGalleryButtonBackgroundDisabledBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.PopupGalleryFilterBackgroundBrushKey" />
        public static ResourceKey PopupGalleryFilterBackgroundBrushKey => RibbonSharedResources.PopupGalleryFilterBackgroundBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.PopupGalleryFilterForegroundNormalBrushKey" />
        public static ResourceKey PopupGalleryFilterForegroundNormalBrushKey => RibbonSharedResources.PopupGalleryFilterForegroundNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.PopupGalleryFilterForegroundHoverBrushKey" />
        public static ResourceKey PopupGalleryFilterForegroundHoverBrushKey => RibbonSharedResources.PopupGalleryFilterForegroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.PopupGalleryResizeGripSeparatorBrushKey" />
        public static ResourceKey PopupGalleryResizeGripSeparatorBrushKey => RibbonSharedResources.PopupGalleryResizeGripSeparatorBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.PopupGalleryResizeGripBackgroundBrushKey" />
        public static ResourceKey PopupGalleryResizeGripBackgroundBrushKey => RibbonSharedResources.PopupGalleryResizeGripBackgroundBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.PopupGalleryResizeGripDarkBrushKey" />
        public static ResourceKey PopupGalleryResizeGripDarkBrushKey => RibbonSharedResources.PopupGalleryResizeGripDarkBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.PopupGalleryResizeGripLightBrushKey" />
        public static ResourceKey PopupGalleryResizeGripLightBrushKey => RibbonSharedResources.PopupGalleryResizeGripLightBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupExpandedOuterBorderNormalBrushKey" />
        public static ResourceKey GroupExpandedOuterBorderNormalBrushKey => RibbonSharedResources.GroupExpandedOuterBorderNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupExpandedOuterBorderHoverBrushKey" />
        public static ResourceKey GroupExpandedOuterBorderHoverBrushKey => RibbonSharedResources.GroupExpandedOuterBorderHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupExpandedInnerBorderBrushKey" />
        public static ResourceKey GroupExpandedInnerBorderBrushKey => RibbonSharedResources.GroupExpandedInnerBorderBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupExpandedBackgroundHoverBrushKey" />
        public static ResourceKey GroupExpandedBackgroundHoverBrushKey => RibbonSharedResources.GroupExpandedBackgroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupCollapsedOuterBorderNormalBrushKey" />
        public static ResourceKey GroupCollapsedOuterBorderNormalBrushKey => RibbonSharedResources.GroupCollapsedOuterBorderNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupCollapsedInnerBorderNormalBrushKey" />
        public static ResourceKey GroupCollapsedInnerBorderNormalBrushKey => RibbonSharedResources.GroupCollapsedInnerBorderNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupCollapsedBackgroundNormalBrushKey" />
        public static ResourceKey GroupCollapsedBackgroundNormalBrushKey => RibbonSharedResources.GroupCollapsedBackgroundNormalBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupCollapsedOuterBorderHoverBrushKey" />
        public static ResourceKey GroupCollapsedOuterBorderHoverBrushKey => RibbonSharedResources.GroupCollapsedOuterBorderHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupCollapsedInnerBorderHoverBrushKey" />
        public static ResourceKey GroupCollapsedInnerBorderHoverBrushKey => RibbonSharedResources.GroupCollapsedInnerBorderHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupCollapsedBackgroundHoverBrushKey" />
        public static ResourceKey GroupCollapsedBackgroundHoverBrushKey => RibbonSharedResources.GroupCollapsedBackgroundHoverBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupCollapsedOuterBorderPressedBrushKey" />
        public static ResourceKey GroupCollapsedOuterBorderPressedBrushKey => RibbonSharedResources.GroupCollapsedOuterBorderPressedBrushKey;

        /// <inheritdoc cref="RibbonSharedResources.GroupCollapsedBackgroundPressedBrushKey" />
        public static ResourceKey GroupCollapsedBackgroundPressedBrushKey => RibbonSharedResources.GroupCollapsedBackgroundPressedBrushKey;
    }
}
