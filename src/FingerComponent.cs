/*
 * Unique holder for the finger view, which UIFinger registers itself into.
 */
using Entitas.CodeGeneration.Attributes;

[Unique] 
public sealed class FingerComponent : Entitas.IComponent
{
    public UIFinger value;
}
