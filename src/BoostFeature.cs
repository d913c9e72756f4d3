/*
 * Groups six boost synchronisation systems into one feature. Entitas runs them in the order they
 * are added, so activated boosts are synced last.
 */
using Entitas;

public sealed class BoostFeature : Feature {
    public BoostFeature(Contexts contexts) {
        Add(new SyncPurchasedBoostsSystem(contexts));
        Add(new SyncShuffleBoostSystem(contexts));
        Add(new SyncDoublePieceScoreBoostSystem(contexts));
        Add(new SyncScoreMultiplierBoostSystem(contexts));
        Add(new SyncPieceScoreBoostsSystem(contexts));
        Add(new SyncActivatedBoostsSystem(contexts));
    }
}
