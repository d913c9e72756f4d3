/*
 * Keeps the application-wide unique components: pause state and reachability hold values, while
 * loading and initialized are flags. Each is read through a group query that expects at most one
 * entity. The Set, Replace and Remove methods for values, and the bool setters for flags, create
 * or destroy that entity.
 */
using Entitas;

/// <summary>
/// The app context: application-wide state (pause, loading, errors, initialization, reachability).
/// The unique components each live on an entity of their own; the Set methods throw when one
/// already exists, the Replace methods create or replace, and Remove destroys the whole entity.
/// </summary>
public sealed class AppContext : Entitas.Context<AppEntity> {

    /// <summary>
    /// The base context is sized by the lookup's total, starts creation indices at 0, takes its
    /// names and types from the lookup, and gives each entity a SafeAERC for retain counting.
    /// </summary>
    public AppContext() : base(AppComponentsLookup.TotalComponents, 0, new Entitas.ContextInfo(
            "App",
            AppComponentsLookup.componentNames,
            AppComponentsLookup.componentTypes
    ), (entity) => new Entitas.SafeAERC(entity)) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity has the component and throws when more than one
    /// does.
    /// </summary>
    public AppEntity applicationPausedEntity { get { return GetGroup(AppMatcher.ApplicationPaused).GetSingleEntity(); } }
    /// <summary>
    /// Throws on a null entity when the component is absent; check hasApplicationPaused first.
    /// </summary>
    public ApplicationPausedComponent applicationPaused { get { return applicationPausedEntity.applicationPaused; } }
    public bool hasApplicationPaused { get { return applicationPausedEntity != null; } }

    public AppEntity SetApplicationPaused(bool newValue) {
        if (hasApplicationPaused) {
            throw new Entitas.EntitasException("Could not set ApplicationPaused!\n" + this + " already has an entity with ApplicationPausedComponent!",
                "You should check if the context already has a applicationPausedEntity before setting it or use context.ReplaceApplicationPaused().");
        }
        var entity = CreateEntity();
        entity.AddApplicationPaused(newValue);
        return entity;
    }

    public void ReplaceApplicationPaused(bool newValue) {
        var entity = applicationPausedEntity;
        if (entity == null) {
            entity = SetApplicationPaused(newValue);
        } else {
            entity.ReplaceApplicationPaused(newValue);
        }
    }

    public void RemoveApplicationPaused() {
        // Destroys the whole entity, not just the component.
        applicationPausedEntity.Destroy();
    }

    public AppEntity asyncLoadingEntity { get { return GetGroup(AppMatcher.AsyncLoading).GetSingleEntity(); } }

    public bool isAsyncLoading {
        get { return asyncLoadingEntity != null; }
        set {
            var entity = asyncLoadingEntity;
            // The setter acts only on a change; setting true twice still leaves a single entity.
            if (value != (entity != null)) {
                if (value) {
                    // The flag gets a new entity of its own, and clearing it destroys that entity.
                    CreateEntity().isAsyncLoading = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity initializedEntity { get { return GetGroup(AppMatcher.Initialized).GetSingleEntity(); } }

    public bool isInitialized {
        get { return initializedEntity != null; }
        set {
            var entity = initializedEntity;
            // Works like isAsyncLoading: only a change creates or destroys the flag's entity.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isInitialized = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity reachabilityEntity { get { return GetGroup(AppMatcher.Reachability).GetSingleEntity(); } }
    /// <summary>
    /// Reading it when no entity exists throws; check hasReachability first.
    /// </summary>
    public ReachabilityComponent reachability { get { return reachabilityEntity.reachability; } }
    public bool hasReachability { get { return reachabilityEntity != null; } }

    public AppEntity SetReachability(Reachability newValue) {
        if (hasReachability) {
            throw new Entitas.EntitasException("Could not set Reachability!\n" + this + " already has an entity with ReachabilityComponent!",
                "You should check if the context already has a reachabilityEntity before setting it or use context.ReplaceReachability().");
        }
        var entity = CreateEntity();
        entity.AddReachability(newValue);
        return entity;
    }

    public void ReplaceReachability(Reachability newValue) {
        // Replace creates the entity through SetReachability when none exists, so it cannot hit
        // SetReachability's exception.
        var entity = reachabilityEntity;
        if (entity == null) {
            entity = SetReachability(newValue);
        } else {
            entity.ReplaceReachability(newValue);
        }
    }

    public void RemoveReachability() {
        reachabilityEntity.Destroy();
    }
}
