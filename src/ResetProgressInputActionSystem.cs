/*
 * Turns a ResetProgress input action into a ResetProgress command. Validation always passes, and
 * createCommands makes one command per call, whatever number of input entities it receives.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResetProgressInputActionSystem : AbstractInputActionSystem
{
    public ResetProgressInputActionSystem(Contexts contexts) : base(contexts)
    {
    }

    protected override bool validate(List<InputActionEntity> entities) => true;


    protected override void createCommands(List<InputActionEntity> entities)
    {
        _contexts.command.CreateResetProgress();
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.ResetProgress);
    }

    protected override bool Filter(InputActionEntity entity)
    {
        return entity.isResetProgress;
    }
}
