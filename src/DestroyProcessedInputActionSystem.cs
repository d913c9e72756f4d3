/*
 * Cleanup system that destroys every input-action entity marked Processed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyProcessedInputActionSystem : ICleanupSystem {

    readonly IGroup<InputActionEntity> _group;
    readonly List<InputActionEntity> _buffer = new List<InputActionEntity>();

    public DestroyProcessedInputActionSystem(Contexts contexts) {
        _group = contexts.inputAction.GetGroup(InputActionMatcher.Processed);
    }

    public void Cleanup() {
        // GetEntities copies the group into the reused buffer, so destroying entities does not
        // change the collection being iterated.
        foreach(var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
