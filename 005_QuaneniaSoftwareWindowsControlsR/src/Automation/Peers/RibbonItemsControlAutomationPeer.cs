namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Automation.Peers;
    using System.Windows.Input;
    using QuaneniaSoftware.Windows.Controls;

    /// <summary>Represents an automation peer for <c>Ribbon</c> elements.</summary>
    public class RibbonItemsControlAutomationPeer : ItemsControlAutomationPeer {
        private AutomationControlType _controlType;

        /// <summary>Called to create the automation peer for the specified item.</summary>
        /// <returns>A <strong>ItemAutomationPeer</strong> derived object that represents the specifed item.</returns>
        protected override ItemAutomationPeer CreateItemAutomationPeer(object item) {
            return new RibbonItemAutomationPeer(item, this);
        }

        /// <summary> Gets the control type for the element that is associated with this (<c>RibbonItemsControlAutomationPeer</c>)</summary>
        /// <returns>The control type that was specified when the peer was created.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore() {
            return _controlType;
        }

        /// <summary>Gets the automation identifier of the element, falling back to the name of its routed command.</summary>
        /// <returns>Returns the automation identifier of the element.</returns>
        protected override string GetAutomationIdCore() {
            string name = base.GetAutomationIdCore();
            if (string.IsNullOrEmpty(name) && (this.Owner is ICommandSource)) {
                RoutedCommand command = ((ICommandSource)this.Owner).Command as RoutedCommand;

                if (command != null) {
                    if (!string.IsNullOrEmpty(command.Name)) name = command.Name;
                }
            }

            return name ?? string.Empty;
        }

        /// <summary> Gets the name of the <c>RibbonItemsControl</c> that is associated with this (<c>RibbonItemsControlAutomationPeer</c>)</summary>
        /// <returns>This method returns the class name for the object.</returns>
        protected override string GetClassNameCore() {
            return this.Owner.GetType().Name;
        }

        /// <see cref="AutomationPeer.GetName"/>
        protected override String GetNameCore() {
            string name = base.GetNameCore();

            if (string.IsNullOrEmpty(name)) {
                ILabelProvider item = this.Owner as ILabelProvider;
                if ((item != null) && (item.Label != null)) return item.Label;
            }

            if (this.Owner is ICommandSource) {
                RoutedUICommand command = ((ICommandSource)this.Owner).Command as RoutedUICommand;

                if (command != null) {
                    if (!string.IsNullOrEmpty(command.Text)) name = command.Text;
                }
            }

            return name;
        }

        /// <summary>Initializes a new instance of the <c>RibbonItemsControlAutomationPeer</c> class.</summary>
        /// <param name="owner">The <see cref="ItemsControl"/> that is associated with this <c>RibbonItemsControlAutomationPeer</c>.</param>
        public RibbonItemsControlAutomationPeer(ItemsControl owner)
        : this(owner, AutomationControlType.Custom) {
        }

        internal RibbonItemsControlAutomationPeer(ItemsControl owner, AutomationControlType controlType)
        : base(owner) {
            _controlType = controlType;
        }
    }
}
