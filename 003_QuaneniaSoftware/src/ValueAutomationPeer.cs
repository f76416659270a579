/*
 * Exposes a GlyphRendererBase's display text to UI Automation as a read-only Value pattern, and
 * raises a change event when that text changes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

internal class ValueAutomationPeer : FrameworkElementAutomationPeer, IValueProvider
{
	bool IValueProvider.IsReadOnly => true;

	string IValueProvider.Value
	{
		get
		{
			return ((GlyphRendererBase)Owner).GetDisplayValue();
		}
	}

	public ValueAutomationPeer(GlyphRendererBase owner)
		: base(owner)
	{
	}

	protected override AutomationControlType GetAutomationControlTypeCore() => AutomationControlType.Custom;

	protected override string GetClassNameCore() => Owner.GetType().Name;

	/// <summary>
	/// Answers only the Value pattern; every other pattern request gets null.
	/// </summary>
	public override object GetPattern(PatternInterface patternInterface)
	{
		if (patternInterface == PatternInterface.Value)
			return this;

		return null;
	}

	[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
	void IValueProvider.SetValue(string value)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void RaiseValueChanged(string oldValue, string newValue)
	{
		// Equal strings raise no event, so repeated updates with the same text stay silent.
		if (oldValue != newValue)
			RaisePropertyChangedEvent(ValuePatternIdentifiers.ValueProperty, oldValue, newValue);
	}
}
