/*
 * Exposes a ScaleBase to UI Automation as a Custom control and reports the owner's runtime type
 * name, so derived scales need no override of their own.
 */
#define CODE_ANALYSIS
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Diagnostics.CodeAnalysis;



namespace QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers
{
    public class ScaleBaseAutomationPeer : FrameworkElementAutomationPeer
    {
        public ScaleBaseAutomationPeer(ScaleBase owner) : base(owner)
        {
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        protected override string GetClassNameCore()
        {
            return base.Owner.GetType().Name;
        }
    }
}
