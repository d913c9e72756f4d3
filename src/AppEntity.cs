/*
 * Gives AppEntity typed accessors over the Entitas component store for the app context.
 * ApplicationPaused, Error and Reachability carry one value each, AsyncLoading and Initialized are
 * flags, and each of these five has a listener component holding a list of listener interfaces
 * (AsyncLoading has two such components). Every accessor finds its slot through
 * AppComponentsLookup, so those indices must match the components the context was built with.
 * Value setters fill a component from CreateComponent and pass it to AddComponent or
 * ReplaceComponent, where the entity's change events are raised. The single-listener helpers are
 * built on Replace and keep one list per entity that grows and shrinks in place.
 */
using Entitas;

/// <summary>
/// An entity in the app context. Same accessor pattern as GameEntity: value components get a
/// getter, has-check and Add/Replace/Remove, flags a bool property, listeners single-listener helpers.
/// </summary>
public sealed class AppEntity : Entity {

    /// <summary>
    /// Add expects the component to be absent and Remove expects it present. Replace works either
    /// way and always sets a fresh component, so listeners see a new instance.
    /// </summary>
    public ApplicationPausedComponent applicationPaused { get { return (ApplicationPausedComponent)GetComponent(AppComponentsLookup.ApplicationPaused); } }
    /// <summary>
    /// Test this before reading applicationPaused: that getter casts whatever GetComponent returns
    /// for the index and has no absent case of its own.
    /// </summary>
    public bool hasApplicationPaused { get { return HasComponent(AppComponentsLookup.ApplicationPaused); } }

    public void AddApplicationPaused(bool newValue) {
        var index = AppComponentsLookup.ApplicationPaused;
        // CreateComponent can hand back a pooled instance left over from an earlier removal, so
        // value is always written before the component is attached rather than trusting what the
        // instance held.
        ApplicationPausedComponent component = CreateComponent<ApplicationPausedComponent>(index);
        component.value = newValue;
        // Attaching is the step that notifies the context, so the component must be fully filled
        // before this call; setting value afterwards would leave groups and listeners seeing the
        // old state.
        AddComponent(index, component);
    }

    public void ReplaceApplicationPaused(bool newValue) {
        var index = AppComponentsLookup.ApplicationPaused;
        ApplicationPausedComponent component = CreateComponent<ApplicationPausedComponent>(index);
        component.value = newValue;
        // A new component goes in on every call, even when newValue equals the current value, so
        // calling ReplaceApplicationPaused(true) twice raises two replace notifications.
        ReplaceComponent(index, component);
    }

    public void RemoveApplicationPaused() {
        RemoveComponent(AppComponentsLookup.ApplicationPaused);
    }

    public ApplicationPausedListenerComponent applicationPausedListener { get { return (ApplicationPausedListenerComponent)GetComponent(AppComponentsLookup.ApplicationPausedListener); } }
    public bool hasApplicationPausedListener { get { return HasComponent(AppComponentsLookup.ApplicationPausedListener); } }

    /// <summary>
    /// The list is stored by reference, not copied, so later changes the caller makes to newValue
    /// show through the component without any notification.
    /// </summary>
    public void AddApplicationPausedListener(System.Collections.Generic.List<IApplicationPausedListener> newValue) {
        var index = AppComponentsLookup.ApplicationPausedListener;
        ApplicationPausedListenerComponent component = CreateComponent<ApplicationPausedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceApplicationPausedListener(System.Collections.Generic.List<IApplicationPausedListener> newValue) {
        var index = AppComponentsLookup.ApplicationPausedListener;
        ApplicationPausedListenerComponent component = CreateComponent<ApplicationPausedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveApplicationPausedListener() {
        RemoveComponent(AppComponentsLookup.ApplicationPausedListener);
    }

    /// <summary>
    /// Adds one listener, creating the list on first use. The existing list is changed in place and
    /// set again through Replace; duplicates are not filtered.
    /// </summary>
    public void AddApplicationPausedListener(IApplicationPausedListener value) {
        // On an entity that already has the component this takes the stored list object itself, so
        // the Add below changes the list that the current component already holds.
        var listeners = hasApplicationPausedListener
            ? applicationPausedListener.value
            : new System.Collections.Generic.List<IApplicationPausedListener>();
        // Listeners keep insertion order, and adding the same one twice leaves two entries in the
        // list.
        listeners.Add(value);
        // Replace is used instead of Add because it covers both cases: on first use the component
        // is still absent, and afterwards it must be swapped for a fresh one that holds the same
        // list.
        ReplaceApplicationPausedListener(listeners);
    }

    /// <summary>
    /// Requires the listener component to be present. With removeComponentWhenEmpty (the default)
    /// the component goes once the last listener is removed; otherwise an empty list is kept.
    /// </summary>
    public void RemoveApplicationPausedListener(IApplicationPausedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = applicationPausedListener.value;
        // List.Remove drops only the first equal entry and does nothing when the listener is
        // missing. Example: with [a, a, b], removing a leaves [a, b]; removing c leaves the list
        // unchanged, yet the Replace below still runs.
        listeners.Remove(value);
        // Example: a list holding just one listener reaches Count 0 here; with the default flag
        // the component is removed and hasApplicationPausedListener turns false, while with false
        // an empty list is put back through Replace.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveApplicationPausedListener();
        } else {
            ReplaceApplicationPausedListener(listeners);
        }
    }

    /// <summary>
    /// Flag components carry no data, so one static instance serves every entity when the pool for
    /// the index is empty. Setting a flag to the value it already has does nothing.
    /// </summary>
    static readonly AsyncLoadingComponent asyncLoadingComponent = new AsyncLoadingComponent();

    public bool isAsyncLoading {
        get { return HasComponent(AppComponentsLookup.AsyncLoading); }
        set {
            // Comparing with the current state first means AddComponent is never called on an
            // entity that already has the flag, and RemoveComponent never on one without it.
            if (value != isAsyncLoading) {
                var index = AppComponentsLookup.AsyncLoading;
                if (value) {
                    // A pooled instance is preferred; the shared static one is only the fallback
                    // when the pool for this index is empty.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : asyncLoadingComponent;

                    AddComponent(index, component);
                } else {
                    // Clearing the flag removes the component outright; a flag has no false value
                    // to store.
                    RemoveComponent(index);
                }
            }
        }
    }

    public AsyncLoadingListenerComponent asyncLoadingListener { get { return (AsyncLoadingListenerComponent)GetComponent(AppComponentsLookup.AsyncLoadingListener); } }
    public bool hasAsyncLoadingListener { get { return HasComponent(AppComponentsLookup.AsyncLoadingListener); } }

    /// <summary>
    /// Same pattern as the ApplicationPaused listener pair above; here the list holds
    /// IAsyncLoadingListener entries.
    /// </summary>
    public void AddAsyncLoadingListener(System.Collections.Generic.List<IAsyncLoadingListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingListener;
        AsyncLoadingListenerComponent component = CreateComponent<AsyncLoadingListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAsyncLoadingListener(System.Collections.Generic.List<IAsyncLoadingListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingListener;
        AsyncLoadingListenerComponent component = CreateComponent<AsyncLoadingListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAsyncLoadingListener() {
        RemoveComponent(AppComponentsLookup.AsyncLoadingListener);
    }

    /// <summary>
    /// Builds on ReplaceAsyncLoadingListener, so the first call creates the component and later
    /// calls append to the same list object.
    /// </summary>
    public void AddAsyncLoadingListener(IAsyncLoadingListener value) {
        var listeners = hasAsyncLoadingListener
            ? asyncLoadingListener.value
            : new System.Collections.Generic.List<IAsyncLoadingListener>();
        listeners.Add(value);
        ReplaceAsyncLoadingListener(listeners);
    }

    /// <summary>
    /// Reading asyncLoadingListener.value needs the component present, so this must come after at
    /// least one add for this entity.
    /// </summary>
    public void RemoveAsyncLoadingListener(IAsyncLoadingListener value, bool removeComponentWhenEmpty = true) {
        var listeners = asyncLoadingListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAsyncLoadingListener();
        } else {
            ReplaceAsyncLoadingListener(listeners);
        }
    }

    /// <summary>
    /// A separate component with its own list of IAsyncLoadingRemovedListener entries, so adding a
    /// listener here does not add it to the AsyncLoadingListener list.
    /// </summary>
    public AsyncLoadingRemovedListenerComponent asyncLoadingRemovedListener { get { return (AsyncLoadingRemovedListenerComponent)GetComponent(AppComponentsLookup.AsyncLoadingRemovedListener); } }
    public bool hasAsyncLoadingRemovedListener { get { return HasComponent(AppComponentsLookup.AsyncLoadingRemovedListener); } }

    public void AddAsyncLoadingRemovedListener(System.Collections.Generic.List<IAsyncLoadingRemovedListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingRemovedListener;
        AsyncLoadingRemovedListenerComponent component = CreateComponent<AsyncLoadingRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAsyncLoadingRemovedListener(System.Collections.Generic.List<IAsyncLoadingRemovedListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingRemovedListener;
        AsyncLoadingRemovedListenerComponent component = CreateComponent<AsyncLoadingRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAsyncLoadingRemovedListener() {
        RemoveComponent(AppComponentsLookup.AsyncLoadingRemovedListener);
    }

    /// <summary>
    /// Same in-place list handling as the other single-listener helpers, applied to the
    /// removed-listener component.
    /// </summary>
    public void AddAsyncLoadingRemovedListener(IAsyncLoadingRemovedListener value) {
        var listeners = hasAsyncLoadingRemovedListener
            ? asyncLoadingRemovedListener.value
            : new System.Collections.Generic.List<IAsyncLoadingRemovedListener>();
        listeners.Add(value);
        ReplaceAsyncLoadingRemovedListener(listeners);
    }

    /// <summary>
    /// The removeComponentWhenEmpty choice works as for ApplicationPaused: true drops the component
    /// at Count 0, false keeps an empty list on the entity.
    /// </summary>
    public void RemoveAsyncLoadingRemovedListener(IAsyncLoadingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = asyncLoadingRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAsyncLoadingRemovedListener();
        } else {
            ReplaceAsyncLoadingRemovedListener(listeners);
        }
    }

    public ErrorComponent error { get { return (ErrorComponent)GetComponent(AppComponentsLookup.Error); } }
    public bool hasError { get { return HasComponent(AppComponentsLookup.Error); } }

    /// <summary>
    /// The string is stored as given; nothing here checks it for null or empty before it is
    /// attached.
    /// </summary>
    public void AddError(string newValue) {
        var index = AppComponentsLookup.Error;
        ErrorComponent component = CreateComponent<ErrorComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace works whether or not an Error component is already present, so this can overwrite an
    /// earlier message or set the first one.
    /// </summary>
    public void ReplaceError(string newValue) {
        var index = AppComponentsLookup.Error;
        ErrorComponent component = CreateComponent<ErrorComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveError() {
        RemoveComponent(AppComponentsLookup.Error);
    }

    public ErrorListenerComponent errorListener { get { return (ErrorListenerComponent)GetComponent(AppComponentsLookup.ErrorListener); } }
    public bool hasErrorListener { get { return HasComponent(AppComponentsLookup.ErrorListener); } }

    public void AddErrorListener(System.Collections.Generic.List<IErrorListener> newValue) {
        var index = AppComponentsLookup.ErrorListener;
        ErrorListenerComponent component = CreateComponent<ErrorListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceErrorListener(System.Collections.Generic.List<IErrorListener> newValue) {
        var index = AppComponentsLookup.ErrorListener;
        ErrorListenerComponent component = CreateComponent<ErrorListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveErrorListener() {
        RemoveComponent(AppComponentsLookup.ErrorListener);
    }

    /// <summary>
    /// The first call creates the ErrorListener list; later calls append to it and swap in a fresh
    /// component around the same list.
    /// </summary>
    public void AddErrorListener(IErrorListener value) {
        var listeners = hasErrorListener
            ? errorListener.value
            : new System.Collections.Generic.List<IErrorListener>();
        listeners.Add(value);
        ReplaceErrorListener(listeners);
    }

    public void RemoveErrorListener(IErrorListener value, bool removeComponentWhenEmpty = true) {
        var listeners = errorListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveErrorListener();
        } else {
            ReplaceErrorListener(listeners);
        }
    }

    /// <summary>
    /// Same sharing rule as the AsyncLoading flag instance above: used only when the Initialized
    /// pool is empty.
    /// </summary>
    static readonly InitializedComponent initializedComponent = new InitializedComponent();

    public bool isInitialized {
        get { return HasComponent(AppComponentsLookup.Initialized); }
        set {
            // Setting isInitialized to true on an entity that already has it does nothing, so no
            // second add notification is raised.
            if (value != isInitialized) {
                var index = AppComponentsLookup.Initialized;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : initializedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Listener storage for the Initialized flag, with the same Add, Replace and Remove rules as
    /// the other listener components.
    /// </summary>
    public InitializedListenerComponent initializedListener { get { return (InitializedListenerComponent)GetComponent(AppComponentsLookup.InitializedListener); } }
    public bool hasInitializedListener { get { return HasComponent(AppComponentsLookup.InitializedListener); } }

    public void AddInitializedListener(System.Collections.Generic.List<IInitializedListener> newValue) {
        var index = AppComponentsLookup.InitializedListener;
        InitializedListenerComponent component = CreateComponent<InitializedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceInitializedListener(System.Collections.Generic.List<IInitializedListener> newValue) {
        var index = AppComponentsLookup.InitializedListener;
        InitializedListenerComponent component = CreateComponent<InitializedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveInitializedListener() {
        RemoveComponent(AppComponentsLookup.InitializedListener);
    }

    public void AddInitializedListener(IInitializedListener value) {
        var listeners = hasInitializedListener
            ? initializedListener.value
            : new System.Collections.Generic.List<IInitializedListener>();
        listeners.Add(value);
        ReplaceInitializedListener(listeners);
    }

    /// <summary>
    /// Needs the InitializedListener component present, since the value getter is read before
    /// anything is checked.
    /// </summary>
    public void RemoveInitializedListener(IInitializedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = initializedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveInitializedListener();
        } else {
            ReplaceInitializedListener(listeners);
        }
    }

    public ReachabilityComponent reachability { get { return (ReachabilityComponent)GetComponent(AppComponentsLookup.Reachability); } }
    public bool hasReachability { get { return HasComponent(AppComponentsLookup.Reachability); } }

    /// <summary>
    /// The Reachability value is assigned as given into a component that may have come from the
    /// pool.
    /// </summary>
    public void AddReachability(Reachability newValue) {
        var index = AppComponentsLookup.Reachability;
        ReachabilityComponent component = CreateComponent<ReachabilityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces with a fresh component even when the value is unchanged, so reachability listeners
    /// are notified on every call.
    /// </summary>
    public void ReplaceReachability(Reachability newValue) {
        var index = AppComponentsLookup.Reachability;
        ReachabilityComponent component = CreateComponent<ReachabilityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveReachability() {
        RemoveComponent(AppComponentsLookup.Reachability);
    }

    public ReachabilityListenerComponent reachabilityListener { get { return (ReachabilityListenerComponent)GetComponent(AppComponentsLookup.ReachabilityListener); } }
    public bool hasReachabilityListener { get { return HasComponent(AppComponentsLookup.ReachabilityListener); } }

    public void AddReachabilityListener(System.Collections.Generic.List<IReachabilityListener> newValue) {
        var index = AppComponentsLookup.ReachabilityListener;
        ReachabilityListenerComponent component = CreateComponent<ReachabilityListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceReachabilityListener(System.Collections.Generic.List<IReachabilityListener> newValue) {
        var index = AppComponentsLookup.ReachabilityListener;
        ReachabilityListenerComponent component = CreateComponent<ReachabilityListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveReachabilityListener() {
        RemoveComponent(AppComponentsLookup.ReachabilityListener);
    }

    /// <summary>
    /// Works like the other single-listener helpers: the same list object is kept and the component
    /// holding it is swapped.
    /// </summary>
    public void AddReachabilityListener(IReachabilityListener value) {
        var listeners = hasReachabilityListener
            ? reachabilityListener.value
            : new System.Collections.Generic.List<IReachabilityListener>();
        listeners.Add(value);
        ReplaceReachabilityListener(listeners);
    }

    public void RemoveReachabilityListener(IReachabilityListener value, bool removeComponentWhenEmpty = true) {
        var listeners = reachabilityListener.value;
        listeners.Remove(value);
        // Example: when the last reachability listener is removed with the default flag, the
        // component goes; a later single add starts again from a new empty list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveReachabilityListener();
        } else {
            ReplaceReachabilityListener(listeners);
        }
    }
}
