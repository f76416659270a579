/*
 * Exposes a GaugeBase to UI Automation as a Custom control whose class name is the owner's runtime
 * type name, so a derived gauge reports its own name without an override.
 */
#define CODE_ANALYSIS
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Diagnostics.CodeAnalysis;



namespace QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers
{
    public class GaugeBaseAutomationPeer : FrameworkElementAutomationPeer
    {
        public GaugeBaseAutomationPeer(GaugeBase owner) : base(owner)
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
