/*
 * Exposes a PointerBase to UI Automation as a read-only range value. Minimum, Maximum and Value
 * are read from the owning pointer on each query rather than cached. GetPattern hands out this
 * peer only for the RangeValue pattern. The three internal Raise methods turn changes on the
 * pointer into automation property-changed events and skip calls whose old and new values compare
 * equal.
 */
#define CODE_ANALYSIS
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Diagnostics.CodeAnalysis;



namespace QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers
{
    public class PointerBaseAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider
    {
        /// <summary>
        /// The check uses !=, so a change from NaN to NaN still raises an event, because NaN never
        /// compares equal to itself.
        /// </summary>
        internal void RaiseMinimumChanged(double oldValue, double newValue)
        {
            if (oldValue != newValue)
            {
                base.RaisePropertyChangedEvent(RangeValuePatternIdentifiers.MinimumProperty, oldValue, newValue);
            }
        }

        internal void RaiseMaximumChanged(double oldValue, double newValue)
        {
            if (oldValue != newValue)
            {
                base.RaisePropertyChangedEvent(RangeValuePatternIdentifiers.MaximumProperty, oldValue, newValue);
            }
        }

        internal void RaiseValueChanged(double oldValue, double newValue)
        {
            if (oldValue != newValue)
            {
                base.RaisePropertyChangedEvent(RangeValuePatternIdentifiers.ValueProperty, oldValue, newValue);
            }
        }

        public PointerBaseAutomationPeer(PointerBase owner) :  base(owner)
        {
        }

        /// <summary>
        /// Reported as true, matching SetValue below, which ignores its argument and leaves the
        /// pointer unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        bool IRangeValueProvider.IsReadOnly
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// NaN here and in SmallChange reports that the pointer has no step size.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        double IRangeValueProvider.LargeChange
        {
            get
            {
                return double.NaN;
            }
        }

        /// <summary>
        /// The cast holds because the constructor accepts only a PointerBase owner.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        double IRangeValueProvider.Maximum
        {
            get
            {
                PointerBase ownerPointerBase = (PointerBase)this.Owner;
                return ownerPointerBase.Maximum;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        double IRangeValueProvider.Minimum
        {
            get
            {
                PointerBase ownerPointerBase = (PointerBase)this.Owner;
                return ownerPointerBase.Minimum;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        void IRangeValueProvider.SetValue(double value)
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        double IRangeValueProvider.SmallChange
        {
            get
            {
                return double.NaN;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        double IRangeValueProvider.Value
        {
            get
            {
                PointerBase ownerPointerBase = (PointerBase)this.Owner;
                return ownerPointerBase.Value;
            }
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        protected override string GetClassNameCore()
        {
            return base.Owner.GetType().Name;
        }

        /// <summary>
        /// Returns null for every other pattern, so RangeValue is the only control pattern this
        /// peer offers.
        /// </summary>
        public override object GetPattern(PatternInterface patternInterface)
        {
            if (PatternInterface.RangeValue == patternInterface)
            {
                return this;
            }
            return null;
        }
    }
}
