/*
 * Exposes a set of static WPF resource keys, each a System.Windows.ComponentResourceKey built from
 * typeof(Ribbon) and a short string id, under names that describe ribbon brushes for groups, key
 * tips, menus, month calendars, the QAT, control labels and arrows, screen tips and scroll bars.
 * Every public property follows one pattern: it checks its private static field, creates the key
 * on a read that finds the field null, stores it there and returns the stored object. Because the
 * keys are static, styles and code can reach them without an instance of this abstract dictionary
 * class. WPF compares ComponentResourceKey values by type and id, so a resource looked up through
 * one of these keys is found only under a key with the same type and id.
 */
namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    /// <summary>
    /// Represents a dictionary that contains common resources.
    /// </summary>
    public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
        /// <summary>
        /// Each field below backs the public property of matching name and stays null until that
        /// property is first read; the fields are typed as ComponentResourceKey while the
        /// properties expose them as the base ResourceKey type.
        /// </summary>
        private static System.Windows.ComponentResourceKey groupCollapsedImageBorderBrushKey;
        private static System.Windows.ComponentResourceKey groupCollapsedImageLabelBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey groupLabelBackgroundNormalBrushKey;
        private static System.Windows.ComponentResourceKey groupLabelBackgroundHoverBrushKey;
        private static System.Windows.ComponentResourceKey groupLabelForegroundBrushKey;
        /// <summary>
        /// The two dialog launcher glyph keys have separate fields and separate ids, so a theme can
        /// register a different brush for each glyph.
        /// </summary>
        private static System.Windows.ComponentResourceKey groupLabelDialogLauncherGlyph1BrushKey;
        private static System.Windows.ComponentResourceKey groupLabelDialogLauncherGlyph2BrushKey;
        /// <summary>
        /// Key tip border, background and foreground each get their own field, so the three brushes
        /// can be set independently.
        /// </summary>
        private static System.Windows.ComponentResourceKey keyTipBorderBrushKey;
        private static System.Windows.ComponentResourceKey keyTipBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey keyTipForegroundBrushKey;
        /// <summary>
        /// The normal and disabled menu item foreground keys are distinct objects with different
        /// ids, so resources registered under one are not found through the other.
        /// </summary>
        private static System.Windows.ComponentResourceKey menuItemForegroundBrushKey;
        private static System.Windows.ComponentResourceKey menuItemForegroundDisabledBrushKey;
        private static System.Windows.ComponentResourceKey menuItemIconColumnBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey menuSeparatorDarkBrushKey;
        private static System.Windows.ComponentResourceKey menuSeparatorLightBrushKey;
        private static System.Windows.ComponentResourceKey menuLabeledSeparatorBackgroundBrushKey;
        /// <summary>
        /// The check border and check background keys are separate, so a theme can give the check
        /// mark area different edge and fill brushes.
        /// </summary>
        private static System.Windows.ComponentResourceKey menuItemCheckBorderBrushKey;
        private static System.Windows.ComponentResourceKey menuItemCheckBackgroundBrushKey;
        /// <summary>
        /// The four month calendar fields cover title background, glyph, border and selection
        /// background, each with its own id.
        /// </summary>
        private static System.Windows.ComponentResourceKey monthCalendarTitleBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey monthCalendarGlyphBrushKey;
        private static System.Windows.ComponentResourceKey monthCalendarBorderBrushKey;
        private static System.Windows.ComponentResourceKey monthCalendarSelectionBackgroundBrushKey;
        /// <summary>
        /// The QAT above keys come in two sets of three fields, active and inactive, each set
        /// holding a border, a border highlight and a background key.
        /// </summary>
        private static System.Windows.ComponentResourceKey qatAboveBorderActiveBrushKey;
        private static System.Windows.ComponentResourceKey qatAboveBorderHighlightActiveBrushKey;
        private static System.Windows.ComponentResourceKey qatAboveBackgroundActiveBrushKey;
        private static System.Windows.ComponentResourceKey qatAboveBorderInactiveBrushKey;
        private static System.Windows.ComponentResourceKey qatAboveBorderHighlightInactiveBrushKey;
        private static System.Windows.ComponentResourceKey qatAboveBackgroundInactiveBrushKey;
        /// <summary>
        /// The QAT below keys are three fields (outer border, inner border, background) with no
        /// active and inactive split.
        /// </summary>
        private static System.Windows.ComponentResourceKey qatBelowOuterBorderBrushKey;
        private static System.Windows.ComponentResourceKey qatBelowInnerBorderBrushKey;
        private static System.Windows.ComponentResourceKey qatBelowBackgroundBrushKey;
        /// <summary>
        /// The overflow popup has its own border and background keys, separate from the QAT above
        /// and below keys.
        /// </summary>
        private static System.Windows.ComponentResourceKey qatOverflowPopupBorderBrushKey;
        private static System.Windows.ComponentResourceKey qatOverflowPopupBackgroundBrushKey;
        /// <summary>
        /// The control label foreground keys pair a normal and a disabled variant, like the menu
        /// item foreground pair above.
        /// </summary>
        private static System.Windows.ComponentResourceKey ribbonControlLabelForegroundBrushKey;
        private static System.Windows.ComponentResourceKey ribbonControlLabelForegroundDisabledBrushKey;
        private static System.Windows.ComponentResourceKey ribbonControlDropDownArrowBrushKey;
        private static System.Windows.ComponentResourceKey ribbonControlRightArrowBrushKey;
        /// <summary>
        /// Screen tip border, background and foreground mirror the three key tip fields, each with
        /// a distinct id.
        /// </summary>
        private static System.Windows.ComponentResourceKey screenTipBorderBrushKey;
        private static System.Windows.ComponentResourceKey screenTipBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey screenTipForegroundBrushKey;
        /// <summary>
        /// Fourteen scroll bar fields follow, split into track, thumb decoration and button keys,
        /// with horizontal and vertical variants kept apart.
        /// </summary>
        private static System.Windows.ComponentResourceKey scrollBarTrackBorderAlternateBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarTrackHorizontalBackgroundAlternateBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarTrackVerticalBackgroundAlternateBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarThumbDecorationDarkBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarThumbDecorationLightBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonHorizontalForegroundBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonVerticalForegroundBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonHorizontalForegroundAlternateBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonVerticalForegroundAlternateBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonOuterBorderNormalBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonInnerBorderNormalBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonHorizontalBackgroundNormalBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonVerticalBackgroundNormalBrushKey;
        private static System.Windows.ComponentResourceKey scrollBarButtonOuterBorderHoverBrushKey;

        /// <summary>Gets the group collapsed image border brush resource key.</summary>
        public static System.Windows.ResourceKey GroupCollapsedImageBorderBrushKey {
            // The getter is a lazy cache: reading it twice yields one ComponentResourceKey object,
            // because the second read finds the field non-null and skips construction.
            get {
                // Example: on the first read the field is null, so a key with TypeInTargetAssembly
                // typeof(Ribbon) and ResourceId "a" is built and stored.
                if (groupCollapsedImageBorderBrushKey == null)
                    groupCollapsedImageBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "a");
                // Returns the stored key as ResourceKey; callers that need ResourceId or
                // TypeInTargetAssembly have to cast back to ComponentResourceKey.
                return groupCollapsedImageBorderBrushKey;
            }
        }

        /// <summary>Gets the group collapsed image label background brush resource key.</summary>
        public static System.Windows.ResourceKey GroupCollapsedImageLabelBackgroundBrushKey {
            get {
                // Both this key and the group collapsed image border key use typeof(Ribbon), so
                // only the id "b" keeps the two apart in a resource lookup.
                if (groupCollapsedImageLabelBackgroundBrushKey == null)
                    groupCollapsedImageLabelBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "b");
                return groupCollapsedImageLabelBackgroundBrushKey;
            }
        }

        /// <summary>Gets the group label background normal brush resource key.</summary>
        public static System.Windows.ResourceKey GroupLabelBackgroundNormalBrushKey {
            get {
                // Null is the only state that triggers creation; once the field is set, this
                // getter never rebuilds it.
                if (groupLabelBackgroundNormalBrushKey == null)
                    groupLabelBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "c");
                return groupLabelBackgroundNormalBrushKey;
            }
        }

        /// <summary>Gets the group label background hover brush resource key.</summary>
        public static System.Windows.ResourceKey GroupLabelBackgroundHoverBrushKey {
            get {
                // Hover uses id "d" and normal uses id "c", so a brush stored for one state is not
                // returned when the other key is looked up.
                if (groupLabelBackgroundHoverBrushKey == null)
                    groupLabelBackgroundHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "d");
                return groupLabelBackgroundHoverBrushKey;
            }
        }

        /// <summary>Gets the group label foreground brush resource key.</summary>
        public static System.Windows.ResourceKey GroupLabelForegroundBrushKey {
            get {
                // The field starts as null like every static reference field, so the first read
                // always enters this branch and builds the key with id "e".
                if (groupLabelForegroundBrushKey == null)
                    groupLabelForegroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "e");
                return groupLabelForegroundBrushKey;
            }
        }

        /// <summary>Gets the group label dialog launcher glyph 1 brush resource key.</summary>
        public static System.Windows.ResourceKey GroupLabelDialogLauncherGlyph1BrushKey {
            get {
                // Glyph 1 uses id "f"; a theme resource registered with a different id or a type
                // from another assembly will not match this key.
                if (groupLabelDialogLauncherGlyph1BrushKey == null)
                    groupLabelDialogLauncherGlyph1BrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "f");
                return groupLabelDialogLauncherGlyph1BrushKey;
            }
        }

        /// <summary>Gets the group label dialog launcher glyph 2 brush resource key.</summary>
        public static System.Windows.ResourceKey GroupLabelDialogLauncherGlyph2BrushKey {
            get {
                // Same lazy pattern as glyph 1, with id "g"; the two glyph keys never compare
                // equal because their ids differ.
                if (groupLabelDialogLauncherGlyph2BrushKey == null)
                    groupLabelDialogLauncherGlyph2BrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "g");
                return groupLabelDialogLauncherGlyph2BrushKey;
            }
        }

        /// <summary>Gets the key tip border brush resource key.</summary>
        public static System.Windows.ResourceKey KeyTipBorderBrushKey {
            get {
                // Example: the first read finds null and stores a key with id "h"; every later
                // read returns that same object without allocating.
                if (keyTipBorderBrushKey == null)
                    keyTipBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "h");
                return keyTipBorderBrushKey;
            }
        }

        /// <summary>Gets the key tip background brush resource key.</summary>
        public static System.Windows.ResourceKey KeyTipBackgroundBrushKey {
            get {
                // The background key uses id "i", distinct from the key tip border and foreground
                // ids.
                if (keyTipBackgroundBrushKey == null)
                    keyTipBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "i");
                return keyTipBackgroundBrushKey;
            }
        }

        /// <summary>Gets the key tip foreground brush resource key.</summary>
        public static System.Windows.ResourceKey KeyTipForegroundBrushKey {
            get {
                // Created once with id "j" and then reused, so reference comparisons against an
                // earlier read of this property hold after the first call.
                if (keyTipForegroundBrushKey == null)
                    keyTipForegroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "j");
                return keyTipForegroundBrushKey;
            }
        }

        /// <summary>Gets the menu item foreground brush resource key.</summary>
        public static System.Windows.ResourceKey MenuItemForegroundBrushKey {
            get {
                // The key is built on demand with id "k"; no ComponentResourceKey is allocated for
                // it until this property is read.
                if (menuItemForegroundBrushKey == null)
                    menuItemForegroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "k");
                return menuItemForegroundBrushKey;
            }
        }

        /// <summary>Gets the menu item foreground disabled brush resource key.</summary>
        public static System.Windows.ResourceKey MenuItemForegroundDisabledBrushKey {
            get {
                // The disabled variant uses id "l", so a theme must register it separately from
                // the normal foreground brush for it to resolve.
                if (menuItemForegroundDisabledBrushKey == null)
                    menuItemForegroundDisabledBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "l");
                return menuItemForegroundDisabledBrushKey;
            }
        }

        /// <summary>Gets the menu item icon column background brush resource key.</summary>
        public static System.Windows.ResourceKey MenuItemIconColumnBackgroundBrushKey {
            get {
                // Id "m" identifies the icon column background; the key carries typeof(Ribbon),
                // which WPF uses to locate the assembly whose theme resources hold it.
                if (menuItemIconColumnBackgroundBrushKey == null)
                    menuItemIconColumnBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "m");
                return menuItemIconColumnBackgroundBrushKey;
            }
        }

        /// <summary>Gets the menu separator dark brush resource key.</summary>
        public static System.Windows.ResourceKey MenuSeparatorDarkBrushKey {
            get {
                // The dark separator key uses id "n" and the light one uses "o", so the two
                // separator brushes resolve independently.
                if (menuSeparatorDarkBrushKey == null)
                    menuSeparatorDarkBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "n");
                return menuSeparatorDarkBrushKey;
            }
        }

        /// <summary>Gets the menu separator light brush resource key.</summary>
        public static System.Windows.ResourceKey MenuSeparatorLightBrushKey {
            get {
                // Follows the same check, create, store and return sequence as the dark separator
                // getter above.
                if (menuSeparatorLightBrushKey == null)
                    menuSeparatorLightBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "o");
                return menuSeparatorLightBrushKey;
            }
        }

        /// <summary>Gets the menu labeled separator background brush resource key.</summary>
        public static System.Windows.ResourceKey MenuLabeledSeparatorBackgroundBrushKey {
            get {
                // The labeled separator background key uses id "p", separate from both plain
                // separator keys.
                if (menuLabeledSeparatorBackgroundBrushKey == null)
                    menuLabeledSeparatorBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "p");
                return menuLabeledSeparatorBackgroundBrushKey;
            }
        }

        /// <summary>Gets the menu item check border brush resource key.</summary>
        public static System.Windows.ResourceKey MenuItemCheckBorderBrushKey {
            get {
                // Id "q" for the check border; creation happens only when the cached field is
                // null.
                if (menuItemCheckBorderBrushKey == null)
                    menuItemCheckBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "q");
                return menuItemCheckBorderBrushKey;
            }
        }

        /// <summary>Gets the menu item check background brush resource key.</summary>
        public static System.Windows.ResourceKey MenuItemCheckBackgroundBrushKey {
            get {
                // Id "r" for the check background; repeated reads return the instance stored on
                // the first read.
                if (menuItemCheckBackgroundBrushKey == null)
                    menuItemCheckBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "r");
                return menuItemCheckBackgroundBrushKey;
            }
        }

        /// <summary>Gets the month calendar title background brush resource key.</summary>
        public static System.Windows.ResourceKey MonthCalendarTitleBackgroundBrushKey {
            get {
                // The title background key is created with id "s" the first time it is requested.
                if (monthCalendarTitleBackgroundBrushKey == null)
                    monthCalendarTitleBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "s");
                return monthCalendarTitleBackgroundBrushKey;
            }
        }

        /// <summary>Gets the month calendar glyph brush resource key.</summary>
        public static System.Windows.ResourceKey MonthCalendarGlyphBrushKey {
            get {
                // The glyph key uses id "t"; the result is exposed as ResourceKey so it can be
                // passed anywhere WPF expects a resource key.
                if (monthCalendarGlyphBrushKey == null)
                    monthCalendarGlyphBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "t");
                return monthCalendarGlyphBrushKey;
            }
        }

        /// <summary>Gets the month calendar border brush resource key.</summary>
        public static System.Windows.ResourceKey MonthCalendarBorderBrushKey {
            get {
                // The border key uses id "u" and is cached in its static field after creation.
                if (monthCalendarBorderBrushKey == null)
                    monthCalendarBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "u");
                return monthCalendarBorderBrushKey;
            }
        }

        /// <summary>Gets the month calendar selection background brush resource key.</summary>
        public static System.Windows.ResourceKey MonthCalendarSelectionBackgroundBrushKey {
            get {
                // The selection background key uses id "v"; equality with another key depends on
                // both typeof(Ribbon) and this id matching.
                if (monthCalendarSelectionBackgroundBrushKey == null)
                    monthCalendarSelectionBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "v");
                return monthCalendarSelectionBackgroundBrushKey;
            }
        }

        /// <summary>Gets the QAT above border active brush resource key.</summary>
        public static System.Windows.ResourceKey QatAboveBorderActiveBrushKey {
            get {
                // The active border key uses id "w"; its inactive counterpart further below uses a
                // different id, so the two states never share a lookup.
                if (qatAboveBorderActiveBrushKey == null)
                    qatAboveBorderActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "w");
                return qatAboveBorderActiveBrushKey;
            }
        }

        /// <summary>Gets the QAT above border highlight active brush resource key.</summary>
        public static System.Windows.ResourceKey QatAboveBorderHighlightActiveBrushKey {
            get {
                // The active border highlight key uses id "x" and is built on first access.
                if (qatAboveBorderHighlightActiveBrushKey == null)
                    qatAboveBorderHighlightActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "x");
                return qatAboveBorderHighlightActiveBrushKey;
            }
        }

        /// <summary>Gets the QAT above background active brush resource key.</summary>
        public static System.Windows.ResourceKey QatAboveBackgroundActiveBrushKey {
            get {
                // The active background key uses id "y"; like the other keys it is stored once and
                // then returned as is.
                if (qatAboveBackgroundActiveBrushKey == null)
                    qatAboveBackgroundActiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "y");
                return qatAboveBackgroundActiveBrushKey;
            }
        }

        /// <summary>Gets the QAT above border inactive brush resource key.</summary>
        public static System.Windows.ResourceKey QatAboveBorderInactiveBrushKey {
            get {
                // The inactive border key uses id "z", the last lowercase id before the uppercase
                // ones that follow.
                if (qatAboveBorderInactiveBrushKey == null)
                    qatAboveBorderInactiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "z");
                return qatAboveBorderInactiveBrushKey;
            }
        }

        /// <summary>Gets the QAT above border highlight inactive brush resource key.</summary>
        public static System.Windows.ResourceKey QatAboveBorderHighlightInactiveBrushKey {
            get {
                // Ids switch to uppercase here; "A" and "a" are different strings, so this key
                // does not equal a key built with "a".
                if (qatAboveBorderHighlightInactiveBrushKey == null)
                    qatAboveBorderHighlightInactiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "A");
                return qatAboveBorderHighlightInactiveBrushKey;
            }
        }

        /// <summary>Gets the QAT above background inactive brush resource key.</summary>
        public static System.Windows.ResourceKey QatAboveBackgroundInactiveBrushKey {
            get {
                // The inactive background key uses id "B", distinct from the active background id
                // "y".
                if (qatAboveBackgroundInactiveBrushKey == null)
                    qatAboveBackgroundInactiveBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "B");
                return qatAboveBackgroundInactiveBrushKey;
            }
        }

        /// <summary>Gets the QAT below outer border brush resource key.</summary>
        public static System.Windows.ResourceKey QatBelowOuterBorderBrushKey {
            get {
                // The below outer border key uses id "C" and is created only when its field is
                // still null.
                if (qatBelowOuterBorderBrushKey == null)
                    qatBelowOuterBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "C");
                return qatBelowOuterBorderBrushKey;
            }
        }

        /// <summary>Gets the QAT below inner border brush resource key.</summary>
        public static System.Windows.ResourceKey QatBelowInnerBorderBrushKey {
            get {
                // The below inner border key uses id "D", separate from the outer border key so
                // the two borders can use different brushes.
                if (qatBelowInnerBorderBrushKey == null)
                    qatBelowInnerBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "D");
                return qatBelowInnerBorderBrushKey;
            }
        }

        /// <summary>Gets the QAT below background brush resource key.</summary>
        public static System.Windows.ResourceKey QatBelowBackgroundBrushKey {
            get {
                // The below background key uses id "E" and follows the same lazy creation as the
                // other QAT keys.
                if (qatBelowBackgroundBrushKey == null)
                    qatBelowBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "E");
                return qatBelowBackgroundBrushKey;
            }
        }

        /// <summary>Gets the QAT overflow popup border brush resource key.</summary>
        public static System.Windows.ResourceKey QatOverflowPopupBorderBrushKey {
            get {
                // The overflow popup border key uses id "F", built on first read and cached
                // afterwards.
                if (qatOverflowPopupBorderBrushKey == null)
                    qatOverflowPopupBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "F");
                return qatOverflowPopupBorderBrushKey;
            }
        }

        /// <summary>Gets the QAT overflow popup background brush resource key.</summary>
        public static System.Windows.ResourceKey QatOverflowPopupBackgroundBrushKey {
            get {
                // The overflow popup background key uses id "G"; a lookup matches only a resource
                // registered with typeof(Ribbon) and "G".
                if (qatOverflowPopupBackgroundBrushKey == null)
                    qatOverflowPopupBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "G");
                return qatOverflowPopupBackgroundBrushKey;
            }
        }

        /// <summary>Gets the Ribbon control label foreground brush resource key.</summary>
        public static System.Windows.ResourceKey RibbonControlLabelForegroundBrushKey {
            get {
                // The control label foreground key uses id "H" and is returned through the base
                // ResourceKey type.
                if (ribbonControlLabelForegroundBrushKey == null)
                    ribbonControlLabelForegroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "H");
                return ribbonControlLabelForegroundBrushKey;
            }
        }

        /// <summary>Gets the Ribbon control label foreground disabled brush resource key.</summary>
        public static System.Windows.ResourceKey RibbonControlLabelForegroundDisabledBrushKey {
            get {
                // The disabled label foreground key uses id "I", kept distinct from the normal
                // foreground id "H".
                if (ribbonControlLabelForegroundDisabledBrushKey == null)
                    ribbonControlLabelForegroundDisabledBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "I");
                return ribbonControlLabelForegroundDisabledBrushKey;
            }
        }

        /// <summary>Gets the Ribbon control drop-down arrow brush resource key.</summary>
        public static System.Windows.ResourceKey RibbonControlDropDownArrowBrushKey {
            get {
                // The drop-down arrow key uses id "J"; like every getter here it allocates at most
                // once per stored field value.
                if (ribbonControlDropDownArrowBrushKey == null)
                    ribbonControlDropDownArrowBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "J");
                return ribbonControlDropDownArrowBrushKey;
            }
        }

        /// <summary>Gets the Ribbon control right arrow brush resource key.</summary>
        public static System.Windows.ResourceKey RibbonControlRightArrowBrushKey {
            get {
                // The right arrow key uses id "K", so its brush can differ from the drop-down
                // arrow brush.
                if (ribbonControlRightArrowBrushKey == null)
                    ribbonControlRightArrowBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "K");
                return ribbonControlRightArrowBrushKey;
            }
        }

        /// <summary>Gets the screen tip border brush resource key.</summary>
        public static System.Windows.ResourceKey ScreenTipBorderBrushKey {
            get {
                // The screen tip border key uses id "L", created when the field is first found
                // null.
                if (screenTipBorderBrushKey == null)
                    screenTipBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "L");
                return screenTipBorderBrushKey;
            }
        }

        /// <summary>Gets the screen tip background brush resource key.</summary>
        public static System.Windows.ResourceKey ScreenTipBackgroundBrushKey {
            get {
                // The screen tip background key uses id "M" and is cached in its static field.
                if (screenTipBackgroundBrushKey == null)
                    screenTipBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "M");
                return screenTipBackgroundBrushKey;
            }
        }

        /// <summary>Gets the screen tip foreground brush resource key.</summary>
        public static System.Windows.ResourceKey ScreenTipForegroundBrushKey {
            get {
                // The screen tip foreground key uses id "N"; later reads skip construction and
                // return the stored key.
                if (screenTipForegroundBrushKey == null)
                    screenTipForegroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "N");
                return screenTipForegroundBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar track border alternate brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarTrackBorderAlternateBrushKey {
            get {
                // The track border alternate key uses id "O" and is built lazily like the others.
                if (scrollBarTrackBorderAlternateBrushKey == null)
                    scrollBarTrackBorderAlternateBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "O");
                return scrollBarTrackBorderAlternateBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar track horizontal background alternate brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarTrackHorizontalBackgroundAlternateBrushKey {
            get {
                // Horizontal and vertical track backgrounds use ids "P" and "Q", so each
                // orientation resolves its own brush.
                if (scrollBarTrackHorizontalBackgroundAlternateBrushKey == null)
                    scrollBarTrackHorizontalBackgroundAlternateBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "P");
                return scrollBarTrackHorizontalBackgroundAlternateBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar track vertical background alternate brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarTrackVerticalBackgroundAlternateBrushKey {
            get {
                // The vertical track background alternate key uses id "Q", created on first
                // access.
                if (scrollBarTrackVerticalBackgroundAlternateBrushKey == null)
                    scrollBarTrackVerticalBackgroundAlternateBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "Q");
                return scrollBarTrackVerticalBackgroundAlternateBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar thumb decoration dark brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarThumbDecorationDarkBrushKey {
            get {
                // Dark and light thumb decoration keys use ids "R" and "S", letting the two
                // decoration brushes differ.
                if (scrollBarThumbDecorationDarkBrushKey == null)
                    scrollBarThumbDecorationDarkBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "R");
                return scrollBarThumbDecorationDarkBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar thumb decoration light brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarThumbDecorationLightBrushKey {
            get {
                // The light thumb decoration key is created with id "S" when first requested.
                if (scrollBarThumbDecorationLightBrushKey == null)
                    scrollBarThumbDecorationLightBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "S");
                return scrollBarThumbDecorationLightBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button horizontal foreground brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonHorizontalForegroundBrushKey {
            get {
                // The horizontal button foreground key uses id "T"; the vertical one uses "U", so
                // orientation alone selects a different resource.
                if (scrollBarButtonHorizontalForegroundBrushKey == null)
                    scrollBarButtonHorizontalForegroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "T");
                return scrollBarButtonHorizontalForegroundBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button vertical foreground brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonVerticalForegroundBrushKey {
            get {
                // Id "U" for the vertical button foreground; cached after the first read.
                if (scrollBarButtonVerticalForegroundBrushKey == null)
                    scrollBarButtonVerticalForegroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "U");
                return scrollBarButtonVerticalForegroundBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button horizontal foreground alternate brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonHorizontalForegroundAlternateBrushKey {
            get {
                // The alternate horizontal foreground uses id "V", separate from the plain
                // horizontal foreground "T".
                if (scrollBarButtonHorizontalForegroundAlternateBrushKey == null)
                    scrollBarButtonHorizontalForegroundAlternateBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "V");
                return scrollBarButtonHorizontalForegroundAlternateBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button vertical foreground alternate brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonVerticalForegroundAlternateBrushKey {
            get {
                // The alternate vertical foreground uses id "W", separate from the plain vertical
                // foreground "U".
                if (scrollBarButtonVerticalForegroundAlternateBrushKey == null)
                    scrollBarButtonVerticalForegroundAlternateBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "W");
                return scrollBarButtonVerticalForegroundAlternateBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button outer border normal brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonOuterBorderNormalBrushKey {
            get {
                // The outer border normal key uses id "X" and is created only when its field is
                // null.
                if (scrollBarButtonOuterBorderNormalBrushKey == null)
                    scrollBarButtonOuterBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "X");
                return scrollBarButtonOuterBorderNormalBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button inner border normal brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonInnerBorderNormalBrushKey {
            get {
                // The inner border normal key uses id "Y", distinct from the outer border so the
                // two edges can differ.
                if (scrollBarButtonInnerBorderNormalBrushKey == null)
                    scrollBarButtonInnerBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "Y");
                return scrollBarButtonInnerBorderNormalBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button horizontal background normal brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonHorizontalBackgroundNormalBrushKey {
            get {
                // The horizontal background normal key uses id "Z" and is stored for reuse after
                // creation.
                if (scrollBarButtonHorizontalBackgroundNormalBrushKey == null)
                    scrollBarButtonHorizontalBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "Z");
                return scrollBarButtonHorizontalBackgroundNormalBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button vertical background normal brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonVerticalBackgroundNormalBrushKey {
            get {
                // Same lazy pattern: the first read constructs the key with typeof(Ribbon) and
                // stores it, and later reads return that object.
                if (scrollBarButtonVerticalBackgroundNormalBrushKey == null)
                    scrollBarButtonVerticalBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "a");
                return scrollBarButtonVerticalBackgroundNormalBrushKey;
            }
        }

        /// <summary>Gets the ScrollBar button outer border hover brush resource key.</summary>
        public static System.Windows.ResourceKey ScrollBarButtonOuterBorderHoverBrushKey {
            get {
                // The hover outer border key is built on first access and returned from the cached
                // field afterwards, like every getter in this class.
                if (scrollBarButtonOuterBorderHoverBrushKey == null)
                    scrollBarButtonOuterBorderHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "b");
                return scrollBarButtonOuterBorderHoverBrushKey;
            }
        }
    }
}
