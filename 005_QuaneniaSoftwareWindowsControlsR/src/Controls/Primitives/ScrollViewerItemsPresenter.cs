/*
 * Moves keyboard focus between items with the arrow keys. The static constructor makes the
 * presenter focusable but skips it on Tab, and the instance KeyDown override sends each key to the
 * static handler before the base class sees it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives
{
    /// <summary>
    /// Provides navigation through items in a scroll viewer.
    /// </summary>
    public class ScrollViewerItemsPresenter : ItemsPresenter
    {
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ScrollViewerItemsPresenter()
        {
            Control.IsTabStopProperty.OverrideMetadata(typeof(ScrollViewerItemsPresenter), new FrameworkPropertyMetadata(false));
            FocusableProperty.OverrideMetadata(typeof(ScrollViewerItemsPresenter), new FrameworkPropertyMetadata(true));
        }

        internal static void OnKeyDown(FrameworkElement fe, KeyEventArgs e)
        {
            // Next acts as a marker for "not an arrow key"; any other key leaves it unchanged, and
            // the handler then does nothing.
            FocusNavigationDirection direction = FocusNavigationDirection.Next;
            switch (e.Key)
            {
                case Key.Left:
                    // In right-to-left layout the horizontal keys are swapped, so Key.Left gives
                    // FocusNavigationDirection.Right.
                    direction = fe.FlowDirection == FlowDirection.LeftToRight ? FocusNavigationDirection.Left : FocusNavigationDirection.Right;
                    break;

                case Key.Right:
                    direction = fe.FlowDirection == FlowDirection.LeftToRight ? FocusNavigationDirection.Right : FocusNavigationDirection.Left;
                    break;

                case Key.Up:
                    direction = FocusNavigationDirection.Up;
                    break;

                case Key.Down:
                    direction = FocusNavigationDirection.Down;
                    break;
            }

            if (e.Handled)
                return;

            if (direction != FocusNavigationDirection.Next)
            {
                // The prediction starts from the element that holds keyboard focus, not from fe.
                UIElement element = Keyboard.FocusedElement as UIElement;
                if (element != null)
                {
                    IInputElement inputElement = element.PredictFocus(direction) as IInputElement;
                    if (inputElement != null)
                    {
                        // Handled is set only when a target exists, so an arrow key with no
                        // element in that direction still reaches base handling and ancestors.
                        e.Handled = true;
                        inputElement.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="KeyDown"/> event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The static handler runs first, so the base class already sees Handled when focus has
            // moved.
            OnKeyDown(this, e);
            base.OnKeyDown(e);
        }
    }
}
