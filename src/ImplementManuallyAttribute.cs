using System;

namespace GameKit {
    /// <summary>
    /// Marks a config member that the generated config leaves out; it is written by hand.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field)]
    public sealed class ImplementManuallyAttribute : Attribute { }
}
