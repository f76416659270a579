using System;

namespace Supremacy.Annotations
{
    /// <summary>
    /// Marks a parameter, return value, field or property whose value must never be null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
                    AttributeTargets.Field | AttributeTargets.Delegate)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
