/*
 * Base for input-action reactive systems: each batch runs createCommands only if validate accepts
 * it.
 */
using System.Collections.Generic;
using Entitas;

public abstract class AbstractInputActionSystem : ReactiveSystem<InputActionEntity> {
    protected readonly Contexts _contexts;

    protected AbstractInputActionSystem(Contexts contexts) : base(contexts.inputAction) {
        _contexts = contexts;
    }

    protected abstract bool validate(List<InputActionEntity> entities);

    protected abstract void createCommands(List<InputActionEntity> entities);

    protected override void Execute(List<InputActionEntity> entities) {
        if (validate(entities)) {
            createCommands(entities);
        }

        // Entities are marked processed even when validation fails, so rejected actions are
        // flagged too.
        foreach (var entity in entities) {
            entity.isProcessed = true;
        }
    }
}
