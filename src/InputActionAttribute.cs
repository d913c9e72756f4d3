/*
 * Defines the attribute that marks components for the InputAction context in Entitas code
 * generation.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class InputActionAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public InputActionAttribute () : base("InputAction") {

    }
}
