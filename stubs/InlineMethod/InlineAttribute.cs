// Stand-in for InlineMethod.Fody's [Inline] attribute (a build-time weaver, not available here): a plain stand-in
// that does nothing. Global namespace, since its users (e.g. SettingsPopup.cs) import only System and DG.Tweening.
using System;

public enum InlineBehavior { Remove, Keep, RemovePrivate }

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
public sealed class InlineAttribute : Attribute
{
    public InlineAttribute(InlineBehavior behavior = InlineBehavior.RemovePrivate) { Behavior = behavior; }
    public InlineBehavior Behavior { get; private set; }
}
