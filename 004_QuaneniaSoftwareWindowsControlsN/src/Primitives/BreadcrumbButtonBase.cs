/*
 * Base for breadcrumb buttons whose popup is a context menu rebuilt every time the popup opens.
 * OnPopupOpening calls PopulatePopupMenu before the base handler runs. PopulatePopupMenu detaches
 * the previous menu, finds the ancestor Breadcrumb, asks the subclass's GenerateContextMenu for a
 * fresh menu, and keeps it only if it has items. While a menu is attached, its open, close,
 * mouse-move and lost-capture events update the Breadcrumb's AutoOpenPopups flag and forward mouse
 * movement to it. ClearHandlers undoes this when the menu closes or Close is called, and
 * CreateMenuItem builds menu items bound to Breadcrumb.SelectItem for subclasses.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// Represents the base class for buttons inside a <see cref="Breadcrumb"/> control.
    /// </summary>
	public abstract class BreadcrumbButtonBase : PopupButton {
        /// <summary>
        /// Ancestor Breadcrumb found when the menu was last populated. It is null when there is
        /// none or after the current menu's handlers are cleared, so every handler checks it first.
        /// </summary>
        private Breadcrumb breadcrumb;

        /// <summary>
        /// Generates the context menu that is displayed by the button.
        /// </summary>
        /// <returns>The generated <see cref="ContextMenu"/>, or <see langword="null"/> if no menu should be displayed.</returns>
        protected abstract ContextMenu GenerateContextMenu();

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static BreadcrumbButtonBase() {
            // Gives every instance a default UI Automation name from the resource string unless
            // one is set explicitly.
            AutomationProperties.NameProperty.OverrideMetadata(typeof(BreadcrumbButtonBase), new FrameworkPropertyMetadata(SR.AutomationName_BreadcrumbButton));
        }

        /// <summary>
        /// Detaches this button's four handlers from the given menu. Only when that menu is still
        /// the current PopupMenu does it also turn AutoOpenPopups off and drop PopupMenu and the
        /// breadcrumb reference, so clearing a stale menu leaves the current one intact.
        /// </summary>
        private void ClearHandlers(ContextMenu menu) {
            if (menu != null) {
                menu.LostMouseCapture -= this.OnMenuLostMouseCapture;
                menu.MouseMove -= this.OnMenuMouseMove;
                menu.Opened -= this.OnMenuOpened;
                menu.Closed -= this.OnMenuClosed;

                if (ReferenceEquals(menu, this.PopupMenu)) {
                    if (this.breadcrumb != null) this.breadcrumb.AutoOpenPopups = false;
                    this.PopupMenu = null;
                    this.breadcrumb = null;
                }
            }
        }

        private void OnMenuClosed(object sender, RoutedEventArgs e) {
            // A closed menu is detached here, and the next opening builds a new one through
            // PopulatePopupMenu.
            this.ClearHandlers((ContextMenu)sender);
        }

        private void OnMenuLostMouseCapture(object sender, MouseEventArgs e) {
            if (this.breadcrumb != null) {
                // Capture lost while a mouse button is down turns AutoOpenPopups off; capture lost
                // with no button pressed leaves it unchanged.
                if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed) {
                    this.breadcrumb.AutoOpenPopups = false;
                }
            }
        }

        private void OnMenuOpened(object sender, RoutedEventArgs e) {
            // AutoOpenPopups is on while a menu is open; ClearHandlers or a capture loss with a
            // pressed button turns it off again.
            if (this.breadcrumb != null) this.breadcrumb.AutoOpenPopups = true;
        }

        private void OnMenuMouseMove(object sender, MouseEventArgs e) {
            // Mouse moves over the open menu are forwarded to the breadcrumb with this button as
            // the sender.
            if (this.breadcrumb != null) this.breadcrumb.OnMouseMove(this, e);
        }

        private void PopulatePopupMenu() {
            ContextMenu menu = null;
            // Handlers on the previous menu are removed first, so an old menu can no longer reach
            // this button's handlers.
            if (this.PopupMenu != null) this.ClearHandlers(this.PopupMenu);

            // Looked up before GenerateContextMenu, so the handlers attached below have a
            // breadcrumb to act on.
            this.breadcrumb = VisualTreeHelperExtended.GetAncestor(this, typeof(Breadcrumb)) as Breadcrumb;
            menu = this.GenerateContextMenu();
            // A null menu or one with no items leaves PopupMenu null.
            if ((menu != null) && (menu.Items.Count > 0)) {
                this.PopupMenu = menu;
                this.PopupMenu.LostMouseCapture += this.OnMenuLostMouseCapture;
                this.PopupMenu.MouseMove += this.OnMenuMouseMove;
                this.PopupMenu.Closed += this.OnMenuClosed;
                this.PopupMenu.Opened += this.OnMenuOpened;

                // Offsets come from the nearest BreadcrumbItem ancestor; the Breadcrumb itself is
                // used when the button is not inside an item.
                IBreadcrumbCommon owner = (VisualTreeHelperExtended.GetAncestor(this, typeof(BreadcrumbItem)) as IBreadcrumbCommon) ?? this.breadcrumb;
                if (owner != null) {
                    this.PopupMenu.HorizontalOffset = owner.MenuHorizontalOffset;
                    this.PopupMenu.VerticalOffset = owner.MenuVerticalOffset;
                }

                // Tab and Ctrl+Tab treat the menu as a single stop that receives focus once.
                KeyboardNavigation.SetTabNavigation(this.PopupMenu, KeyboardNavigationMode.Once);
                KeyboardNavigation.SetControlTabNavigation(this.PopupMenu, KeyboardNavigationMode.Once);
            }
            else {
                this.PopupMenu = null;
            }
        }

        /// <summary>
        /// Closes the menu if it's open.
        /// </summary>
        public void Close() {
            // Does nothing if the popup is closed or no menu is attached. Handlers are removed
            // before IsOpen is set to false, so the Closed event does not run ClearHandlers again.
            if (this.IsPopupOpen) {
                ContextMenu menu = this.PopupMenu;
                if (menu != null) {
                    this.ClearHandlers(menu);
                    menu.IsOpen = false;

                    this.IsPopupOpen = false;
                    this.PopupMenu = null;
                }
            }
        }

        /// <summary>
        /// Returns a content menu item to use for the specified data.
        /// </summary>
        /// <param name="data">The data item.</param>
        /// <param name="breadcrumbCommon">The <see cref="IBreadcrumbCommon"/> that contains the menu item styles.</param>
        /// <param name="isExpanded">True if the style should be the expanded style.</param>
        /// <param name="commandTarget">The command target.</param>
        /// <param name="commandParameter">The command parameter.</param>
        protected static MenuItem CreateMenuItem(object data, IBreadcrumbCommon breadcrumbCommon, bool isExpanded, IInputElement commandTarget, object commandParameter) {
            MenuItem result = new MenuItem();
            result.DataContext = data;
            // Header is set only for data that is not a BreadcrumbItem.
            if (!(data is BreadcrumbItem)) result.Header = data;

            result.Command = Breadcrumb.SelectItem;
            result.CommandTarget = commandTarget;
            result.CommandParameter = commandParameter;

            // Without a style source the item keeps its default style and templates but still
            // carries the command.
            if (breadcrumbCommon == null) return result;

            Style style = null;
            // Style lookup order is expanded style, expanded selector, normal style, normal
            // selector, and the first non-null result wins. For example, isExpanded true with only
            // MenuItemContainerStyle set falls through to that style.
            if (isExpanded) {
                style = breadcrumbCommon.MenuItemContainerExpandedStyle;
                if (style == null && breadcrumbCommon.MenuItemContainerExpandedStyleSelector != null) style = breadcrumbCommon.MenuItemContainerExpandedStyleSelector.SelectStyle(data, result);
            }
            if (style == null) {
                style = breadcrumbCommon.MenuItemContainerStyle;
                if (style == null && breadcrumbCommon.MenuItemContainerStyleSelector != null) style = breadcrumbCommon.MenuItemContainerStyleSelector.SelectStyle(data, result);
            }
            if (style != null) result.Style = style;

            DataTemplate template = null;
            DataTemplateSelector templateSelector = null;
            if (isExpanded) {
                template = breadcrumbCommon.MenuItemExpandedTemplate;
                templateSelector = breadcrumbCommon.MenuItemExpandedTemplateSelector;
            }
            // Templates fall back as a pair: the normal template and selector are used only when
            // both expanded ones are null, so an expanded selector with a null template is kept.
            if ((template == null) && (templateSelector == null)) {
                template = breadcrumbCommon.MenuItemTemplate;
                templateSelector = breadcrumbCommon.MenuItemTemplateSelector;
            }
            result.HeaderTemplate = template;
            result.HeaderTemplateSelector = templateSelector;

            return result;
        }

        /// <summary>
        /// Occurs when the popup is opening.
        /// </summary>
        /// <param name="e">A <see cref="CancelRoutedEventArgs"/> that contains the event data.</param>
        protected override void OnPopupOpening(CancelRoutedEventArgs e) {
            // The menu is rebuilt before the base opening logic, so it reflects the current items
            // and overflow state.
            this.PopulatePopupMenu();
            base.OnPopupOpening(e);
        }
    }
}
