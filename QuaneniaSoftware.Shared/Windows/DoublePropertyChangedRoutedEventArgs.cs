using System;
using System.Windows;

namespace QuaneniaSoftware.Windows
{
    /// <summary>
    /// The data of a routed event raised when a <see cref="double"/> property changes; handlers
    /// are <see cref="EventHandler{T}"/> of this type.
    /// </summary>
    public class DoublePropertyChangedRoutedEventArgs : PropertyChangedRoutedEventArgs<double>
    {
        public DoublePropertyChangedRoutedEventArgs(RoutedEvent routedEvent, double oldValue, double newValue)
            : base(routedEvent, oldValue, newValue)
        {
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            ((EventHandler<DoublePropertyChangedRoutedEventArgs>)genericHandler)(genericTarget, this);
        }
    }
}
