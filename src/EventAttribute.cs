using System;

namespace GameKit {
    /// <summary>
    /// Marks a constant whose generated component also gets an event and listener.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EventAttribute : Attribute { }
}
