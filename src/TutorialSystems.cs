/// <summary>
/// Groups the tutorial systems; Entitas runs them in the order they are added here.
/// </summary>
public sealed class TutorialSystems : Feature {
    public TutorialSystems(Contexts contexts) {
        Add(new SyncTutorialCompleteSystem(contexts));
        Add(new TutorialStepSystem(contexts));
        Add(new TutorialTrackingSystem(contexts));
    }
}
