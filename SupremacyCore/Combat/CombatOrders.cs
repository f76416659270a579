using System;

namespace Supremacy.Combat
{
    /// <summary>
    /// The combat orders a player sends for processing.
    /// </summary>
    [Serializable]
    public class CombatOrders
    {
    }
}
