/*
 * Declares an internal delegate type for void methods that take a single CombatOrders argument.
 */
using Supremacy.Combat;

namespace Supremacy.Client
{
    delegate void SendCombatOrdersDelegate(CombatOrders orders);
}
