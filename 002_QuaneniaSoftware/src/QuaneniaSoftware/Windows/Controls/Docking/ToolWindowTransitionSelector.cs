/*
 * Chooses the animation a tool window container plays when its shown content changes. A pressed
 * right mouse button gives no animation, and any transitions set on the selector are left to the
 * base selector. Otherwise the logical parent of each content is taken as its tool window, and
 * their positions in the presenter's templated-parent container decide a pushing slide direction.
 * A fade is the fallback.
 */
using QuaneniaSoftware.Windows.Media.Animation;
using System.Windows;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
    /// <summary>
    /// Represents a <see cref="MultiTransitionSelector" /> that is used with <see cref="ToolWindow" /> objects.
    /// </summary>
    public class ToolWindowTransitionSelector : MultiTransitionSelector
    {

        /// <summary>
        /// Returning null means the content switch happens without animation.
        /// </summary>
        public override Transition SelectTransition(TransitionPresenter presenter, object fromContent, object toContent) {
            // When the right mouse button is pressed, don't animate
            if (Mouse.PrimaryDevice.RightButton == MouseButtonState.Pressed)
                return null;

            // Transitions set explicitly take precedence over the index-based choice below.
            if (Transitions.Count > 0)
                return base.SelectTransition(presenter, fromContent, toContent);

            var presenterAsLogicalIndexable = presenter.TemplatedParent as ToolWindowContainer;
            if (presenterAsLogicalIndexable != null)
            {
                var fromContentAsDependencyObject = fromContent as DependencyObject;
                var toContentAsDependencyObject = toContent as DependencyObject;
                if ((fromContentAsDependencyObject != null) && (toContentAsDependencyObject != null))
                {
                    // The logical parent of each content is expected to be the tool window that
                    // hosts it.
                    var fromToolWindow = (ToolWindow)LogicalTreeHelper.GetParent(fromContentAsDependencyObject);
                    var toToolWindow = (ToolWindow)LogicalTreeHelper.GetParent(toContentAsDependencyObject);
                    if ((fromToolWindow != null) && (toToolWindow != null))
                    {
                        // IndexFromContainer gives -1 when the window is not a container of this
                        // generator, which skips the slide.
                        var fromToolWindowIndex = presenterAsLogicalIndexable.ItemContainerGenerator.IndexFromContainer(fromToolWindow);
                        var toToolWindowIndex = presenterAsLogicalIndexable.ItemContainerGenerator.IndexFromContainer(toToolWindow);
                        if ((fromToolWindowIndex != -1) && (toToolWindowIndex != -1))
                        {
                            // For example, going from index 1 to index 3 slides left, while 3 to 1
                            // slides right; equal indices fall through to the fade.
                            if (fromToolWindowIndex < toToolWindowIndex)
                                return new SlideTransition() { Direction = TransitionDirection.Left, IsFromContentPushed = true };
                            else if (fromToolWindowIndex > toToolWindowIndex)
                                return new SlideTransition() { Direction = TransitionDirection.Right, IsFromContentPushed = true };
                        }
                    }
                }
            }

            // Reached when any cast or lookup fails or both contents sit at the same index.
            return new FadeTransition();
        }

    }
}
