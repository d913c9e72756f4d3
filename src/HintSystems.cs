/// <summary>
/// Runs hint systems in order: start, reset, mark a matching pair, then clear marks.
/// </summary>
public sealed class HintSystems : Feature
{
    public HintSystems(Contexts contexts)
    {
        Add(new StartHintSystem(contexts));
        Add(new ResetHintSystem(contexts));
        Add(new AddHintToPiecesSystem(contexts));
        Add(new RemoveHintsSystem(contexts));
    }
}
