using System;

// The GameKit generator's own attributes live in GameKit.CodeGeneration.Attributes. Several component
// files import that namespace next to Entitas.CodeGeneration.Attributes, so it must exist but stay
// empty: an Event, Unique or Cleanup type there would make those attributes ambiguous.
namespace GameKit.CodeGeneration.Attributes { }

namespace GameKit {
    /// <summary>
    /// Marks a config interface; the GameKit generator writes its Unity* ScriptableObject.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ConfigAttribute : Attribute { }
}
