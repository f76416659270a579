namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers {
    using System.Windows.Controls;
    using System.Windows.Automation.Peers;
    using QuaneniaSoftware.Windows.Controls;

    /// <summary>Represents an automation peer for <c>Ribbon</c> elements.</summary>
    public class RibbonItemAutomationPeer : ItemAutomationPeer {

        /// <summary> Gets the control type for the element that is associated with this (<c>RibbonItemAutomationPeer</c>)</summary>
        /// <returns>This method returns <see cref="AutomationControlType.Custom"/></returns>
        protected override AutomationControlType GetAutomationControlTypeCore() {
            return AutomationControlType.Custom;
        }

        /// <summary> Gets the class name of the item that is associated with this (<c>RibbonItemAutomationPeer</c>)</summary>
        /// <returns>The class name of the item.</returns>
        protected override string GetClassNameCore() {
            int keyIndex = 2;
            return QuaneniaSoftware.Utility.Utility.ScrambleString("ኸྜ᱊枙㵜䍝㐟淠༢湡灤ʥԦ", keyIndex);
        }

        /// <see cref="AutomationPeer.GetPattern"/>
        public override object GetPattern(PatternInterface patternInterface) {
            return null;
        }

        /// <summary>Initializes a new instance of the <c>RibbonItemAutomationPeer</c> class.</summary>
        public RibbonItemAutomationPeer(object item, RibbonItemsControlAutomationPeer itemsControlAutomationPeer)
        : base(item, itemsControlAutomationPeer) {
        }
    }
}
