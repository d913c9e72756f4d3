/*
 * Typed wrappers over the Entitas entity calls for the game state context. Each block is keyed by
 * an index from GameStateComponentsLookup. Value setters take an instance from CreateComponent,
 * write every field, and only then call AddComponent or ReplaceComponent, so anything reacting to
 * the entity's add or replace event reads finished data. Flag setters compare with the current
 * state first, then reuse either a pooled instance or one shared static instance, because a flag
 * has no data to keep apart. The single-listener helpers keep one List per listener kind on the
 * entity and push it back through Replace after adding, or through Replace or Remove after
 * removing. A list passed to an Add or Replace call stays the same object the entity holds.
 */
using Entitas;

/// <summary>
/// Accessors for the game state context, one block per GameStateComponentsLookup entry. Value
/// components get a getter, a has-check and Add, Replace and Remove; flags get one bool property;
/// listener components also get helpers that add or remove a single listener. Getters call
/// GetComponent and cast, so read one only after its has-check is true.
/// </summary>
public sealed class GameStateEntity : Entity {

    /// <summary>
    /// Flag components carry no data, so one static instance serves every entity when the pool for
    /// the index is empty. Setting a flag to the value it already has does nothing.
    /// </summary>
    static readonly AchievementCompletedComponent achievementCompletedComponent = new AchievementCompletedComponent();

    /// <summary>
    /// The getter is only a HasComponent check, so a fresh entity reads false and no data is
    /// involved. The setter acts only when the requested state differs from the current one. For
    /// example, setting true twice adds the component once; the second assignment returns without
    /// touching the entity.
    /// </summary>
    public bool isAchievementCompleted {
        get { return HasComponent(GameStateComponentsLookup.AchievementCompleted); }
        set {
            // Entitas throws when AddComponent meets an index that is already filled, or when
            // RemoveComponent meets an empty one. This comparison keeps both calls from being
            // reached in those states.
            if (value != isAchievementCompleted) {
                var index = GameStateComponentsLookup.AchievementCompleted;
                if (value) {
                    // Entitas returns removed components to the pool for their index, so after the
                    // flag has been cleared once there may be an instance to pop. The shared
                    // static instance is added only when that pool is empty.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : achievementCompletedComponent;

                    // AddComponent raises the entity's component-added event, which is how groups
                    // matching this index pick up the entity.
                    AddComponent(index, component);
                } else {
                    // RemoveComponent raises the removed event and pushes the instance back into
                    // this index's pool, where the next true assignment can pop it.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The returned component's value is the List itself, not a copy. Editing that list edits what
    /// the entity holds, and no replacement is reported.
    /// </summary>
    public AchievementCompletedListenerComponent achievementCompletedListener { get { return (AchievementCompletedListenerComponent)GetComponent(GameStateComponentsLookup.AchievementCompletedListener); } }
    /// <summary>
    /// Tells whether a listener list is attached. After a removal with removeComponentWhenEmpty set
    /// to false, this can read true while the list is empty.
    /// </summary>
    public bool hasAchievementCompletedListener { get { return HasComponent(GameStateComponentsLookup.AchievementCompletedListener); } }

    /// <summary>
    /// Stores the caller's list by reference, so later changes the caller makes to newValue show up
    /// through achievementCompletedListener.value. AddComponent throws if a listener component is
    /// already attached, which is why the single-listener helper below uses Replace instead.
    /// </summary>
    public void AddAchievementCompletedListener(System.Collections.Generic.List<IAchievementCompletedListener> newValue) {
        var index = GameStateComponentsLookup.AchievementCompletedListener;
        // CreateComponent pops a pooled instance for this index when one exists and constructs a
        // new one otherwise. That is why value is always assigned here instead of being trusted
        // from the instance.
        AchievementCompletedListenerComponent component = CreateComponent<AchievementCompletedListenerComponent>(index);
        component.value = newValue;
        // value is set before this call because AddComponent raises the added event. A handler
        // reading value at that moment must see the new list, not a pooled leftover.
        AddComponent(index, component);
    }

    /// <summary>
    /// Works with or without a listener component attached. With one, the old instance is swapped
    /// for the new one and pooled; without one, this behaves like an add.
    /// </summary>
    public void ReplaceAchievementCompletedListener(System.Collections.Generic.List<IAchievementCompletedListener> newValue) {
        var index = GameStateComponentsLookup.AchievementCompletedListener;
        AchievementCompletedListenerComponent component = CreateComponent<AchievementCompletedListenerComponent>(index);
        component.value = newValue;
        // ReplaceComponent reports a replacement even when newValue is the same list the old
        // component held, because the component instance itself is new.
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the entire list in one step, however many listeners it holds. Throws in Entitas if no
    /// listener component is attached.
    /// </summary>
    public void RemoveAchievementCompletedListener() {
        RemoveComponent(GameStateComponentsLookup.AchievementCompletedListener);
    }

    /// <summary>
    /// Adds one listener, creating the list on first use. The existing list is changed in place and
    /// set again through Replace; duplicates are not filtered.
    /// </summary>
    public void AddAchievementCompletedListener(IAchievementCompletedListener value) {
        // Trace: the first call with listener a finds nothing attached, builds a new list [a], and
        // the Replace below attaches it. A later call with b reuses that same list to give [a, b].
        // Repeating the call with a gives [a, b, a].
        var listeners = hasAchievementCompletedListener
            ? achievementCompletedListener.value
            : new System.Collections.Generic.List<IAchievementCompletedListener>();
        // The shared list changes before Replace runs, so the component that is still attached
        // already holds the new entry when the replacement is reported.
        listeners.Add(value);
        // Using Replace rather than Add lets this one method serve both the first listener and
        // every later one without hitting the already-present exception.
        ReplaceAchievementCompletedListener(listeners);
    }

    /// <summary>
    /// Requires the listener component to be present. With removeComponentWhenEmpty (the default)
    /// the component goes once the last listener is removed; otherwise an empty list is kept.
    /// </summary>
    public void RemoveAchievementCompletedListener(IAchievementCompletedListener value, bool removeComponentWhenEmpty = true) {
        // Reads the component without a has-check. If no listener component is attached, the cast
        // getter throws before the list is touched.
        var listeners = achievementCompletedListener.value;
        // List.Remove drops only the first equal entry. It returns false and changes nothing when
        // the listener is not in the list. For example, removing a from [a, b, a] leaves [b, a].
        listeners.Remove(value);
        // With the default flag, removing a from [a] empties the list, so the whole component is
        // removed and hasAchievementCompletedListener turns false. Passing false keeps the empty
        // list attached through Replace instead.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAchievementCompletedListener();
        } else {
            // Also runs when the listener was not found, so a call that removed nothing still
            // reports a replacement.
            ReplaceAchievementCompletedListener(listeners);
        }
    }

    /// <summary>
    /// Add expects the component to be absent and Remove expects it present. Replace works either
    /// way and always sets a fresh component, so listeners see a new instance.
    /// </summary>
    public AchievementProgressComponent achievementProgress { get { return (AchievementProgressComponent)GetComponent(GameStateComponentsLookup.AchievementProgress); } }
    /// <summary>
    /// A float with no range check. Whatever the caller passes, including negatives, values above
    /// one or NaN, is stored unchanged.
    /// </summary>
    public bool hasAchievementProgress { get { return HasComponent(GameStateComponentsLookup.AchievementProgress); } }

    /// <summary>
    /// Sets the first value. For example, AddAchievementProgress(0.25f) makes
    /// achievementProgress.value read 0.25 until the next Replace.
    /// </summary>
    public void AddAchievementProgress(float newValue) {
        var index = GameStateComponentsLookup.AchievementProgress;
        AchievementProgressComponent component = CreateComponent<AchievementProgressComponent>(index);
        // Written before AddComponent, so anything reacting to the add event reads the new float.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call creates or pops a fresh instance even when newValue equals the current value.
    /// ReplaceAchievementProgress(0.25f) on a stored 0.25 still reports a replacement.
    /// </summary>
    public void ReplaceAchievementProgress(float newValue) {
        var index = GameStateComponentsLookup.AchievementProgress;
        AchievementProgressComponent component = CreateComponent<AchievementProgressComponent>(index);
        component.value = newValue;
        // The old instance goes back to the pool. It keeps its old float until CreateComponent
        // hands it out again and the caller overwrites value.
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas when no progress component is attached. The listener list at its own index
    /// is not affected and stays attached.
    /// </summary>
    public void RemoveAchievementProgress() {
        RemoveComponent(GameStateComponentsLookup.AchievementProgress);
    }

    /// <summary>
    /// Holds the IAchievementProgressListener list. It is the same object that was passed in or
    /// built by the single-listener helper, never a copy.
    /// </summary>
    public AchievementProgressListenerComponent achievementProgressListener { get { return (AchievementProgressListenerComponent)GetComponent(GameStateComponentsLookup.AchievementProgressListener); } }
    public bool hasAchievementProgressListener { get { return HasComponent(GameStateComponentsLookup.AchievementProgressListener); } }

    /// <summary>
    /// Stores newValue as given, and a null list is stored too. The single-listener helpers below
    /// call Add or Remove on whatever list is stored.
    /// </summary>
    public void AddAchievementProgressListener(System.Collections.Generic.List<IAchievementProgressListener> newValue) {
        var index = GameStateComponentsLookup.AchievementProgressListener;
        AchievementProgressListenerComponent component = CreateComponent<AchievementProgressListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swapping in a different list object detaches the old list from the entity. Listeners held
    /// only by the old list are no longer reachable through achievementProgressListener.
    /// </summary>
    public void ReplaceAchievementProgressListener(System.Collections.Generic.List<IAchievementProgressListener> newValue) {
        var index = GameStateComponentsLookup.AchievementProgressListener;
        AchievementProgressListenerComponent component = CreateComponent<AchievementProgressListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAchievementProgressListener() {
        RemoveComponent(GameStateComponentsLookup.AchievementProgressListener);
    }

    /// <summary>
    /// Reads the attached list or builds one, appends, then calls Replace. Two different listeners
    /// added in turn give a two-entry list on one component.
    /// </summary>
    public void AddAchievementProgressListener(IAchievementProgressListener value) {
        var listeners = hasAchievementProgressListener
            ? achievementProgressListener.value
            : new System.Collections.Generic.List<IAchievementProgressListener>();
        listeners.Add(value);
        ReplaceAchievementProgressListener(listeners);
    }

    /// <summary>
    /// Throws through the getter when no progress listener component is attached, so a remove has
    /// to follow at least one add.
    /// </summary>
    public void RemoveAchievementProgressListener(IAchievementProgressListener value, bool removeComponentWhenEmpty = true) {
        var listeners = achievementProgressListener.value;
        listeners.Remove(value);
        // Emptying a two-entry list takes two calls. [a, b] minus a gives [b] and keeps the
        // component; [b] minus b gives [] and, under the default flag, removes it.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAchievementProgressListener();
        } else {
            ReplaceAchievementProgressListener(listeners);
        }
    }

    /// <summary>
    /// value is a string stored as passed. Null and empty strings are not rejected here.
    /// </summary>
    public AchievementsTypeComponent achievementsType { get { return (AchievementsTypeComponent)GetComponent(GameStateComponentsLookup.AchievementsType); } }
    public bool hasAchievementsType { get { return HasComponent(GameStateComponentsLookup.AchievementsType); } }

    /// <summary>
    /// Adds the string once. A second Add while one is attached throws in Entitas, so later changes
    /// go through ReplaceAchievementsType.
    /// </summary>
    public void AddAchievementsType(string newValue) {
        var index = GameStateComponentsLookup.AchievementsType;
        AchievementsTypeComponent component = CreateComponent<AchievementsTypeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Strings are immutable, so the stored text cannot change behind the entity's back. Only
    /// another Replace or a Remove changes what achievementsType.value reads.
    /// </summary>
    public void ReplaceAchievementsType(string newValue) {
        var index = GameStateComponentsLookup.AchievementsType;
        AchievementsTypeComponent component = CreateComponent<AchievementsTypeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes only the string. The AchievementsTypeListener component sits at another index and
    /// stays attached.
    /// </summary>
    public void RemoveAchievementsType() {
        RemoveComponent(GameStateComponentsLookup.AchievementsType);
    }

    /// <summary>
    /// Listener list for the type string. It lives at its own index, whether or not the
    /// AchievementsType component itself is attached.
    /// </summary>
    public AchievementsTypeListenerComponent achievementsTypeListener { get { return (AchievementsTypeListenerComponent)GetComponent(GameStateComponentsLookup.AchievementsTypeListener); } }
    public bool hasAchievementsTypeListener { get { return HasComponent(GameStateComponentsLookup.AchievementsTypeListener); } }

    public void AddAchievementsTypeListener(System.Collections.Generic.List<IAchievementsTypeListener> newValue) {
        var index = GameStateComponentsLookup.AchievementsTypeListener;
        AchievementsTypeListenerComponent component = CreateComponent<AchievementsTypeListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAchievementsTypeListener(System.Collections.Generic.List<IAchievementsTypeListener> newValue) {
        var index = GameStateComponentsLookup.AchievementsTypeListener;
        AchievementsTypeListenerComponent component = CreateComponent<AchievementsTypeListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAchievementsTypeListener() {
        RemoveComponent(GameStateComponentsLookup.AchievementsTypeListener);
    }

    /// <summary>
    /// Because the list is built on the first call, an empty attached list can only come from a
    /// removal with removeComponentWhenEmpty set to false.
    /// </summary>
    public void AddAchievementsTypeListener(IAchievementsTypeListener value) {
        var listeners = hasAchievementsTypeListener
            ? achievementsTypeListener.value
            : new System.Collections.Generic.List<IAchievementsTypeListener>();
        listeners.Add(value);
        ReplaceAchievementsTypeListener(listeners);
    }

    /// <summary>
    /// Trace with removeComponentWhenEmpty false: [a] minus a gives [], which Replace keeps
    /// attached. A later AddAchievementsTypeListener(b) reuses that empty list to give [b].
    /// </summary>
    public void RemoveAchievementsTypeListener(IAchievementsTypeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = achievementsTypeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAchievementsTypeListener();
        } else {
            ReplaceAchievementsTypeListener(listeners);
        }
    }

    /// <summary>
    /// Shared by every GameStateEntity rather than created per entity. It carries no fields, so
    /// attaching the same instance to several entities leaves nothing to differ between them.
    /// </summary>
    static readonly AchievementsUnlockedComponent achievementsUnlockedComponent = new AchievementsUnlockedComponent();

    /// <summary>
    /// Reading this is a HasComponent check. This flag has both a listener list and a
    /// removed-listener list below, each at its own index.
    /// </summary>
    public bool isAchievementsUnlocked {
        get { return HasComponent(GameStateComponentsLookup.AchievementsUnlocked); }
        set {
            // Setting false on an entity that lacks the flag exits here, so RemoveComponent never
            // meets a missing index.
            if (value != isAchievementsUnlocked) {
                var index = GameStateComponentsLookup.AchievementsUnlocked;
                if (value) {
                    // A pooled instance is preferred over the shared static one. Either way, the
                    // attached component carries no data.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : achievementsUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Listener list typed IAchievementsUnlockedListener. The list at
    /// AchievementsUnlockedRemovedListener is a separate component.
    /// </summary>
    public AchievementsUnlockedListenerComponent achievementsUnlockedListener { get { return (AchievementsUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.AchievementsUnlockedListener); } }
    public bool hasAchievementsUnlockedListener { get { return HasComponent(GameStateComponentsLookup.AchievementsUnlockedListener); } }

    public void AddAchievementsUnlockedListener(System.Collections.Generic.List<IAchievementsUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.AchievementsUnlockedListener;
        AchievementsUnlockedListenerComponent component = CreateComponent<AchievementsUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAchievementsUnlockedListener(System.Collections.Generic.List<IAchievementsUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.AchievementsUnlockedListener;
        AchievementsUnlockedListenerComponent component = CreateComponent<AchievementsUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAchievementsUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.AchievementsUnlockedListener);
    }

    /// <summary>
    /// A listener that belongs in both this list and the removed-listener list must be added
    /// through both helpers. The two lists are separate components with no link between them.
    /// </summary>
    public void AddAchievementsUnlockedListener(IAchievementsUnlockedListener value) {
        var listeners = hasAchievementsUnlockedListener
            ? achievementsUnlockedListener.value
            : new System.Collections.Generic.List<IAchievementsUnlockedListener>();
        listeners.Add(value);
        ReplaceAchievementsUnlockedListener(listeners);
    }

    /// <summary>
    /// Leaves the removed-listener list untouched; removing an entry from one list does not remove
    /// it from the other.
    /// </summary>
    public void RemoveAchievementsUnlockedListener(IAchievementsUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = achievementsUnlockedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAchievementsUnlockedListener();
        } else {
            ReplaceAchievementsUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// A second, independent list for the same flag, typed IAchievementsUnlockedRemovedListener.
    /// Its presence does not depend on the other list.
    /// </summary>
    public AchievementsUnlockedRemovedListenerComponent achievementsUnlockedRemovedListener { get { return (AchievementsUnlockedRemovedListenerComponent)GetComponent(GameStateComponentsLookup.AchievementsUnlockedRemovedListener); } }
    public bool hasAchievementsUnlockedRemovedListener { get { return HasComponent(GameStateComponentsLookup.AchievementsUnlockedRemovedListener); } }

    /// <summary>
    /// Attaching this list while one is already at this index throws in Entitas. Use Replace or the
    /// single-listener overload to extend it.
    /// </summary>
    public void AddAchievementsUnlockedRemovedListener(System.Collections.Generic.List<IAchievementsUnlockedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.AchievementsUnlockedRemovedListener;
        AchievementsUnlockedRemovedListenerComponent component = CreateComponent<AchievementsUnlockedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAchievementsUnlockedRemovedListener(System.Collections.Generic.List<IAchievementsUnlockedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.AchievementsUnlockedRemovedListener;
        AchievementsUnlockedRemovedListenerComponent component = CreateComponent<AchievementsUnlockedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAchievementsUnlockedRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.AchievementsUnlockedRemovedListener);
    }

    /// <summary>
    /// Trace: with no removed-listener component attached, adding r creates [r] and attaches it
    /// through Replace, and hasAchievementsUnlockedRemovedListener then reads true.
    /// </summary>
    public void AddAchievementsUnlockedRemovedListener(IAchievementsUnlockedRemovedListener value) {
        var listeners = hasAchievementsUnlockedRemovedListener
            ? achievementsUnlockedRemovedListener.value
            : new System.Collections.Generic.List<IAchievementsUnlockedRemovedListener>();
        listeners.Add(value);
        ReplaceAchievementsUnlockedRemovedListener(listeners);
    }

    /// <summary>
    /// When r is the only entry, the default flag detaches the component after removal. A further
    /// remove call would then throw through the getter.
    /// </summary>
    public void RemoveAchievementsUnlockedRemovedListener(IAchievementsUnlockedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = achievementsUnlockedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAchievementsUnlockedRemovedListener();
        } else {
            ReplaceAchievementsUnlockedRemovedListener(listeners);
        }
    }

    /// <summary>
    /// An int count with no bounds check. Negative values, or values past any limit, are stored
    /// unchanged.
    /// </summary>
    public ActivatedBoostsComponent activatedBoosts { get { return (ActivatedBoostsComponent)GetComponent(GameStateComponentsLookup.ActivatedBoosts); } }
    public bool hasActivatedBoosts { get { return HasComponent(GameStateComponentsLookup.ActivatedBoosts); } }

    /// <summary>
    /// Example: AddActivatedBoosts(2) leaves activatedBoosts.value at 2. A later increment must
    /// read that value and call Replace, since this method throws when the component is already
    /// attached.
    /// </summary>
    public void AddActivatedBoosts(int newValue) {
        var index = GameStateComponentsLookup.ActivatedBoosts;
        ActivatedBoostsComponent component = CreateComponent<ActivatedBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Increment pattern: ReplaceActivatedBoosts(activatedBoosts.value + 1) reads the old count in
    /// the argument list before the new component replaces it, so 2 becomes 3.
    /// </summary>
    public void ReplaceActivatedBoosts(int newValue) {
        var index = GameStateComponentsLookup.ActivatedBoosts;
        ActivatedBoostsComponent component = CreateComponent<ActivatedBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws when no count is attached. After removal hasActivatedBoosts reads false, and the
    /// activatedBoosts getter must not be read.
    /// </summary>
    public void RemoveActivatedBoosts() {
        RemoveComponent(GameStateComponentsLookup.ActivatedBoosts);
    }

    /// <summary>
    /// Listener list for the count. It stays attached even while the ActivatedBoosts component
    /// itself is absent.
    /// </summary>
    public ActivatedBoostsListenerComponent activatedBoostsListener { get { return (ActivatedBoostsListenerComponent)GetComponent(GameStateComponentsLookup.ActivatedBoostsListener); } }
    public bool hasActivatedBoostsListener { get { return HasComponent(GameStateComponentsLookup.ActivatedBoostsListener); } }

    public void AddActivatedBoostsListener(System.Collections.Generic.List<IActivatedBoostsListener> newValue) {
        var index = GameStateComponentsLookup.ActivatedBoostsListener;
        ActivatedBoostsListenerComponent component = CreateComponent<ActivatedBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActivatedBoostsListener(System.Collections.Generic.List<IActivatedBoostsListener> newValue) {
        var index = GameStateComponentsLookup.ActivatedBoostsListener;
        ActivatedBoostsListenerComponent component = CreateComponent<ActivatedBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActivatedBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.ActivatedBoostsListener);
    }

    /// <summary>
    /// Calling this twice with the same listener puts it in the list twice. One removal call later
    /// takes out only one of the two entries.
    /// </summary>
    public void AddActivatedBoostsListener(IActivatedBoostsListener value) {
        var listeners = hasActivatedBoostsListener
            ? activatedBoostsListener.value
            : new System.Collections.Generic.List<IActivatedBoostsListener>();
        listeners.Add(value);
        ReplaceActivatedBoostsListener(listeners);
    }

    /// <summary>
    /// If the list was swapped wholesale through ReplaceActivatedBoostsListener after a listener
    /// was added, removing that listener here finds nothing and only reports a replacement.
    /// </summary>
    public void RemoveActivatedBoostsListener(IActivatedBoostsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = activatedBoostsListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveActivatedBoostsListener();
        } else {
            ReplaceActivatedBoostsListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance used when this index's pool is empty. The field is readonly and the
    /// component has no data to modify.
    /// </summary>
    static readonly BlockDoublePieceScoreBoostComponent blockDoublePieceScoreBoostComponent = new BlockDoublePieceScoreBoostComponent();

    /// <summary>
    /// Presence alone is the state. The component has no fields, so true and false are the only
    /// answers this property gives.
    /// </summary>
    public bool isBlockDoublePieceScoreBoost {
        get { return HasComponent(GameStateComponentsLookup.BlockDoublePieceScoreBoost); }
        set {
            // Assigning the value the flag already has, such as true on an entity that carries it,
            // exits at this check without raising any entity event.
            if (value != isBlockDoublePieceScoreBoost) {
                var index = GameStateComponentsLookup.BlockDoublePieceScoreBoost;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockDoublePieceScoreBoostComponent;

                    // The added event fires here, after the instance has been chosen from the pool
                    // or the static field.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// List of IBlockDoublePieceScoreBoostListener entries, kept at its own index. Clearing the
    /// flag does not clear its listeners.
    /// </summary>
    public BlockDoublePieceScoreBoostListenerComponent blockDoublePieceScoreBoostListener { get { return (BlockDoublePieceScoreBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockDoublePieceScoreBoostListener); } }
    public bool hasBlockDoublePieceScoreBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockDoublePieceScoreBoostListener); } }

    public void AddBlockDoublePieceScoreBoostListener(System.Collections.Generic.List<IBlockDoublePieceScoreBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockDoublePieceScoreBoostListener;
        BlockDoublePieceScoreBoostListenerComponent component = CreateComponent<BlockDoublePieceScoreBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlockDoublePieceScoreBoostListener(System.Collections.Generic.List<IBlockDoublePieceScoreBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockDoublePieceScoreBoostListener;
        BlockDoublePieceScoreBoostListenerComponent component = CreateComponent<BlockDoublePieceScoreBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockDoublePieceScoreBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockDoublePieceScoreBoostListener);
    }

    /// <summary>
    /// Worked case: listeners a and b added in that order give [a, b]. The list keeps the order of
    /// the Add calls.
    /// </summary>
    public void AddBlockDoublePieceScoreBoostListener(IBlockDoublePieceScoreBoostListener value) {
        var listeners = hasBlockDoublePieceScoreBoostListener
            ? blockDoublePieceScoreBoostListener.value
            : new System.Collections.Generic.List<IBlockDoublePieceScoreBoostListener>();
        listeners.Add(value);
        ReplaceBlockDoublePieceScoreBoostListener(listeners);
    }

    /// <summary>
    /// Removing b from [a, b] leaves [a] and reports a replacement. Removing a next empties the
    /// list and, under the default flag, detaches the component.
    /// </summary>
    public void RemoveBlockDoublePieceScoreBoostListener(IBlockDoublePieceScoreBoostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = blockDoublePieceScoreBoostListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBlockDoublePieceScoreBoostListener();
        } else {
            ReplaceBlockDoublePieceScoreBoostListener(listeners);
        }
    }

    /// <summary>
    /// Static fallback instance for this flag, shared by every GameStateEntity.
    /// </summary>
    static readonly BlockPieceScoreBoostComponent blockPieceScoreBoostComponent = new BlockPieceScoreBoostComponent();

    /// <summary>
    /// Same compare-then-change setter as the other flags. The entity raises an event only when the
    /// flag actually flips.
    /// </summary>
    public bool isBlockPieceScoreBoost {
        get { return HasComponent(GameStateComponentsLookup.BlockPieceScoreBoost); }
        set {
            if (value != isBlockPieceScoreBoost) {
                var index = GameStateComponentsLookup.BlockPieceScoreBoost;
                if (value) {
                    // GetComponentPool returns the pool for this index; its Count tells whether a
                    // recycled instance is waiting.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockPieceScoreBoostComponent;

                    AddComponent(index, component);
                } else {
                    // After this call the instance sits in the pool. The next true assignment on
                    // any entity drawing from that pool can pop it again.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Listener list for this flag, at an index separate from the flag's own.
    /// </summary>
    public BlockPieceScoreBoostListenerComponent blockPieceScoreBoostListener { get { return (BlockPieceScoreBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener); } }
    public bool hasBlockPieceScoreBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener); } }

    public void AddBlockPieceScoreBoostListener(System.Collections.Generic.List<IBlockPieceScoreBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockPieceScoreBoostListener;
        BlockPieceScoreBoostListenerComponent component = CreateComponent<BlockPieceScoreBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlockPieceScoreBoostListener(System.Collections.Generic.List<IBlockPieceScoreBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockPieceScoreBoostListener;
        BlockPieceScoreBoostListenerComponent component = CreateComponent<BlockPieceScoreBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockPieceScoreBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener);
    }

    /// <summary>
    /// If the list was handed in earlier through AddBlockPieceScoreBoostListener(List), this
    /// appends to the caller's own list object, because the entity holds that reference.
    /// </summary>
    public void AddBlockPieceScoreBoostListener(IBlockPieceScoreBoostListener value) {
        var listeners = hasBlockPieceScoreBoostListener
            ? blockPieceScoreBoostListener.value
            : new System.Collections.Generic.List<IBlockPieceScoreBoostListener>();
        listeners.Add(value);
        ReplaceBlockPieceScoreBoostListener(listeners);
    }

    /// <summary>
    /// Passing removeComponentWhenEmpty as false is the way to keep an empty list attached. The
    /// component then reports present while holding no listeners.
    /// </summary>
    public void RemoveBlockPieceScoreBoostListener(IBlockPieceScoreBoostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = blockPieceScoreBoostListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBlockPieceScoreBoostListener();
        } else {
            ReplaceBlockPieceScoreBoostListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback instance; no per-entity copy is made.
    /// </summary>
    static readonly BlockScoreMultiplierBoostComponent blockScoreMultiplierBoostComponent = new BlockScoreMultiplierBoostComponent();

    /// <summary>
    /// Reading it on an entity that has no components gives false, since the answer comes only from
    /// HasComponent.
    /// </summary>
    public bool isBlockScoreMultiplierBoost {
        get { return HasComponent(GameStateComponentsLookup.BlockScoreMultiplierBoost); }
        set {
            // Only a real change passes this check: false to true adds, true to false removes.
            if (value != isBlockScoreMultiplierBoost) {
                var index = GameStateComponentsLookup.BlockScoreMultiplierBoost;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockScoreMultiplierBoostComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Listener list for this flag, kept at an index separate from the flag's own.
    /// </summary>
    public BlockScoreMultiplierBoostListenerComponent blockScoreMultiplierBoostListener { get { return (BlockScoreMultiplierBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener); } }
    public bool hasBlockScoreMultiplierBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener); } }

    public void AddBlockScoreMultiplierBoostListener(System.Collections.Generic.List<IBlockScoreMultiplierBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockScoreMultiplierBoostListener;
        BlockScoreMultiplierBoostListenerComponent component = CreateComponent<BlockScoreMultiplierBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlockScoreMultiplierBoostListener(System.Collections.Generic.List<IBlockScoreMultiplierBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockScoreMultiplierBoostListener;
        BlockScoreMultiplierBoostListenerComponent component = CreateComponent<BlockScoreMultiplierBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockScoreMultiplierBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener);
    }

    /// <summary>
    /// The list comes from the attached component when hasBlockScoreMultiplierBoostListener is
    /// true; otherwise a new one is made. The first listener therefore needs no earlier Add call.
    /// </summary>
    public void AddBlockScoreMultiplierBoostListener(IBlockScoreMultiplierBoostListener value) {
        var listeners = hasBlockScoreMultiplierBoostListener
            ? blockScoreMultiplierBoostListener.value
            : new System.Collections.Generic.List<IBlockScoreMultiplierBoostListener>();
        listeners.Add(value);
        ReplaceBlockScoreMultiplierBoostListener(listeners);
    }

    /// <summary>
    /// Requires the listener component. On a fresh entity this throws through the getter before the
    /// list is read.
    /// </summary>
    public void RemoveBlockScoreMultiplierBoostListener(IBlockScoreMultiplierBoostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = blockScoreMultiplierBoostListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBlockScoreMultiplierBoostListener();
        } else {
            ReplaceBlockScoreMultiplierBoostListener(listeners);
        }
    }

    static readonly BlockShuffleBoostComponent blockShuffleBoostComponent = new BlockShuffleBoostComponent();

    /// <summary>
    /// Once set true, this reads true until something assigns false or removes the component at
    /// this index.
    /// </summary>
    public bool isBlockShuffleBoost {
        get { return HasComponent(GameStateComponentsLookup.BlockShuffleBoost); }
        set {
            if (value != isBlockShuffleBoost) {
                var index = GameStateComponentsLookup.BlockShuffleBoost;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pool first, static instance second: the static one is added only when
                    // nothing has been recycled for this index.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockShuffleBoostComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// IBlockShuffleBoostListener entries live here. The flag and its list can each be present or
    /// absent independently.
    /// </summary>
    public BlockShuffleBoostListenerComponent blockShuffleBoostListener { get { return (BlockShuffleBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockShuffleBoostListener); } }
    public bool hasBlockShuffleBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockShuffleBoostListener); } }

    public void AddBlockShuffleBoostListener(System.Collections.Generic.List<IBlockShuffleBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockShuffleBoostListener;
        BlockShuffleBoostListenerComponent component = CreateComponent<BlockShuffleBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlockShuffleBoostListener(System.Collections.Generic.List<IBlockShuffleBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockShuffleBoostListener;
        BlockShuffleBoostListenerComponent component = CreateComponent<BlockShuffleBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockShuffleBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockShuffleBoostListener);
    }

    /// <summary>
    /// Replace hands the same list back wrapped in a new component instance. The old instance goes
    /// to the pool still referring to that list until it is reused and overwritten.
    /// </summary>
    public void AddBlockShuffleBoostListener(IBlockShuffleBoostListener value) {
        var listeners = hasBlockShuffleBoostListener
            ? blockShuffleBoostListener.value
            : new System.Collections.Generic.List<IBlockShuffleBoostListener>();
        listeners.Add(value);
        ReplaceBlockShuffleBoostListener(listeners);
    }

    /// <summary>
    /// Trace: [a, b, c] minus b gives [a, c]. Replace keeps the component attached because the list
    /// is not empty.
    /// </summary>
    public void RemoveBlockShuffleBoostListener(IBlockShuffleBoostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = blockShuffleBoostListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBlockShuffleBoostListener();
        } else {
            ReplaceBlockShuffleBoostListener(listeners);
        }
    }

    /// <summary>
    /// Two ints, x and y, read together through board. This class has no listener list for this
    /// component.
    /// </summary>
    public BoardComponent board { get { return (BoardComponent)GetComponent(GameStateComponentsLookup.Board); } }
    public bool hasBoard { get { return HasComponent(GameStateComponentsLookup.Board); } }

    /// <summary>
    /// Both coordinates are written before AddComponent, so the added event never sees a half-set
    /// board. No range check applies to x or y; zero or negative values are stored as given.
    /// </summary>
    public void AddBoard(int newX, int newY) {
        var index = GameStateComponentsLookup.Board;
        BoardComponent component = CreateComponent<BoardComponent>(index);
        component.x = newX;
        component.y = newY;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both fields must be passed even to change one. To set y to 9 and keep x, pass board.x as the
    /// first argument; it is read before the old component is replaced.
    /// </summary>
    public void ReplaceBoard(int newX, int newY) {
        var index = GameStateComponentsLookup.Board;
        // Both fields are assigned, so a pooled instance that held another board's x and y never
        // leaks its old numbers.
        BoardComponent component = CreateComponent<BoardComponent>(index);
        component.x = newX;
        component.y = newY;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas if no board is attached.
    /// </summary>
    public void RemoveBoard() {
        RemoveComponent(GameStateComponentsLookup.Board);
    }

    /// <summary>
    /// Three ints: startAmount, amount and targetAmount. No ordering between them is enforced here,
    /// so amount may be below startAmount or above targetAmount.
    /// </summary>
    public BoosterAchievementComponent boosterAchievement { get { return (BoosterAchievementComponent)GetComponent(GameStateComponentsLookup.BoosterAchievement); } }
    public bool hasBoosterAchievement { get { return HasComponent(GameStateComponentsLookup.BoosterAchievement); } }

    /// <summary>
    /// Example: AddBoosterAchievement(0, 0, 5) attaches a component reading startAmount 0, amount 0
    /// and targetAmount 5.
    /// </summary>
    public void AddBoosterAchievement(int newStartAmount, int newAmount, int newTargetAmount) {
        var index = GameStateComponentsLookup.BoosterAchievement;
        BoosterAchievementComponent component = CreateComponent<BoosterAchievementComponent>(index);
        component.startAmount = newStartAmount;
        component.amount = newAmount;
        component.targetAmount = newTargetAmount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Advancing one field means passing the other two unchanged, e.g.
    /// ReplaceBoosterAchievement(b.startAmount, b.amount + 1, b.targetAmount) with b read from
    /// boosterAchievement first. The replacement is a new instance, so b still refers to the old,
    /// now pooled one.
    /// </summary>
    public void ReplaceBoosterAchievement(int newStartAmount, int newAmount, int newTargetAmount) {
        var index = GameStateComponentsLookup.BoosterAchievement;
        BoosterAchievementComponent component = CreateComponent<BoosterAchievementComponent>(index);
        component.startAmount = newStartAmount;
        component.amount = newAmount;
        component.targetAmount = newTargetAmount;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws if absent; the three numbers go with the component.
    /// </summary>
    public void RemoveBoosterAchievement() {
        RemoveComponent(GameStateComponentsLookup.BoosterAchievement);
    }

    /// <summary>
    /// Holds a BoostType value. Any enum value passed in is stored, including one cast from an int
    /// outside the named members.
    /// </summary>
    public BoosterTutorialStateComponent boosterTutorialState { get { return (BoosterTutorialStateComponent)GetComponent(GameStateComponentsLookup.BoosterTutorialState); } }
    public bool hasBoosterTutorialState { get { return HasComponent(GameStateComponentsLookup.BoosterTutorialState); } }

    /// <summary>
    /// Adding while present throws in Entitas. Replace switches between BoostType values on an
    /// entity that already has one.
    /// </summary>
    public void AddBoosterTutorialState(BoostType newValue) {
        var index = GameStateComponentsLookup.BoosterTutorialState;
        BoosterTutorialStateComponent component = CreateComponent<BoosterTutorialStateComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBoosterTutorialState(BoostType newValue) {
        var index = GameStateComponentsLookup.BoosterTutorialState;
        BoosterTutorialStateComponent component = CreateComponent<BoosterTutorialStateComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal is the way to express that no value is set, because a BoostType field always holds
    /// some value.
    /// </summary>
    public void RemoveBoosterTutorialState() {
        RemoveComponent(GameStateComponentsLookup.BoosterTutorialState);
    }

    /// <summary>
    /// Fallback instance for CheckGameOverComponent, shared across entities.
    /// </summary>
    static readonly CheckGameOverComponent checkGameOverComponent = new CheckGameOverComponent();

    /// <summary>
    /// CheckGameOverComponent carries no Event attribute, so no listener block follows this
    /// property.
    /// </summary>
    public bool isCheckGameOver {
        get { return HasComponent(GameStateComponentsLookup.CheckGameOver); }
        set {
            // A second true on an entity that is already flagged leaves the entity untouched.
            if (value != isCheckGameOver) {
                var index = GameStateComponentsLookup.CheckGameOver;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : checkGameOverComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Three ints: minLength, amount and targetAmount. This class has no listener list for it.
    /// </summary>
    public ConnectAchievementComponent connectAchievement { get { return (ConnectAchievementComponent)GetComponent(GameStateComponentsLookup.ConnectAchievement); } }
    public bool hasConnectAchievement { get { return HasComponent(GameStateComponentsLookup.ConnectAchievement); } }

    /// <summary>
    /// No range checks: a minLength of zero, or an amount above targetAmount, is stored as given.
    /// </summary>
    public void AddConnectAchievement(int newMinLength, int newAmount, int newTargetAmount) {
        var index = GameStateComponentsLookup.ConnectAchievement;
        ConnectAchievementComponent component = CreateComponent<ConnectAchievementComponent>(index);
        component.minLength = newMinLength;
        component.amount = newAmount;
        component.targetAmount = newTargetAmount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: a component reading (3, 4, 10) becomes (3, 5, 10) after
    /// ReplaceConnectAchievement(c.minLength, c.amount + 1, c.targetAmount), with c read first.
    /// </summary>
    public void ReplaceConnectAchievement(int newMinLength, int newAmount, int newTargetAmount) {
        var index = GameStateComponentsLookup.ConnectAchievement;
        ConnectAchievementComponent component = CreateComponent<ConnectAchievementComponent>(index);
        component.minLength = newMinLength;
        component.amount = newAmount;
        component.targetAmount = newTargetAmount;
        ReplaceComponent(index, component);
    }

    public void RemoveConnectAchievement() {
        RemoveComponent(GameStateComponentsLookup.ConnectAchievement);
    }

    /// <summary>
    /// Three fields: value, startValue and autoDestroy. The two ints are independent, and neither
    /// is clamped to the other.
    /// </summary>
    public CooldownComponent cooldown { get { return (CooldownComponent)GetComponent(GameStateComponentsLookup.Cooldown); } }
    public bool hasCooldown { get { return HasComponent(GameStateComponentsLookup.Cooldown); } }

    /// <summary>
    /// All three fields are set before the add event. This includes autoDestroy, so a pooled
    /// instance's earlier bool is never carried over.
    /// </summary>
    public void AddCooldown(int newValue, int newStartValue, bool newAutoDestroy) {
        var index = GameStateComponentsLookup.Cooldown;
        CooldownComponent component = CreateComponent<CooldownComponent>(index);
        component.value = newValue;
        component.startValue = newStartValue;
        component.autoDestroy = newAutoDestroy;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call writes all three fields, so counting down means passing startValue and autoDestroy
    /// through unchanged, e.g. from (5, 5, true) to (4, 5, true).
    /// </summary>
    public void ReplaceCooldown(int newValue, int newStartValue, bool newAutoDestroy) {
        var index = GameStateComponentsLookup.Cooldown;
        CooldownComponent component = CreateComponent<CooldownComponent>(index);
        component.value = newValue;
        component.startValue = newStartValue;
        component.autoDestroy = newAutoDestroy;
        ReplaceComponent(index, component);
    }

    public void RemoveCooldown() {
        RemoveComponent(GameStateComponentsLookup.Cooldown);
    }

    /// <summary>
    /// Listener list for the cooldown. It survives removal of the Cooldown component because it
    /// sits at a separate index.
    /// </summary>
    public CooldownListenerComponent cooldownListener { get { return (CooldownListenerComponent)GetComponent(GameStateComponentsLookup.CooldownListener); } }
    public bool hasCooldownListener { get { return HasComponent(GameStateComponentsLookup.CooldownListener); } }

    public void AddCooldownListener(System.Collections.Generic.List<ICooldownListener> newValue) {
        var index = GameStateComponentsLookup.CooldownListener;
        CooldownListenerComponent component = CreateComponent<CooldownListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCooldownListener(System.Collections.Generic.List<ICooldownListener> newValue) {
        var index = GameStateComponentsLookup.CooldownListener;
        CooldownListenerComponent component = CreateComponent<CooldownListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCooldownListener() {
        RemoveComponent(GameStateComponentsLookup.CooldownListener);
    }

    /// <summary>
    /// The same list object stays attached across every single-listener add, so a reference taken
    /// earlier from cooldownListener.value sees later additions.
    /// </summary>
    public void AddCooldownListener(ICooldownListener value) {
        var listeners = hasCooldownListener
            ? cooldownListener.value
            : new System.Collections.Generic.List<ICooldownListener>();
        listeners.Add(value);
        ReplaceCooldownListener(listeners);
    }

    /// <summary>
    /// With [a] and removeComponentWhenEmpty true, removing a detaches the list component.
    /// hasCooldownListener then reads false, and the getter must not be read.
    /// </summary>
    public void RemoveCooldownListener(ICooldownListener value, bool removeComponentWhenEmpty = true) {
        var listeners = cooldownListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCooldownListener();
        } else {
            ReplaceCooldownListener(listeners);
        }
    }

    /// <summary>
    /// A BigInteger, so the link score cannot overflow however large it grows. Because BigInteger
    /// is a struct, the number is copied into the field on each set.
    /// </summary>
    public CurrentLinkScoreComponent currentLinkScore { get { return (CurrentLinkScoreComponent)GetComponent(GameStateComponentsLookup.CurrentLinkScore); } }
    public bool hasCurrentLinkScore { get { return HasComponent(GameStateComponentsLookup.CurrentLinkScore); } }

    /// <summary>
    /// Example: AddCurrentLinkScore(120) stores 120 on a fresh component. A second Add while one is
    /// attached throws in Entitas.
    /// </summary>
    public void AddCurrentLinkScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScore;
        CurrentLinkScoreComponent component = CreateComponent<CurrentLinkScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with the same number still swaps in a new instance, so a replacement is reported
    /// even when the score did not change.
    /// </summary>
    public void ReplaceCurrentLinkScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScore;
        CurrentLinkScoreComponent component = CreateComponent<CurrentLinkScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal is a different state from a score of zero: hasCurrentLinkScore turns false. A
    /// separate CurrentLinkScoreRemovedListener list sits below.
    /// </summary>
    public void RemoveCurrentLinkScore() {
        RemoveComponent(GameStateComponentsLookup.CurrentLinkScore);
    }

    /// <summary>
    /// Listener list typed ICurrentLinkScoreListener. The removed-listener list for this component
    /// is a separate component.
    /// </summary>
    public CurrentLinkScoreListenerComponent currentLinkScoreListener { get { return (CurrentLinkScoreListenerComponent)GetComponent(GameStateComponentsLookup.CurrentLinkScoreListener); } }
    public bool hasCurrentLinkScoreListener { get { return HasComponent(GameStateComponentsLookup.CurrentLinkScoreListener); } }

    public void AddCurrentLinkScoreListener(System.Collections.Generic.List<ICurrentLinkScoreListener> newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScoreListener;
        CurrentLinkScoreListenerComponent component = CreateComponent<CurrentLinkScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentLinkScoreListener(System.Collections.Generic.List<ICurrentLinkScoreListener> newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScoreListener;
        CurrentLinkScoreListenerComponent component = CreateComponent<CurrentLinkScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentLinkScoreListener() {
        RemoveComponent(GameStateComponentsLookup.CurrentLinkScoreListener);
    }

    /// <summary>
    /// Adding here does not add to the removed-listener list. A listener meant for both must also
    /// go through AddCurrentLinkScoreRemovedListener.
    /// </summary>
    public void AddCurrentLinkScoreListener(ICurrentLinkScoreListener value) {
        var listeners = hasCurrentLinkScoreListener
            ? currentLinkScoreListener.value
            : new System.Collections.Generic.List<ICurrentLinkScoreListener>();
        listeners.Add(value);
        ReplaceCurrentLinkScoreListener(listeners);
    }

    /// <summary>
    /// Removing here leaves any entry for the same object in the removed-listener list untouched.
    /// </summary>
    public void RemoveCurrentLinkScoreListener(ICurrentLinkScoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = currentLinkScoreListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCurrentLinkScoreListener();
        } else {
            ReplaceCurrentLinkScoreListener(listeners);
        }
    }

    /// <summary>
    /// Second listener list for CurrentLinkScore, typed ICurrentLinkScoreRemovedListener and
    /// attached at its own index.
    /// </summary>
    public CurrentLinkScoreRemovedListenerComponent currentLinkScoreRemovedListener { get { return (CurrentLinkScoreRemovedListenerComponent)GetComponent(GameStateComponentsLookup.CurrentLinkScoreRemovedListener); } }
    public bool hasCurrentLinkScoreRemovedListener { get { return HasComponent(GameStateComponentsLookup.CurrentLinkScoreRemovedListener); } }

    public void AddCurrentLinkScoreRemovedListener(System.Collections.Generic.List<ICurrentLinkScoreRemovedListener> newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScoreRemovedListener;
        CurrentLinkScoreRemovedListenerComponent component = CreateComponent<CurrentLinkScoreRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentLinkScoreRemovedListener(System.Collections.Generic.List<ICurrentLinkScoreRemovedListener> newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScoreRemovedListener;
        CurrentLinkScoreRemovedListenerComponent component = CreateComponent<CurrentLinkScoreRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentLinkScoreRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.CurrentLinkScoreRemovedListener);
    }

    /// <summary>
    /// Trace: on an entity without this list, adding r gives [r], attached through Replace; adding
    /// s then gives [r, s] in the same list object.
    /// </summary>
    public void AddCurrentLinkScoreRemovedListener(ICurrentLinkScoreRemovedListener value) {
        var listeners = hasCurrentLinkScoreRemovedListener
            ? currentLinkScoreRemovedListener.value
            : new System.Collections.Generic.List<ICurrentLinkScoreRemovedListener>();
        listeners.Add(value);
        ReplaceCurrentLinkScoreRemovedListener(listeners);
    }

    /// <summary>
    /// Throws through the getter if the removed-listener list was never attached, or was already
    /// removed under the default flag.
    /// </summary>
    public void RemoveCurrentLinkScoreRemovedListener(ICurrentLinkScoreRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = currentLinkScoreRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCurrentLinkScoreRemovedListener();
        } else {
            ReplaceCurrentLinkScoreRemovedListener(listeners);
        }
    }

    /// <summary>
    /// An int index with no range check; negative numbers are stored as given.
    /// </summary>
    public CurrentTutorialStepComponent currentTutorialStep { get { return (CurrentTutorialStepComponent)GetComponent(GameStateComponentsLookup.CurrentTutorialStep); } }
    public bool hasCurrentTutorialStep { get { return HasComponent(GameStateComponentsLookup.CurrentTutorialStep); } }

    /// <summary>
    /// Example: AddCurrentTutorialStep(0) followed by ReplaceCurrentTutorialStep(1) moves the value
    /// from 0 to 1. Each step attaches a new component instance.
    /// </summary>
    public void AddCurrentTutorialStep(int newValue) {
        var index = GameStateComponentsLookup.CurrentTutorialStep;
        CurrentTutorialStepComponent component = CreateComponent<CurrentTutorialStepComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentTutorialStep(int newValue) {
        var index = GameStateComponentsLookup.CurrentTutorialStep;
        CurrentTutorialStepComponent component = CreateComponent<CurrentTutorialStepComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// After removal, the step index is gone and the getter must not be read until a new Add or
    /// Replace.
    /// </summary>
    public void RemoveCurrentTutorialStep() {
        RemoveComponent(GameStateComponentsLookup.CurrentTutorialStep);
    }

    /// <summary>
    /// This class has a set-listener list for the step but no removed-listener list for it.
    /// </summary>
    public CurrentTutorialStepListenerComponent currentTutorialStepListener { get { return (CurrentTutorialStepListenerComponent)GetComponent(GameStateComponentsLookup.CurrentTutorialStepListener); } }
    public bool hasCurrentTutorialStepListener { get { return HasComponent(GameStateComponentsLookup.CurrentTutorialStepListener); } }

    public void AddCurrentTutorialStepListener(System.Collections.Generic.List<ICurrentTutorialStepListener> newValue) {
        var index = GameStateComponentsLookup.CurrentTutorialStepListener;
        CurrentTutorialStepListenerComponent component = CreateComponent<CurrentTutorialStepListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentTutorialStepListener(System.Collections.Generic.List<ICurrentTutorialStepListener> newValue) {
        var index = GameStateComponentsLookup.CurrentTutorialStepListener;
        CurrentTutorialStepListenerComponent component = CreateComponent<CurrentTutorialStepListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentTutorialStepListener() {
        RemoveComponent(GameStateComponentsLookup.CurrentTutorialStepListener);
    }

    public void AddCurrentTutorialStepListener(ICurrentTutorialStepListener value) {
        var listeners = hasCurrentTutorialStepListener
            ? currentTutorialStepListener.value
            : new System.Collections.Generic.List<ICurrentTutorialStepListener>();
        listeners.Add(value);
        ReplaceCurrentTutorialStepListener(listeners);
    }

    /// <summary>
    /// Removing the only entry with removeComponentWhenEmpty false keeps an empty list attached, so
    /// hasCurrentTutorialStepListener stays true.
    /// </summary>
    public void RemoveCurrentTutorialStepListener(ICurrentTutorialStepListener value, bool removeComponentWhenEmpty = true) {
        var listeners = currentTutorialStepListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCurrentTutorialStepListener();
        } else {
            ReplaceCurrentTutorialStepListener(listeners);
        }
    }

    /// <summary>
    /// Fallback instance for the Destroyed flag.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// No DestroyedListener block follows this flag. GameStateDestroyedListener, further down, is a
    /// separate listener list.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameStateComponentsLookup.Destroyed); }
        set {
            // Setting true twice does not add twice, because the comparison stops the second call.
            if (value != isDestroyed) {
                var index = GameStateComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly DoublePieceScoreBoostInfoSeenComponent doublePieceScoreBoostInfoSeenComponent = new DoublePieceScoreBoostInfoSeenComponent();

    /// <summary>
    /// Presence flag. Reading it never throws, unlike the value getters, because it calls
    /// HasComponent rather than GetComponent.
    /// </summary>
    public bool isDoublePieceScoreBoostInfoSeen {
        get { return HasComponent(GameStateComponentsLookup.DoublePieceScoreBoostInfoSeen); }
        set {
            // The setter goes on only if the flag actually flips, which keeps AddComponent from
            // running on an entity that already has it.
            if (value != isDoublePieceScoreBoostInfoSeen) {
                var index = GameStateComponentsLookup.DoublePieceScoreBoostInfoSeen;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : doublePieceScoreBoostInfoSeenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Listener list typed IDoublePieceScoreBoostInfoSeenListener, at its own index.
    /// </summary>
    public DoublePieceScoreBoostInfoSeenListenerComponent doublePieceScoreBoostInfoSeenListener { get { return (DoublePieceScoreBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.DoublePieceScoreBoostInfoSeenListener); } }
    public bool hasDoublePieceScoreBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.DoublePieceScoreBoostInfoSeenListener); } }

    public void AddDoublePieceScoreBoostInfoSeenListener(System.Collections.Generic.List<IDoublePieceScoreBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.DoublePieceScoreBoostInfoSeenListener;
        DoublePieceScoreBoostInfoSeenListenerComponent component = CreateComponent<DoublePieceScoreBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDoublePieceScoreBoostInfoSeenListener(System.Collections.Generic.List<IDoublePieceScoreBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.DoublePieceScoreBoostInfoSeenListener;
        DoublePieceScoreBoostInfoSeenListenerComponent component = CreateComponent<DoublePieceScoreBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDoublePieceScoreBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.DoublePieceScoreBoostInfoSeenListener);
    }

    /// <summary>
    /// Order of work: the first call creates the list, each later call appends to it, and every
    /// call ends with a Replace.
    /// </summary>
    public void AddDoublePieceScoreBoostInfoSeenListener(IDoublePieceScoreBoostInfoSeenListener value) {
        var listeners = hasDoublePieceScoreBoostInfoSeenListener
            ? doublePieceScoreBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IDoublePieceScoreBoostInfoSeenListener>();
        listeners.Add(value);
        ReplaceDoublePieceScoreBoostInfoSeenListener(listeners);
    }

    /// <summary>
    /// If value is not in the list, nothing is removed. The list's count alone decides whether the
    /// component is dropped or replaced.
    /// </summary>
    public void RemoveDoublePieceScoreBoostInfoSeenListener(IDoublePieceScoreBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var listeners = doublePieceScoreBoostInfoSeenListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDoublePieceScoreBoostInfoSeenListener();
        } else {
            ReplaceDoublePieceScoreBoostInfoSeenListener(listeners);
        }
    }

    static readonly DoublePieceScoreBoostNoAdAvailableComponent doublePieceScoreBoostNoAdAvailableComponent = new DoublePieceScoreBoostNoAdAvailableComponent();

    /// <summary>
    /// Another presence flag. Assigning it the value it already has raises no entity event.
    /// </summary>
    public bool isDoublePieceScoreBoostNoAdAvailable {
        get { return HasComponent(GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailable); }
        set {
            if (value != isDoublePieceScoreBoostNoAdAvailable) {
                var index = GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailable;
                if (value) {
                    // The pool check comes before the static fallback; while a recycled instance
                    // is available, the static one stays unused.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : doublePieceScoreBoostNoAdAvailableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public DoublePieceScoreBoostNoAdAvailableListenerComponent doublePieceScoreBoostNoAdAvailableListener { get { return (DoublePieceScoreBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailableListener); } }
    public bool hasDoublePieceScoreBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailableListener); } }

    public void AddDoublePieceScoreBoostNoAdAvailableListener(System.Collections.Generic.List<IDoublePieceScoreBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailableListener;
        DoublePieceScoreBoostNoAdAvailableListenerComponent component = CreateComponent<DoublePieceScoreBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDoublePieceScoreBoostNoAdAvailableListener(System.Collections.Generic.List<IDoublePieceScoreBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailableListener;
        DoublePieceScoreBoostNoAdAvailableListenerComponent component = CreateComponent<DoublePieceScoreBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDoublePieceScoreBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.DoublePieceScoreBoostNoAdAvailableListener);
    }

    /// <summary>
    /// The list built on first use belongs to the entity from then on. This method keeps no other
    /// reference to it.
    /// </summary>
    public void AddDoublePieceScoreBoostNoAdAvailableListener(IDoublePieceScoreBoostNoAdAvailableListener value) {
        var listeners = hasDoublePieceScoreBoostNoAdAvailableListener
            ? doublePieceScoreBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IDoublePieceScoreBoostNoAdAvailableListener>();
        listeners.Add(value);
        ReplaceDoublePieceScoreBoostNoAdAvailableListener(listeners);
    }

    /// <summary>
    /// Removing c from [a, b] finds nothing, leaves [a, b], and still calls Replace.
    /// </summary>
    public void RemoveDoublePieceScoreBoostNoAdAvailableListener(IDoublePieceScoreBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var listeners = doublePieceScoreBoostNoAdAvailableListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDoublePieceScoreBoostNoAdAvailableListener();
        } else {
            ReplaceDoublePieceScoreBoostNoAdAvailableListener(listeners);
        }
    }

    static readonly DoublePieceScoreBoostUnlockedComponent doublePieceScoreBoostUnlockedComponent = new DoublePieceScoreBoostUnlockedComponent();

    /// <summary>
    /// Reads presence. No bool is stored that could go stale; the answer is computed from the
    /// entity on each read.
    /// </summary>
    public bool isDoublePieceScoreBoostUnlocked {
        get { return HasComponent(GameStateComponentsLookup.DoublePieceScoreBoostUnlocked); }
        set {
            if (value != isDoublePieceScoreBoostUnlocked) {
                var index = GameStateComponentsLookup.DoublePieceScoreBoostUnlocked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : doublePieceScoreBoostUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public DoublePieceScoreBoostUnlockedListenerComponent doublePieceScoreBoostUnlockedListener { get { return (DoublePieceScoreBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.DoublePieceScoreBoostUnlockedListener); } }
    public bool hasDoublePieceScoreBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.DoublePieceScoreBoostUnlockedListener); } }

    public void AddDoublePieceScoreBoostUnlockedListener(System.Collections.Generic.List<IDoublePieceScoreBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.DoublePieceScoreBoostUnlockedListener;
        DoublePieceScoreBoostUnlockedListenerComponent component = CreateComponent<DoublePieceScoreBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDoublePieceScoreBoostUnlockedListener(System.Collections.Generic.List<IDoublePieceScoreBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.DoublePieceScoreBoostUnlockedListener;
        DoublePieceScoreBoostUnlockedListenerComponent component = CreateComponent<DoublePieceScoreBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDoublePieceScoreBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.DoublePieceScoreBoostUnlockedListener);
    }

    /// <summary>
    /// Listener a added twice gives [a, a]. Taking it out completely needs two calls to the remove
    /// helper.
    /// </summary>
    public void AddDoublePieceScoreBoostUnlockedListener(IDoublePieceScoreBoostUnlockedListener value) {
        var listeners = hasDoublePieceScoreBoostUnlockedListener
            ? doublePieceScoreBoostUnlockedListener.value
            : new System.Collections.Generic.List<IDoublePieceScoreBoostUnlockedListener>();
        listeners.Add(value);
        ReplaceDoublePieceScoreBoostUnlockedListener(listeners);
    }

    /// <summary>
    /// From [a, a], one call leaves [a] and replaces. A second call empties the list and, under the
    /// default flag, detaches it.
    /// </summary>
    public void RemoveDoublePieceScoreBoostUnlockedListener(IDoublePieceScoreBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = doublePieceScoreBoostUnlockedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDoublePieceScoreBoostUnlockedListener();
        } else {
            ReplaceDoublePieceScoreBoostUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// Holds one bool, silent. Presence of the component is the paused state, and silent can be
    /// read only while the component is attached.
    /// </summary>
    public GamePausedComponent gamePaused { get { return (GamePausedComponent)GetComponent(GameStateComponentsLookup.GamePaused); } }
    public bool hasGamePaused { get { return HasComponent(GameStateComponentsLookup.GamePaused); } }

    /// <summary>
    /// Pausing adds the component. Pausing again while already paused throws in Entitas, so a
    /// change of silent on a paused entity goes through ReplaceGamePaused.
    /// </summary>
    public void AddGamePaused(bool newSilent) {
        var index = GameStateComponentsLookup.GamePaused;
        GamePausedComponent component = CreateComponent<GamePausedComponent>(index);
        component.silent = newSilent;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: from silent true, ReplaceGamePaused(false) keeps the entity paused and reports a
    /// replacement, not an add.
    /// </summary>
    public void ReplaceGamePaused(bool newSilent) {
        var index = GameStateComponentsLookup.GamePaused;
        GamePausedComponent component = CreateComponent<GamePausedComponent>(index);
        component.silent = newSilent;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Resuming means removal: hasGamePaused turns false and the entity raises its removed event.
    /// Throws when the game is not paused.
    /// </summary>
    public void RemoveGamePaused() {
        RemoveComponent(GameStateComponentsLookup.GamePaused);
    }

    /// <summary>
    /// Listener list typed IGamePausedListener. The GamePausedRemovedListener list is a separate
    /// component.
    /// </summary>
    public GamePausedListenerComponent gamePausedListener { get { return (GamePausedListenerComponent)GetComponent(GameStateComponentsLookup.GamePausedListener); } }
    public bool hasGamePausedListener { get { return HasComponent(GameStateComponentsLookup.GamePausedListener); } }

    public void AddGamePausedListener(System.Collections.Generic.List<IGamePausedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedListener;
        GamePausedListenerComponent component = CreateComponent<GamePausedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGamePausedListener(System.Collections.Generic.List<IGamePausedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedListener;
        GamePausedListenerComponent component = CreateComponent<GamePausedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGamePausedListener() {
        RemoveComponent(GameStateComponentsLookup.GamePausedListener);
    }

    public void AddGamePausedListener(IGamePausedListener value) {
        var listeners = hasGamePausedListener
            ? gamePausedListener.value
            : new System.Collections.Generic.List<IGamePausedListener>();
        listeners.Add(value);
        ReplaceGamePausedListener(listeners);
    }

    /// <summary>
    /// Dropping an entry here leaves the removed-listener list as it was.
    /// </summary>
    public void RemoveGamePausedListener(IGamePausedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gamePausedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGamePausedListener();
        } else {
            ReplaceGamePausedListener(listeners);
        }
    }

    /// <summary>
    /// Separate list typed IGamePausedRemovedListener. Whether it is attached does not depend on
    /// whether the game is currently paused.
    /// </summary>
    public GamePausedRemovedListenerComponent gamePausedRemovedListener { get { return (GamePausedRemovedListenerComponent)GetComponent(GameStateComponentsLookup.GamePausedRemovedListener); } }
    public bool hasGamePausedRemovedListener { get { return HasComponent(GameStateComponentsLookup.GamePausedRemovedListener); } }

    public void AddGamePausedRemovedListener(System.Collections.Generic.List<IGamePausedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedRemovedListener;
        GamePausedRemovedListenerComponent component = CreateComponent<GamePausedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGamePausedRemovedListener(System.Collections.Generic.List<IGamePausedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedRemovedListener;
        GamePausedRemovedListenerComponent component = CreateComponent<GamePausedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGamePausedRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.GamePausedRemovedListener);
    }

    /// <summary>
    /// Trace: adding r to an entity without this list creates [r] and attaches it through Replace.
    /// </summary>
    public void AddGamePausedRemovedListener(IGamePausedRemovedListener value) {
        var listeners = hasGamePausedRemovedListener
            ? gamePausedRemovedListener.value
            : new System.Collections.Generic.List<IGamePausedRemovedListener>();
        listeners.Add(value);
        ReplaceGamePausedRemovedListener(listeners);
    }

    /// <summary>
    /// When the last entry is removed under the default flag, this list component is detached
    /// altogether.
    /// </summary>
    public void RemoveGamePausedRemovedListener(IGamePausedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gamePausedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGamePausedRemovedListener();
        } else {
            ReplaceGamePausedRemovedListener(listeners);
        }
    }

    /// <summary>
    /// A listener list typed IGameStateDestroyedListener. It is separate from the isDestroyed flag
    /// and has no value accessor of its own in this class.
    /// </summary>
    public GameStateDestroyedListenerComponent gameStateDestroyedListener { get { return (GameStateDestroyedListenerComponent)GetComponent(GameStateComponentsLookup.GameStateDestroyedListener); } }
    public bool hasGameStateDestroyedListener { get { return HasComponent(GameStateComponentsLookup.GameStateDestroyedListener); } }

    /// <summary>
    /// Stores the caller's list by reference, so later edits to that list are visible through
    /// gameStateDestroyedListener.value.
    /// </summary>
    public void AddGameStateDestroyedListener(System.Collections.Generic.List<IGameStateDestroyedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateDestroyedListener;
        GameStateDestroyedListenerComponent component = CreateComponent<GameStateDestroyedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameStateDestroyedListener(System.Collections.Generic.List<IGameStateDestroyedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateDestroyedListener;
        GameStateDestroyedListenerComponent component = CreateComponent<GameStateDestroyedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameStateDestroyedListener() {
        RemoveComponent(GameStateComponentsLookup.GameStateDestroyedListener);
    }

    /// <summary>
    /// Creates [a] on first use and appends afterwards. Each call ends with Replace, so the
    /// component is attached from the first call on.
    /// </summary>
    public void AddGameStateDestroyedListener(IGameStateDestroyedListener value) {
        var listeners = hasGameStateDestroyedListener
            ? gameStateDestroyedListener.value
            : new System.Collections.Generic.List<IGameStateDestroyedListener>();
        listeners.Add(value);
        ReplaceGameStateDestroyedListener(listeners);
    }

    /// <summary>
    /// Throws through the getter if the list is not attached.
    /// </summary>
    public void RemoveGameStateDestroyedListener(IGameStateDestroyedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameStateDestroyedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameStateDestroyedListener();
        } else {
            ReplaceGameStateDestroyedListener(listeners);
        }
    }

    /// <summary>
    /// Two floats, startRank and targetRank. No ordering between them is enforced, so targetRank
    /// may be below, equal to or above startRank.
    /// </summary>
    public GlobalRankAchievementComponent globalRankAchievement { get { return (GlobalRankAchievementComponent)GetComponent(GameStateComponentsLookup.GlobalRankAchievement); } }
    public bool hasGlobalRankAchievement { get { return HasComponent(GameStateComponentsLookup.GlobalRankAchievement); } }

    /// <summary>
    /// Example: AddGlobalRankAchievement(0.5f, 0.1f) stores both floats exactly as given.
    /// </summary>
    public void AddGlobalRankAchievement(float newStartRank, float newTargetRank) {
        var index = GameStateComponentsLookup.GlobalRankAchievement;
        GlobalRankAchievementComponent component = CreateComponent<GlobalRankAchievementComponent>(index);
        component.startRank = newStartRank;
        component.targetRank = newTargetRank;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both floats must be passed on each replace. Changing only targetRank means passing
    /// globalRankAchievement.startRank as the first argument.
    /// </summary>
    public void ReplaceGlobalRankAchievement(float newStartRank, float newTargetRank) {
        var index = GameStateComponentsLookup.GlobalRankAchievement;
        GlobalRankAchievementComponent component = CreateComponent<GlobalRankAchievementComponent>(index);
        component.startRank = newStartRank;
        component.targetRank = newTargetRank;
        ReplaceComponent(index, component);
    }

    public void RemoveGlobalRankAchievement() {
        RemoveComponent(GameStateComponentsLookup.GlobalRankAchievement);
    }

    /// <summary>
    /// A single float. NaN and infinities are stored unchanged, since no check is made.
    /// </summary>
    public GlobalRankComponent globalRank { get { return (GlobalRankComponent)GetComponent(GameStateComponentsLookup.GlobalRank); } }
    public bool hasGlobalRank { get { return HasComponent(GameStateComponentsLookup.GlobalRank); } }

    public void AddGlobalRank(float newValue) {
        var index = GameStateComponentsLookup.GlobalRank;
        GlobalRankComponent component = CreateComponent<GlobalRankComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each Replace swaps in a new instance, so a replacement is reported even when the float is
    /// unchanged.
    /// </summary>
    public void ReplaceGlobalRank(float newValue) {
        var index = GameStateComponentsLookup.GlobalRank;
        GlobalRankComponent component = CreateComponent<GlobalRankComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGlobalRank() {
        RemoveComponent(GameStateComponentsLookup.GlobalRank);
    }

    public GlobalRankListenerComponent globalRankListener { get { return (GlobalRankListenerComponent)GetComponent(GameStateComponentsLookup.GlobalRankListener); } }
    public bool hasGlobalRankListener { get { return HasComponent(GameStateComponentsLookup.GlobalRankListener); } }

    public void AddGlobalRankListener(System.Collections.Generic.List<IGlobalRankListener> newValue) {
        var index = GameStateComponentsLookup.GlobalRankListener;
        GlobalRankListenerComponent component = CreateComponent<GlobalRankListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGlobalRankListener(System.Collections.Generic.List<IGlobalRankListener> newValue) {
        var index = GameStateComponentsLookup.GlobalRankListener;
        GlobalRankListenerComponent component = CreateComponent<GlobalRankListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGlobalRankListener() {
        RemoveComponent(GameStateComponentsLookup.GlobalRankListener);
    }

    /// <summary>
    /// The same list object passes from the old component instance to the new one on each Replace,
    /// so no listener is lost when the component is swapped.
    /// </summary>
    public void AddGlobalRankListener(IGlobalRankListener value) {
        var listeners = hasGlobalRankListener
            ? globalRankListener.value
            : new System.Collections.Generic.List<IGlobalRankListener>();
        listeners.Add(value);
        ReplaceGlobalRankListener(listeners);
    }

    /// <summary>
    /// Edge case: an attached but empty list, left by an earlier call with removeComponentWhenEmpty
    /// false, finds nothing to remove. Under the default flag the component is still detached here,
    /// because the count is zero.
    /// </summary>
    public void RemoveGlobalRankListener(IGlobalRankListener value, bool removeComponentWhenEmpty = true) {
        var listeners = globalRankListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGlobalRankListener();
        } else {
            ReplaceGlobalRankListener(listeners);
        }
    }

    /// <summary>
    /// BigInteger highscore, with no upper limit and no overflow.
    /// </summary>
    public HighscoreComponent highscore { get { return (HighscoreComponent)GetComponent(GameStateComponentsLookup.Highscore); } }
    public bool hasHighscore { get { return HasComponent(GameStateComponentsLookup.Highscore); } }

    /// <summary>
    /// No comparison with score happens here. Any BigInteger is stored, even one below the current
    /// score or a negative one.
    /// </summary>
    public void AddHighscore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Highscore;
        HighscoreComponent component = CreateComponent<HighscoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces unconditionally. A comparison such as score.value against highscore.value, if
    /// wanted, has to happen before the call.
    /// </summary>
    public void ReplaceHighscore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Highscore;
        HighscoreComponent component = CreateComponent<HighscoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHighscore() {
        RemoveComponent(GameStateComponentsLookup.Highscore);
    }

    public HighscoreListenerComponent highscoreListener { get { return (HighscoreListenerComponent)GetComponent(GameStateComponentsLookup.HighscoreListener); } }
    public bool hasHighscoreListener { get { return HasComponent(GameStateComponentsLookup.HighscoreListener); } }

    public void AddHighscoreListener(System.Collections.Generic.List<IHighscoreListener> newValue) {
        var index = GameStateComponentsLookup.HighscoreListener;
        HighscoreListenerComponent component = CreateComponent<HighscoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHighscoreListener(System.Collections.Generic.List<IHighscoreListener> newValue) {
        var index = GameStateComponentsLookup.HighscoreListener;
        HighscoreListenerComponent component = CreateComponent<HighscoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHighscoreListener() {
        RemoveComponent(GameStateComponentsLookup.HighscoreListener);
    }

    /// <summary>
    /// After the first call the entity holds a list reachable through highscoreListener.value, and
    /// later calls append to that same object.
    /// </summary>
    public void AddHighscoreListener(IHighscoreListener value) {
        var listeners = hasHighscoreListener
            ? highscoreListener.value
            : new System.Collections.Generic.List<IHighscoreListener>();
        listeners.Add(value);
        ReplaceHighscoreListener(listeners);
    }

    /// <summary>
    /// Trace: [a, b] minus a leaves [b], which stays attached through Replace.
    /// </summary>
    public void RemoveHighscoreListener(IHighscoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = highscoreListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHighscoreListener();
        } else {
            ReplaceHighscoreListener(listeners);
        }
    }

    static readonly HintActivatedComponent hintActivatedComponent = new HintActivatedComponent();

    /// <summary>
    /// This flag has a set-listener list below but no removed-listener list in this class.
    /// </summary>
    public bool isHintActivated {
        get { return HasComponent(GameStateComponentsLookup.HintActivated); }
        set {
            // Compare first; the setter does nothing when the flag already matches.
            if (value != isHintActivated) {
                var index = GameStateComponentsLookup.HintActivated;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : hintActivatedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public HintActivatedListenerComponent hintActivatedListener { get { return (HintActivatedListenerComponent)GetComponent(GameStateComponentsLookup.HintActivatedListener); } }
    public bool hasHintActivatedListener { get { return HasComponent(GameStateComponentsLookup.HintActivatedListener); } }

    public void AddHintActivatedListener(System.Collections.Generic.List<IHintActivatedListener> newValue) {
        var index = GameStateComponentsLookup.HintActivatedListener;
        HintActivatedListenerComponent component = CreateComponent<HintActivatedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHintActivatedListener(System.Collections.Generic.List<IHintActivatedListener> newValue) {
        var index = GameStateComponentsLookup.HintActivatedListener;
        HintActivatedListenerComponent component = CreateComponent<HintActivatedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHintActivatedListener() {
        RemoveComponent(GameStateComponentsLookup.HintActivatedListener);
    }

    public void AddHintActivatedListener(IHintActivatedListener value) {
        var listeners = hasHintActivatedListener
            ? hintActivatedListener.value
            : new System.Collections.Generic.List<IHintActivatedListener>();
        listeners.Add(value);
        ReplaceHintActivatedListener(listeners);
    }

    /// <summary>
    /// A listener that is not in the list leaves it unchanged. If the list is empty anyway, the
    /// default flag detaches the component.
    /// </summary>
    public void RemoveHintActivatedListener(IHintActivatedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = hintActivatedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHintActivatedListener();
        } else {
            ReplaceHintActivatedListener(listeners);
        }
    }

    /// <summary>
    /// A single int, with no listener list in this class. No range check applies, so zero or
    /// negative intervals are stored as given.
    /// </summary>
    public LevelUpTimeIntervalComponent levelUpTimeInterval { get { return (LevelUpTimeIntervalComponent)GetComponent(GameStateComponentsLookup.LevelUpTimeInterval); } }
    public bool hasLevelUpTimeInterval { get { return HasComponent(GameStateComponentsLookup.LevelUpTimeInterval); } }

    /// <summary>
    /// Adding while present throws in Entitas; use ReplaceLevelUpTimeInterval to change an existing
    /// interval.
    /// </summary>
    public void AddLevelUpTimeInterval(int newValue) {
        var index = GameStateComponentsLookup.LevelUpTimeInterval;
        LevelUpTimeIntervalComponent component = CreateComponent<LevelUpTimeIntervalComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLevelUpTimeInterval(int newValue) {
        var index = GameStateComponentsLookup.LevelUpTimeInterval;
        LevelUpTimeIntervalComponent component = CreateComponent<LevelUpTimeIntervalComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelUpTimeInterval() {
        RemoveComponent(GameStateComponentsLookup.LevelUpTimeInterval);
    }

    /// <summary>
    /// Holds an array of GameEntity references by reference to the array itself.
    /// </summary>
    public MatchProxyComponent matchProxy { get { return (MatchProxyComponent)GetComponent(GameStateComponentsLookup.MatchProxy); } }
    public bool hasMatchProxy { get { return HasComponent(GameStateComponentsLookup.MatchProxy); } }

    /// <summary>
    /// The array is not copied. Changing an element of newValue after this call changes what
    /// matchProxy.value shows, and no replacement is reported. A null array or null elements are
    /// stored as given.
    /// </summary>
    public void AddMatchProxy(GameEntity[] newValue) {
        var index = GameStateComponentsLookup.MatchProxy;
        MatchProxyComponent component = CreateComponent<MatchProxyComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with the same array object still reports a replacement. Replacing with a new array
    /// detaches the old one from this entity.
    /// </summary>
    public void ReplaceMatchProxy(GameEntity[] newValue) {
        var index = GameStateComponentsLookup.MatchProxy;
        MatchProxyComponent component = CreateComponent<MatchProxyComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMatchProxy() {
        RemoveComponent(GameStateComponentsLookup.MatchProxy);
    }

    public MatchProxyListenerComponent matchProxyListener { get { return (MatchProxyListenerComponent)GetComponent(GameStateComponentsLookup.MatchProxyListener); } }
    public bool hasMatchProxyListener { get { return HasComponent(GameStateComponentsLookup.MatchProxyListener); } }

    public void AddMatchProxyListener(System.Collections.Generic.List<IMatchProxyListener> newValue) {
        var index = GameStateComponentsLookup.MatchProxyListener;
        MatchProxyListenerComponent component = CreateComponent<MatchProxyListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMatchProxyListener(System.Collections.Generic.List<IMatchProxyListener> newValue) {
        var index = GameStateComponentsLookup.MatchProxyListener;
        MatchProxyListenerComponent component = CreateComponent<MatchProxyListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMatchProxyListener() {
        RemoveComponent(GameStateComponentsLookup.MatchProxyListener);
    }

    /// <summary>
    /// Trace: the first listener creates [a]. The component appears through Replace, so
    /// hasMatchProxyListener reads true afterwards.
    /// </summary>
    public void AddMatchProxyListener(IMatchProxyListener value) {
        var listeners = hasMatchProxyListener
            ? matchProxyListener.value
            : new System.Collections.Generic.List<IMatchProxyListener>();
        listeners.Add(value);
        ReplaceMatchProxyListener(listeners);
    }

    /// <summary>
    /// Throws through the getter if no listener list is attached.
    /// </summary>
    public void RemoveMatchProxyListener(IMatchProxyListener value, bool removeComponentWhenEmpty = true) {
        var listeners = matchProxyListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMatchProxyListener();
        } else {
            ReplaceMatchProxyListener(listeners);
        }
    }

    /// <summary>
    /// A single int with no range check, and no listener list for it in this class.
    /// </summary>
    public MergeLengthComponent mergeLength { get { return (MergeLengthComponent)GetComponent(GameStateComponentsLookup.MergeLength); } }
    public bool hasMergeLength { get { return HasComponent(GameStateComponentsLookup.MergeLength); } }

    /// <summary>
    /// Example: AddMergeLength(3) stores 3. Later changes go through ReplaceMergeLength, since a
    /// second Add throws.
    /// </summary>
    public void AddMergeLength(int newValue) {
        var index = GameStateComponentsLookup.MergeLength;
        MergeLengthComponent component = CreateComponent<MergeLengthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMergeLength(int newValue) {
        var index = GameStateComponentsLookup.MergeLength;
        MergeLengthComponent component = CreateComponent<MergeLengthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMergeLength() {
        RemoveComponent(GameStateComponentsLookup.MergeLength);
    }

    /// <summary>
    /// A single int count, unclamped. A decrement below zero is stored like any other value.
    /// </summary>
    public MovesCountComponent movesCount { get { return (MovesCountComponent)GetComponent(GameStateComponentsLookup.MovesCount); } }
    public bool hasMovesCount { get { return HasComponent(GameStateComponentsLookup.MovesCount); } }

    public void AddMovesCount(int newValue) {
        var index = GameStateComponentsLookup.MovesCount;
        MovesCountComponent component = CreateComponent<MovesCountComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Counting pattern: ReplaceMovesCount(movesCount.value + 1) reads the old count before the new
    /// component is swapped in, so 7 becomes 8.
    /// </summary>
    public void ReplaceMovesCount(int newValue) {
        var index = GameStateComponentsLookup.MovesCount;
        MovesCountComponent component = CreateComponent<MovesCountComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMovesCount() {
        RemoveComponent(GameStateComponentsLookup.MovesCount);
    }

    /// <summary>
    /// Holds a HashSet of GameEntity by reference. The set's own rules mean an entity appears in it
    /// at most once.
    /// </summary>
    public PendingDisappearComponent pendingDisappear { get { return (PendingDisappearComponent)GetComponent(GameStateComponentsLookup.PendingDisappear); } }
    public bool hasPendingDisappear { get { return HasComponent(GameStateComponentsLookup.PendingDisappear); } }

    /// <summary>
    /// The set is not copied. Adding to or removing from newValue after this call changes
    /// pendingDisappear.value, and no replacement is reported.
    /// </summary>
    public void AddPendingDisappear(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingDisappear;
        PendingDisappearComponent component = CreateComponent<PendingDisappearComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with the same set object still swaps component instances. An empty set is stored
    /// like any other and keeps hasPendingDisappear true.
    /// </summary>
    public void ReplacePendingDisappear(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingDisappear;
        PendingDisappearComponent component = CreateComponent<PendingDisappearComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// This only detaches the set. The set and the entities in it are not cleared or destroyed by
    /// this call.
    /// </summary>
    public void RemovePendingDisappear() {
        RemoveComponent(GameStateComponentsLookup.PendingDisappear);
    }

    /// <summary>
    /// Same shape as PendingDisappear: a HashSet of GameEntity held by reference at its own index.
    /// </summary>
    public PendingMergeComponent pendingMerge { get { return (PendingMergeComponent)GetComponent(GameStateComponentsLookup.PendingMerge); } }
    public bool hasPendingMerge { get { return HasComponent(GameStateComponentsLookup.PendingMerge); } }

    /// <summary>
    /// Stores the caller's set as given; a null set is stored too.
    /// </summary>
    public void AddPendingMerge(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingMerge;
        PendingMergeComponent component = CreateComponent<PendingMergeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Nothing here checks this set against the PendingDisappear set, so one entity can sit in both
    /// at once.
    /// </summary>
    public void ReplacePendingMerge(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingMerge;
        PendingMergeComponent component = CreateComponent<PendingMergeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePendingMerge() {
        RemoveComponent(GameStateComponentsLookup.PendingMerge);
    }

    /// <summary>
    /// One BigInteger field, targetPieceScore, with no listener list for it in this class.
    /// </summary>
    public PieceScoreAchievementComponent pieceScoreAchievement { get { return (PieceScoreAchievementComponent)GetComponent(GameStateComponentsLookup.PieceScoreAchievement); } }
    public bool hasPieceScoreAchievement { get { return HasComponent(GameStateComponentsLookup.PieceScoreAchievement); } }

    /// <summary>
    /// Any BigInteger is accepted, zero and negatives included.
    /// </summary>
    public void AddPieceScoreAchievement(System.Numerics.BigInteger newTargetPieceScore) {
        var index = GameStateComponentsLookup.PieceScoreAchievement;
        PieceScoreAchievementComponent component = CreateComponent<PieceScoreAchievementComponent>(index);
        component.targetPieceScore = newTargetPieceScore;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing swaps in a new instance with the new target. The old instance returns to the pool,
    /// still holding its old number until it is reused.
    /// </summary>
    public void ReplacePieceScoreAchievement(System.Numerics.BigInteger newTargetPieceScore) {
        var index = GameStateComponentsLookup.PieceScoreAchievement;
        PieceScoreAchievementComponent component = CreateComponent<PieceScoreAchievementComponent>(index);
        component.targetPieceScore = newTargetPieceScore;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreAchievement() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreAchievement);
    }

    static readonly PieceScoreBoostInfoSeenComponent pieceScoreBoostInfoSeenComponent = new PieceScoreBoostInfoSeenComponent();

    /// <summary>
    /// Presence flag with a set-listener list below.
    /// </summary>
    public bool isPieceScoreBoostInfoSeen {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeen); }
        set {
            if (value != isPieceScoreBoostInfoSeen) {
                var index = GameStateComponentsLookup.PieceScoreBoostInfoSeen;
                if (value) {
                    // Reuses a pooled instance when one exists for this index; the static field is
                    // only the fallback.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostInfoSeenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public PieceScoreBoostInfoSeenListenerComponent pieceScoreBoostInfoSeenListener { get { return (PieceScoreBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener); } }
    public bool hasPieceScoreBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener); } }

    public void AddPieceScoreBoostInfoSeenListener(System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostInfoSeenListener;
        PieceScoreBoostInfoSeenListenerComponent component = CreateComponent<PieceScoreBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostInfoSeenListener(System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostInfoSeenListener;
        PieceScoreBoostInfoSeenListenerComponent component = CreateComponent<PieceScoreBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener);
    }

    /// <summary>
    /// Each call re-attaches the list through Replace, even when it was already attached.
    /// </summary>
    public void AddPieceScoreBoostInfoSeenListener(IPieceScoreBoostInfoSeenListener value) {
        var listeners = hasPieceScoreBoostInfoSeenListener
            ? pieceScoreBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener>();
        listeners.Add(value);
        ReplacePieceScoreBoostInfoSeenListener(listeners);
    }

    /// <summary>
    /// With removeComponentWhenEmpty false, an empty list stays attached and later adds reuse it.
    /// </summary>
    public void RemovePieceScoreBoostInfoSeenListener(IPieceScoreBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreBoostInfoSeenListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreBoostInfoSeenListener();
        } else {
            ReplacePieceScoreBoostInfoSeenListener(listeners);
        }
    }

    static readonly PieceScoreBoostNoAdAvailableComponent pieceScoreBoostNoAdAvailableComponent = new PieceScoreBoostNoAdAvailableComponent();

    /// <summary>
    /// Setting false on an entity without the flag does nothing, so clearing it when it may already
    /// be clear is harmless.
    /// </summary>
    public bool isPieceScoreBoostNoAdAvailable {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailable); }
        set {
            if (value != isPieceScoreBoostNoAdAvailable) {
                var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostNoAdAvailableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public PieceScoreBoostNoAdAvailableListenerComponent pieceScoreBoostNoAdAvailableListener { get { return (PieceScoreBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener); } }
    public bool hasPieceScoreBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener); } }

    public void AddPieceScoreBoostNoAdAvailableListener(System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener;
        PieceScoreBoostNoAdAvailableListenerComponent component = CreateComponent<PieceScoreBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostNoAdAvailableListener(System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener;
        PieceScoreBoostNoAdAvailableListenerComponent component = CreateComponent<PieceScoreBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Trace: adding a, then b, then a gives [a, b, a]. One removal of a afterwards leaves [b, a].
    /// </summary>
    public void AddPieceScoreBoostNoAdAvailableListener(IPieceScoreBoostNoAdAvailableListener value) {
        var listeners = hasPieceScoreBoostNoAdAvailableListener
            ? pieceScoreBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener>();
        listeners.Add(value);
        ReplacePieceScoreBoostNoAdAvailableListener(listeners);
    }

    /// <summary>
    /// Needs the listener list to be attached; otherwise the getter throws.
    /// </summary>
    public void RemovePieceScoreBoostNoAdAvailableListener(IPieceScoreBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreBoostNoAdAvailableListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreBoostNoAdAvailableListener();
        } else {
            ReplacePieceScoreBoostNoAdAvailableListener(listeners);
        }
    }

    /// <summary>
    /// An int count with a listener list below, and no bounds check.
    /// </summary>
    public PieceScoreBoostsComponent pieceScoreBoosts { get { return (PieceScoreBoostsComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoosts); } }
    public bool hasPieceScoreBoosts { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoosts); } }

    /// <summary>
    /// Example: AddPieceScoreBoosts(3) leaves pieceScoreBoosts.value at 3. Going down to 2 is
    /// ReplacePieceScoreBoosts(2), and nothing stops a later replace from storing -1.
    /// </summary>
    public void AddPieceScoreBoosts(int newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoosts;
        PieceScoreBoostsComponent component = CreateComponent<PieceScoreBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoosts(int newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoosts;
        PieceScoreBoostsComponent component = CreateComponent<PieceScoreBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoosts() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoosts);
    }

    public PieceScoreBoostsListenerComponent pieceScoreBoostsListener { get { return (PieceScoreBoostsListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostsListener); } }
    public bool hasPieceScoreBoostsListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostsListener); } }

    public void AddPieceScoreBoostsListener(System.Collections.Generic.List<IPieceScoreBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostsListener;
        PieceScoreBoostsListenerComponent component = CreateComponent<PieceScoreBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostsListener(System.Collections.Generic.List<IPieceScoreBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostsListener;
        PieceScoreBoostsListenerComponent component = CreateComponent<PieceScoreBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostsListener);
    }

    /// <summary>
    /// The listener list is independent of the count: removing the PieceScoreBoosts component
    /// leaves its listeners attached.
    /// </summary>
    public void AddPieceScoreBoostsListener(IPieceScoreBoostsListener value) {
        var listeners = hasPieceScoreBoostsListener
            ? pieceScoreBoostsListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostsListener>();
        listeners.Add(value);
        ReplacePieceScoreBoostsListener(listeners);
    }

    public void RemovePieceScoreBoostsListener(IPieceScoreBoostsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreBoostsListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreBoostsListener();
        } else {
            ReplacePieceScoreBoostsListener(listeners);
        }
    }

    static readonly PieceScoreBoostUnlockedComponent pieceScoreBoostUnlockedComponent = new PieceScoreBoostUnlockedComponent();

    /// <summary>
    /// Presence flag; reads true only while the component is attached.
    /// </summary>
    public bool isPieceScoreBoostUnlocked {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostUnlocked); }
        set {
            if (value != isPieceScoreBoostUnlocked) {
                var index = GameStateComponentsLookup.PieceScoreBoostUnlocked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public PieceScoreBoostUnlockedListenerComponent pieceScoreBoostUnlockedListener { get { return (PieceScoreBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener); } }
    public bool hasPieceScoreBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener); } }

    public void AddPieceScoreBoostUnlockedListener(System.Collections.Generic.List<IPieceScoreBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostUnlockedListener;
        PieceScoreBoostUnlockedListenerComponent component = CreateComponent<PieceScoreBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostUnlockedListener(System.Collections.Generic.List<IPieceScoreBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostUnlockedListener;
        PieceScoreBoostUnlockedListenerComponent component = CreateComponent<PieceScoreBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener);
    }

    /// <summary>
    /// The first added listener creates the list, so no separate setup call is needed.
    /// </summary>
    public void AddPieceScoreBoostUnlockedListener(IPieceScoreBoostUnlockedListener value) {
        var listeners = hasPieceScoreBoostUnlockedListener
            ? pieceScoreBoostUnlockedListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostUnlockedListener>();
        listeners.Add(value);
        ReplacePieceScoreBoostUnlockedListener(listeners);
    }

    /// <summary>
    /// Trace: [a] minus a under the default flag detaches the list component.
    /// </summary>
    public void RemovePieceScoreBoostUnlockedListener(IPieceScoreBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreBoostUnlockedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreBoostUnlockedListener();
        } else {
            ReplacePieceScoreBoostUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// Two ints, amount and targetAmount. Nothing compares them here, so amount can exceed
    /// targetAmount.
    /// </summary>
    public PopsAchievementComponent popsAchievement { get { return (PopsAchievementComponent)GetComponent(GameStateComponentsLookup.PopsAchievement); } }
    public bool hasPopsAchievement { get { return HasComponent(GameStateComponentsLookup.PopsAchievement); } }

    /// <summary>
    /// Example: AddPopsAchievement(0, 50) starts at amount 0 with a target of 50.
    /// </summary>
    public void AddPopsAchievement(int newAmount, int newTargetAmount) {
        var index = GameStateComponentsLookup.PopsAchievement;
        PopsAchievementComponent component = CreateComponent<PopsAchievementComponent>(index);
        component.amount = newAmount;
        component.targetAmount = newTargetAmount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Advancing keeps the target by passing it again. From (10, 50),
    /// ReplacePopsAchievement(p.amount + 1, p.targetAmount) gives (11, 50), with p read first.
    /// </summary>
    public void ReplacePopsAchievement(int newAmount, int newTargetAmount) {
        var index = GameStateComponentsLookup.PopsAchievement;
        PopsAchievementComponent component = CreateComponent<PopsAchievementComponent>(index);
        component.amount = newAmount;
        component.targetAmount = newTargetAmount;
        ReplaceComponent(index, component);
    }

    public void RemovePopsAchievement() {
        RemoveComponent(GameStateComponentsLookup.PopsAchievement);
    }

    /// <summary>
    /// An int count with a listener list below.
    /// </summary>
    public PurchasedBoostsComponent purchasedBoosts { get { return (PurchasedBoostsComponent)GetComponent(GameStateComponentsLookup.PurchasedBoosts); } }
    public bool hasPurchasedBoosts { get { return HasComponent(GameStateComponentsLookup.PurchasedBoosts); } }

    /// <summary>
    /// A second Add while present throws in Entitas, so updates go through ReplacePurchasedBoosts.
    /// </summary>
    public void AddPurchasedBoosts(int newValue) {
        var index = GameStateComponentsLookup.PurchasedBoosts;
        PurchasedBoostsComponent component = CreateComponent<PurchasedBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePurchasedBoosts(int newValue) {
        var index = GameStateComponentsLookup.PurchasedBoosts;
        PurchasedBoostsComponent component = CreateComponent<PurchasedBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePurchasedBoosts() {
        RemoveComponent(GameStateComponentsLookup.PurchasedBoosts);
    }

    public PurchasedBoostsListenerComponent purchasedBoostsListener { get { return (PurchasedBoostsListenerComponent)GetComponent(GameStateComponentsLookup.PurchasedBoostsListener); } }
    public bool hasPurchasedBoostsListener { get { return HasComponent(GameStateComponentsLookup.PurchasedBoostsListener); } }

    public void AddPurchasedBoostsListener(System.Collections.Generic.List<IPurchasedBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PurchasedBoostsListener;
        PurchasedBoostsListenerComponent component = CreateComponent<PurchasedBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePurchasedBoostsListener(System.Collections.Generic.List<IPurchasedBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PurchasedBoostsListener;
        PurchasedBoostsListenerComponent component = CreateComponent<PurchasedBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePurchasedBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.PurchasedBoostsListener);
    }

    /// <summary>
    /// Each added listener lands in the single list this entity holds for this index.
    /// </summary>
    public void AddPurchasedBoostsListener(IPurchasedBoostsListener value) {
        var listeners = hasPurchasedBoostsListener
            ? purchasedBoostsListener.value
            : new System.Collections.Generic.List<IPurchasedBoostsListener>();
        listeners.Add(value);
        ReplacePurchasedBoostsListener(listeners);
    }

    /// <summary>
    /// Throws if no list is attached; otherwise removes the first equal entry, if there is one.
    /// </summary>
    public void RemovePurchasedBoostsListener(IPurchasedBoostsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = purchasedBoostsListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePurchasedBoostsListener();
        } else {
            ReplacePurchasedBoostsListener(listeners);
        }
    }

    static readonly RequestNextTutorialStepComponent requestNextTutorialStepComponent = new RequestNextTutorialStepComponent();

    /// <summary>
    /// A request flag with no listener block in this class. Code reaches it through this property
    /// or through groups on this index.
    /// </summary>
    public bool isRequestNextTutorialStep {
        get { return HasComponent(GameStateComponentsLookup.RequestNextTutorialStep); }
        set {
            // Setting true twice in a row adds once, so requests do not stack.
            if (value != isRequestNextTutorialStep) {
                var index = GameStateComponentsLookup.RequestNextTutorialStep;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : requestNextTutorialStepComponent;

                    // Adding raises the entity's added event for this index.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly RequestSkipBoostDoublePieceScoreComponent requestSkipBoostDoublePieceScoreComponent = new RequestSkipBoostDoublePieceScoreComponent();

    /// <summary>
    /// Request flag with a set-listener list below.
    /// </summary>
    public bool isRequestSkipBoostDoublePieceScore {
        get { return HasComponent(GameStateComponentsLookup.RequestSkipBoostDoublePieceScore); }
        set {
            if (value != isRequestSkipBoostDoublePieceScore) {
                var index = GameStateComponentsLookup.RequestSkipBoostDoublePieceScore;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : requestSkipBoostDoublePieceScoreComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public RequestSkipBoostDoublePieceScoreListenerComponent requestSkipBoostDoublePieceScoreListener { get { return (RequestSkipBoostDoublePieceScoreListenerComponent)GetComponent(GameStateComponentsLookup.RequestSkipBoostDoublePieceScoreListener); } }
    public bool hasRequestSkipBoostDoublePieceScoreListener { get { return HasComponent(GameStateComponentsLookup.RequestSkipBoostDoublePieceScoreListener); } }

    public void AddRequestSkipBoostDoublePieceScoreListener(System.Collections.Generic.List<IRequestSkipBoostDoublePieceScoreListener> newValue) {
        var index = GameStateComponentsLookup.RequestSkipBoostDoublePieceScoreListener;
        RequestSkipBoostDoublePieceScoreListenerComponent component = CreateComponent<RequestSkipBoostDoublePieceScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRequestSkipBoostDoublePieceScoreListener(System.Collections.Generic.List<IRequestSkipBoostDoublePieceScoreListener> newValue) {
        var index = GameStateComponentsLookup.RequestSkipBoostDoublePieceScoreListener;
        RequestSkipBoostDoublePieceScoreListenerComponent component = CreateComponent<RequestSkipBoostDoublePieceScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRequestSkipBoostDoublePieceScoreListener() {
        RemoveComponent(GameStateComponentsLookup.RequestSkipBoostDoublePieceScoreListener);
    }

    /// <summary>
    /// Adds to the listener list for this request flag; the flag itself does not need to be set.
    /// </summary>
    public void AddRequestSkipBoostDoublePieceScoreListener(IRequestSkipBoostDoublePieceScoreListener value) {
        var listeners = hasRequestSkipBoostDoublePieceScoreListener
            ? requestSkipBoostDoublePieceScoreListener.value
            : new System.Collections.Generic.List<IRequestSkipBoostDoublePieceScoreListener>();
        listeners.Add(value);
        ReplaceRequestSkipBoostDoublePieceScoreListener(listeners);
    }

    /// <summary>
    /// Trace: from [a, b], removing b leaves [a] and replaces. Removing a then detaches the list
    /// under the default flag.
    /// </summary>
    public void RemoveRequestSkipBoostDoublePieceScoreListener(IRequestSkipBoostDoublePieceScoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = requestSkipBoostDoublePieceScoreListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRequestSkipBoostDoublePieceScoreListener();
        } else {
            ReplaceRequestSkipBoostDoublePieceScoreListener(listeners);
        }
    }

    static readonly RequestSkipBoostPieceScoreComponent requestSkipBoostPieceScoreComponent = new RequestSkipBoostPieceScoreComponent();

    /// <summary>
    /// Presence flag: setting it true when it is already true, or false when it is already false,
    /// changes nothing.
    /// </summary>
    public bool isRequestSkipBoostPieceScore {
        get { return HasComponent(GameStateComponentsLookup.RequestSkipBoostPieceScore); }
        set {
            if (value != isRequestSkipBoostPieceScore) {
                var index = GameStateComponentsLookup.RequestSkipBoostPieceScore;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : requestSkipBoostPieceScoreComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public RequestSkipBoostPieceScoreListenerComponent requestSkipBoostPieceScoreListener { get { return (RequestSkipBoostPieceScoreListenerComponent)GetComponent(GameStateComponentsLookup.RequestSkipBoostPieceScoreListener); } }
    public bool hasRequestSkipBoostPieceScoreListener { get { return HasComponent(GameStateComponentsLookup.RequestSkipBoostPieceScoreListener); } }

    public void AddRequestSkipBoostPieceScoreListener(System.Collections.Generic.List<IRequestSkipBoostPieceScoreListener> newValue) {
        var index = GameStateComponentsLookup.RequestSkipBoostPieceScoreListener;
        RequestSkipBoostPieceScoreListenerComponent component = CreateComponent<RequestSkipBoostPieceScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRequestSkipBoostPieceScoreListener(System.Collections.Generic.List<IRequestSkipBoostPieceScoreListener> newValue) {
        var index = GameStateComponentsLookup.RequestSkipBoostPieceScoreListener;
        RequestSkipBoostPieceScoreListenerComponent component = CreateComponent<RequestSkipBoostPieceScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRequestSkipBoostPieceScoreListener() {
        RemoveComponent(GameStateComponentsLookup.RequestSkipBoostPieceScoreListener);
    }

    /// <summary>
    /// Listener order follows call order; nothing here sorts or reorders the list.
    /// </summary>
    public void AddRequestSkipBoostPieceScoreListener(IRequestSkipBoostPieceScoreListener value) {
        var listeners = hasRequestSkipBoostPieceScoreListener
            ? requestSkipBoostPieceScoreListener.value
            : new System.Collections.Generic.List<IRequestSkipBoostPieceScoreListener>();
        listeners.Add(value);
        ReplaceRequestSkipBoostPieceScoreListener(listeners);
    }

    /// <summary>
    /// Removal takes out the first equal entry, so from [a, b, a] the leading a goes and [b, a]
    /// remains.
    /// </summary>
    public void RemoveRequestSkipBoostPieceScoreListener(IRequestSkipBoostPieceScoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = requestSkipBoostPieceScoreListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRequestSkipBoostPieceScoreListener();
        } else {
            ReplaceRequestSkipBoostPieceScoreListener(listeners);
        }
    }

    static readonly RequestSkipBoostScoreMultiplierComponent requestSkipBoostScoreMultiplierComponent = new RequestSkipBoostScoreMultiplierComponent();

    /// <summary>
    /// Same compare-first setter as the other request flags.
    /// </summary>
    public bool isRequestSkipBoostScoreMultiplier {
        get { return HasComponent(GameStateComponentsLookup.RequestSkipBoostScoreMultiplier); }
        set {
            if (value != isRequestSkipBoostScoreMultiplier) {
                var index = GameStateComponentsLookup.RequestSkipBoostScoreMultiplier;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Picks a pooled instance or the shared static instance; neither one holds
                    // data.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : requestSkipBoostScoreMultiplierComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public RequestSkipBoostScoreMultiplierListenerComponent requestSkipBoostScoreMultiplierListener { get { return (RequestSkipBoostScoreMultiplierListenerComponent)GetComponent(GameStateComponentsLookup.RequestSkipBoostScoreMultiplierListener); } }
    public bool hasRequestSkipBoostScoreMultiplierListener { get { return HasComponent(GameStateComponentsLookup.RequestSkipBoostScoreMultiplierListener); } }

    public void AddRequestSkipBoostScoreMultiplierListener(System.Collections.Generic.List<IRequestSkipBoostScoreMultiplierListener> newValue) {
        var index = GameStateComponentsLookup.RequestSkipBoostScoreMultiplierListener;
        RequestSkipBoostScoreMultiplierListenerComponent component = CreateComponent<RequestSkipBoostScoreMultiplierListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRequestSkipBoostScoreMultiplierListener(System.Collections.Generic.List<IRequestSkipBoostScoreMultiplierListener> newValue) {
        var index = GameStateComponentsLookup.RequestSkipBoostScoreMultiplierListener;
        RequestSkipBoostScoreMultiplierListenerComponent component = CreateComponent<RequestSkipBoostScoreMultiplierListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRequestSkipBoostScoreMultiplierListener() {
        RemoveComponent(GameStateComponentsLookup.RequestSkipBoostScoreMultiplierListener);
    }

    /// <summary>
    /// A new list is created only when hasRequestSkipBoostScoreMultiplierListener is false.
    /// </summary>
    public void AddRequestSkipBoostScoreMultiplierListener(IRequestSkipBoostScoreMultiplierListener value) {
        var listeners = hasRequestSkipBoostScoreMultiplierListener
            ? requestSkipBoostScoreMultiplierListener.value
            : new System.Collections.Generic.List<IRequestSkipBoostScoreMultiplierListener>();
        listeners.Add(value);
        ReplaceRequestSkipBoostScoreMultiplierListener(listeners);
    }

    /// <summary>
    /// Needs the list attached; under the default flag it is detached once emptied.
    /// </summary>
    public void RemoveRequestSkipBoostScoreMultiplierListener(IRequestSkipBoostScoreMultiplierListener value, bool removeComponentWhenEmpty = true) {
        var listeners = requestSkipBoostScoreMultiplierListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRequestSkipBoostScoreMultiplierListener();
        } else {
            ReplaceRequestSkipBoostScoreMultiplierListener(listeners);
        }
    }

    static readonly RequestSkipBoostShuffleComponent requestSkipBoostShuffleComponent = new RequestSkipBoostShuffleComponent();

    /// <summary>
    /// Presence flag with a set-listener list below.
    /// </summary>
    public bool isRequestSkipBoostShuffle {
        get { return HasComponent(GameStateComponentsLookup.RequestSkipBoostShuffle); }
        set {
            if (value != isRequestSkipBoostShuffle) {
                var index = GameStateComponentsLookup.RequestSkipBoostShuffle;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : requestSkipBoostShuffleComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public RequestSkipBoostShuffleListenerComponent requestSkipBoostShuffleListener { get { return (RequestSkipBoostShuffleListenerComponent)GetComponent(GameStateComponentsLookup.RequestSkipBoostShuffleListener); } }
    public bool hasRequestSkipBoostShuffleListener { get { return HasComponent(GameStateComponentsLookup.RequestSkipBoostShuffleListener); } }

    public void AddRequestSkipBoostShuffleListener(System.Collections.Generic.List<IRequestSkipBoostShuffleListener> newValue) {
        var index = GameStateComponentsLookup.RequestSkipBoostShuffleListener;
        RequestSkipBoostShuffleListenerComponent component = CreateComponent<RequestSkipBoostShuffleListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRequestSkipBoostShuffleListener(System.Collections.Generic.List<IRequestSkipBoostShuffleListener> newValue) {
        var index = GameStateComponentsLookup.RequestSkipBoostShuffleListener;
        RequestSkipBoostShuffleListenerComponent component = CreateComponent<RequestSkipBoostShuffleListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRequestSkipBoostShuffleListener() {
        RemoveComponent(GameStateComponentsLookup.RequestSkipBoostShuffleListener);
    }

    /// <summary>
    /// Trace: with no list yet, adding a gives [a]; adding b then gives [a, b].
    /// </summary>
    public void AddRequestSkipBoostShuffleListener(IRequestSkipBoostShuffleListener value) {
        var listeners = hasRequestSkipBoostShuffleListener
            ? requestSkipBoostShuffleListener.value
            : new System.Collections.Generic.List<IRequestSkipBoostShuffleListener>();
        listeners.Add(value);
        ReplaceRequestSkipBoostShuffleListener(listeners);
    }

    /// <summary>
    /// With removeComponentWhenEmpty false, removing the last listener leaves an empty list
    /// attached.
    /// </summary>
    public void RemoveRequestSkipBoostShuffleListener(IRequestSkipBoostShuffleListener value, bool removeComponentWhenEmpty = true) {
        var listeners = requestSkipBoostShuffleListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRequestSkipBoostShuffleListener();
        } else {
            ReplaceRequestSkipBoostShuffleListener(listeners);
        }
    }

    static readonly ResolvingComponent resolvingComponent = new ResolvingComponent();

    /// <summary>
    /// In this class Resolving has only a removed-listener list, with no list for the flag being
    /// set.
    /// </summary>
    public bool isResolving {
        get { return HasComponent(GameStateComponentsLookup.Resolving); }
        set {
            // Clearing a flag that is already clear exits here, so the removed event fires only
            // when the flag really goes from true to false.
            if (value != isResolving) {
                var index = GameStateComponentsLookup.Resolving;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resolvingComponent;

                    AddComponent(index, component);
                } else {
                    // RemoveComponent raises the entity's removed event for this index and pools
                    // the instance.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// List of IResolvingRemovedListener entries, at its own index.
    /// </summary>
    public ResolvingRemovedListenerComponent resolvingRemovedListener { get { return (ResolvingRemovedListenerComponent)GetComponent(GameStateComponentsLookup.ResolvingRemovedListener); } }
    public bool hasResolvingRemovedListener { get { return HasComponent(GameStateComponentsLookup.ResolvingRemovedListener); } }

    public void AddResolvingRemovedListener(System.Collections.Generic.List<IResolvingRemovedListener> newValue) {
        var index = GameStateComponentsLookup.ResolvingRemovedListener;
        ResolvingRemovedListenerComponent component = CreateComponent<ResolvingRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceResolvingRemovedListener(System.Collections.Generic.List<IResolvingRemovedListener> newValue) {
        var index = GameStateComponentsLookup.ResolvingRemovedListener;
        ResolvingRemovedListenerComponent component = CreateComponent<ResolvingRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveResolvingRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.ResolvingRemovedListener);
    }

    /// <summary>
    /// Creates the list on the first call and re-attaches it through Replace on each call.
    /// </summary>
    public void AddResolvingRemovedListener(IResolvingRemovedListener value) {
        var listeners = hasResolvingRemovedListener
            ? resolvingRemovedListener.value
            : new System.Collections.Generic.List<IResolvingRemovedListener>();
        listeners.Add(value);
        ReplaceResolvingRemovedListener(listeners);
    }

    /// <summary>
    /// Trace: [r] minus r under the default flag detaches the component, so a later call would
    /// throw through the getter.
    /// </summary>
    public void RemoveResolvingRemovedListener(IResolvingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = resolvingRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveResolvingRemovedListener();
        } else {
            ReplaceResolvingRemovedListener(listeners);
        }
    }

    static readonly RestartAchievementComponent restartAchievementComponent = new RestartAchievementComponent();

    /// <summary>
    /// Presence flag with no listener block in this class.
    /// </summary>
    public bool isRestartAchievement {
        get { return HasComponent(GameStateComponentsLookup.RestartAchievement); }
        set {
            // Compare first; only a real change adds or removes.
            if (value != isRestartAchievement) {
                var index = GameStateComponentsLookup.RestartAchievement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : restartAchievementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly ResumeGameCountdownComponent resumeGameCountdownComponent = new ResumeGameCountdownComponent();

    /// <summary>
    /// Presence flag with a set-listener list below.
    /// </summary>
    public bool isResumeGameCountdown {
        get { return HasComponent(GameStateComponentsLookup.ResumeGameCountdown); }
        set {
            if (value != isResumeGameCountdown) {
                var index = GameStateComponentsLookup.ResumeGameCountdown;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resumeGameCountdownComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ResumeGameCountdownListenerComponent resumeGameCountdownListener { get { return (ResumeGameCountdownListenerComponent)GetComponent(GameStateComponentsLookup.ResumeGameCountdownListener); } }
    public bool hasResumeGameCountdownListener { get { return HasComponent(GameStateComponentsLookup.ResumeGameCountdownListener); } }

    public void AddResumeGameCountdownListener(System.Collections.Generic.List<IResumeGameCountdownListener> newValue) {
        var index = GameStateComponentsLookup.ResumeGameCountdownListener;
        ResumeGameCountdownListenerComponent component = CreateComponent<ResumeGameCountdownListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceResumeGameCountdownListener(System.Collections.Generic.List<IResumeGameCountdownListener> newValue) {
        var index = GameStateComponentsLookup.ResumeGameCountdownListener;
        ResumeGameCountdownListenerComponent component = CreateComponent<ResumeGameCountdownListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveResumeGameCountdownListener() {
        RemoveComponent(GameStateComponentsLookup.ResumeGameCountdownListener);
    }

    /// <summary>
    /// After the first call, the list is attached and shared by every later call on this entity.
    /// </summary>
    public void AddResumeGameCountdownListener(IResumeGameCountdownListener value) {
        var listeners = hasResumeGameCountdownListener
            ? resumeGameCountdownListener.value
            : new System.Collections.Generic.List<IResumeGameCountdownListener>();
        listeners.Add(value);
        ReplaceResumeGameCountdownListener(listeners);
    }

    /// <summary>
    /// Throws through the getter when no list is attached.
    /// </summary>
    public void RemoveResumeGameCountdownListener(IResumeGameCountdownListener value, bool removeComponentWhenEmpty = true) {
        var listeners = resumeGameCountdownListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveResumeGameCountdownListener();
        } else {
            ReplaceResumeGameCountdownListener(listeners);
        }
    }

    static readonly RoundStartedComponent roundStartedComponent = new RoundStartedComponent();

    /// <summary>
    /// Presence flag. The RoundStartedListener list below is typed IRoundStartedListener.
    /// </summary>
    public bool isRoundStarted {
        get { return HasComponent(GameStateComponentsLookup.RoundStarted); }
        set {
            // Setting true again while the flag is already set does nothing.
            if (value != isRoundStarted) {
                var index = GameStateComponentsLookup.RoundStarted;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : roundStartedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly RoundStartedFrameComponent roundStartedFrameComponent = new RoundStartedFrameComponent();

    /// <summary>
    /// A second flag next to RoundStarted, with no listener list of its own in this class. The two
    /// are independent components, so setting one does not set the other.
    /// </summary>
    public bool isRoundStartedFrame {
        get { return HasComponent(GameStateComponentsLookup.RoundStartedFrame); }
        set {
            // Compare first, as in each flag setter in this class.
            if (value != isRoundStartedFrame) {
                var index = GameStateComponentsLookup.RoundStartedFrame;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : roundStartedFrameComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public RoundStartedListenerComponent roundStartedListener { get { return (RoundStartedListenerComponent)GetComponent(GameStateComponentsLookup.RoundStartedListener); } }
    public bool hasRoundStartedListener { get { return HasComponent(GameStateComponentsLookup.RoundStartedListener); } }

    public void AddRoundStartedListener(System.Collections.Generic.List<IRoundStartedListener> newValue) {
        var index = GameStateComponentsLookup.RoundStartedListener;
        RoundStartedListenerComponent component = CreateComponent<RoundStartedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRoundStartedListener(System.Collections.Generic.List<IRoundStartedListener> newValue) {
        var index = GameStateComponentsLookup.RoundStartedListener;
        RoundStartedListenerComponent component = CreateComponent<RoundStartedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRoundStartedListener() {
        RemoveComponent(GameStateComponentsLookup.RoundStartedListener);
    }

    /// <summary>
    /// Trace: adding a to an entity without the list gives [a], attached through Replace.
    /// </summary>
    public void AddRoundStartedListener(IRoundStartedListener value) {
        var listeners = hasRoundStartedListener
            ? roundStartedListener.value
            : new System.Collections.Generic.List<IRoundStartedListener>();
        listeners.Add(value);
        ReplaceRoundStartedListener(listeners);
    }

    /// <summary>
    /// Under the default flag, the list is detached once its last entry is removed.
    /// </summary>
    public void RemoveRoundStartedListener(IRoundStartedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = roundStartedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRoundStartedListener();
        } else {
            ReplaceRoundStartedListener(listeners);
        }
    }

    /// <summary>
    /// Six fields: four int insets, an int bannerSize and a BannerPosition. None of them is
    /// range-checked.
    /// </summary>
    public SafeAreaComponent safeArea { get { return (SafeAreaComponent)GetComponent(GameStateComponentsLookup.SafeArea); } }
    public bool hasSafeArea { get { return HasComponent(GameStateComponentsLookup.SafeArea); } }

    /// <summary>
    /// All six fields are written before AddComponent, so anything reacting to the add event never
    /// sees a mix of new and pooled values.
    /// </summary>
    public void AddSafeArea(int newTop, int newBottom, int newLeft, int newRight, int newBannerSize, BannerPosition newBannerPosition) {
        var index = GameStateComponentsLookup.SafeArea;
        SafeAreaComponent component = CreateComponent<SafeAreaComponent>(index);
        component.top = newTop;
        component.bottom = newBottom;
        component.left = newLeft;
        component.right = newRight;
        component.bannerSize = newBannerSize;
        component.bannerPosition = newBannerPosition;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changing one field means passing the other five as read from safeArea first. For example,
    /// changing only bannerSize passes top, bottom, left, right and bannerPosition unchanged.
    /// </summary>
    public void ReplaceSafeArea(int newTop, int newBottom, int newLeft, int newRight, int newBannerSize, BannerPosition newBannerPosition) {
        var index = GameStateComponentsLookup.SafeArea;
        SafeAreaComponent component = CreateComponent<SafeAreaComponent>(index);
        component.top = newTop;
        component.bottom = newBottom;
        component.left = newLeft;
        component.right = newRight;
        component.bannerSize = newBannerSize;
        component.bannerPosition = newBannerPosition;
        ReplaceComponent(index, component);
    }

    public void RemoveSafeArea() {
        RemoveComponent(GameStateComponentsLookup.SafeArea);
    }

    /// <summary>
    /// Listener list for the safe-area values. It stays attached when the SafeArea component is
    /// removed.
    /// </summary>
    public SafeAreaListenerComponent safeAreaListener { get { return (SafeAreaListenerComponent)GetComponent(GameStateComponentsLookup.SafeAreaListener); } }
    public bool hasSafeAreaListener { get { return HasComponent(GameStateComponentsLookup.SafeAreaListener); } }

    public void AddSafeAreaListener(System.Collections.Generic.List<ISafeAreaListener> newValue) {
        var index = GameStateComponentsLookup.SafeAreaListener;
        SafeAreaListenerComponent component = CreateComponent<SafeAreaListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSafeAreaListener(System.Collections.Generic.List<ISafeAreaListener> newValue) {
        var index = GameStateComponentsLookup.SafeAreaListener;
        SafeAreaListenerComponent component = CreateComponent<SafeAreaListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSafeAreaListener() {
        RemoveComponent(GameStateComponentsLookup.SafeAreaListener);
    }

    public void AddSafeAreaListener(ISafeAreaListener value) {
        var listeners = hasSafeAreaListener
            ? safeAreaListener.value
            : new System.Collections.Generic.List<ISafeAreaListener>();
        listeners.Add(value);
        ReplaceSafeAreaListener(listeners);
    }

    /// <summary>
    /// Requires the list. With [a] under the default flag, removing a detaches it.
    /// </summary>
    public void RemoveSafeAreaListener(ISafeAreaListener value, bool removeComponentWhenEmpty = true) {
        var listeners = safeAreaListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSafeAreaListener();
        } else {
            ReplaceSafeAreaListener(listeners);
        }
    }

    /// <summary>
    /// Two BigIntegers, startScore and targetScore, with no ordering check between them and no
    /// listener list in this class.
    /// </summary>
    public ScoreAchievementComponent scoreAchievement { get { return (ScoreAchievementComponent)GetComponent(GameStateComponentsLookup.ScoreAchievement); } }
    public bool hasScoreAchievement { get { return HasComponent(GameStateComponentsLookup.ScoreAchievement); } }

    /// <summary>
    /// Example: AddScoreAchievement(1000, 5000) stores both values as given.
    /// </summary>
    public void AddScoreAchievement(System.Numerics.BigInteger newStartScore, System.Numerics.BigInteger newTargetScore) {
        var index = GameStateComponentsLookup.ScoreAchievement;
        ScoreAchievementComponent component = CreateComponent<ScoreAchievementComponent>(index);
        component.startScore = newStartScore;
        component.targetScore = newTargetScore;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both values must be passed on each replace; keeping the start means passing
    /// scoreAchievement.startScore back in.
    /// </summary>
    public void ReplaceScoreAchievement(System.Numerics.BigInteger newStartScore, System.Numerics.BigInteger newTargetScore) {
        var index = GameStateComponentsLookup.ScoreAchievement;
        ScoreAchievementComponent component = CreateComponent<ScoreAchievementComponent>(index);
        component.startScore = newStartScore;
        component.targetScore = newTargetScore;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreAchievement() {
        RemoveComponent(GameStateComponentsLookup.ScoreAchievement);
    }

    /// <summary>
    /// BigInteger score, with no overflow and no upper limit.
    /// </summary>
    public ScoreComponent score { get { return (ScoreComponent)GetComponent(GameStateComponentsLookup.Score); } }
    public bool hasScore { get { return HasComponent(GameStateComponentsLookup.Score); } }

    /// <summary>
    /// A second Add while present throws in Entitas, so adding points goes through ReplaceScore.
    /// </summary>
    public void AddScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Score;
        ScoreComponent component = CreateComponent<ScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Accumulation pattern: ReplaceScore(score.value + gained) reads the old score before the new
    /// instance replaces it. For example, 950 plus 50 stores 1000.
    /// </summary>
    public void ReplaceScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Score;
        ScoreComponent component = CreateComponent<ScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScore() {
        RemoveComponent(GameStateComponentsLookup.Score);
    }

    public ScoreListenerComponent scoreListener { get { return (ScoreListenerComponent)GetComponent(GameStateComponentsLookup.ScoreListener); } }
    public bool hasScoreListener { get { return HasComponent(GameStateComponentsLookup.ScoreListener); } }

    public void AddScoreListener(System.Collections.Generic.List<IScoreListener> newValue) {
        var index = GameStateComponentsLookup.ScoreListener;
        ScoreListenerComponent component = CreateComponent<ScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreListener(System.Collections.Generic.List<IScoreListener> newValue) {
        var index = GameStateComponentsLookup.ScoreListener;
        ScoreListenerComponent component = CreateComponent<ScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreListener);
    }

    /// <summary>
    /// After the first call, scoreListener.value is the one list that every later call appends to.
    /// </summary>
    public void AddScoreListener(IScoreListener value) {
        var listeners = hasScoreListener
            ? scoreListener.value
            : new System.Collections.Generic.List<IScoreListener>();
        listeners.Add(value);
        ReplaceScoreListener(listeners);
    }

    /// <summary>
    /// Throws if no list is attached. If the listener is absent from the list, only a replacement
    /// is reported.
    /// </summary>
    public void RemoveScoreListener(IScoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreListener();
        } else {
            ReplaceScoreListener(listeners);
        }
    }

    static readonly ScoreMultiplierBoostInfoSeenComponent scoreMultiplierBoostInfoSeenComponent = new ScoreMultiplierBoostInfoSeenComponent();

    /// <summary>
    /// Presence flag with a set-listener list below.
    /// </summary>
    public bool isScoreMultiplierBoostInfoSeen {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen); }
        set {
            if (value != isScoreMultiplierBoostInfoSeen) {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostInfoSeenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ScoreMultiplierBoostInfoSeenListenerComponent scoreMultiplierBoostInfoSeenListener { get { return (ScoreMultiplierBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener); } }
    public bool hasScoreMultiplierBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener); } }

    public void AddScoreMultiplierBoostInfoSeenListener(System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener;
        ScoreMultiplierBoostInfoSeenListenerComponent component = CreateComponent<ScoreMultiplierBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostInfoSeenListener(System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener;
        ScoreMultiplierBoostInfoSeenListenerComponent component = CreateComponent<ScoreMultiplierBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener);
    }

    /// <summary>
    /// The list is created lazily, on the first add.
    /// </summary>
    public void AddScoreMultiplierBoostInfoSeenListener(IScoreMultiplierBoostInfoSeenListener value) {
        var listeners = hasScoreMultiplierBoostInfoSeenListener
            ? scoreMultiplierBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostInfoSeenListener(listeners);
    }

    /// <summary>
    /// Needs the list attached. Under the default flag, removing the last entry detaches it.
    /// </summary>
    public void RemoveScoreMultiplierBoostInfoSeenListener(IScoreMultiplierBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostInfoSeenListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostInfoSeenListener();
        } else {
            ReplaceScoreMultiplierBoostInfoSeenListener(listeners);
        }
    }

    static readonly ScoreMultiplierBoostNoAdAvailableComponent scoreMultiplierBoostNoAdAvailableComponent = new ScoreMultiplierBoostNoAdAvailableComponent();

    /// <summary>
    /// Presence flag; reading it never throws.
    /// </summary>
    public bool isScoreMultiplierBoostNoAdAvailable {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable); }
        set {
            if (value != isScoreMultiplierBoostNoAdAvailable) {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostNoAdAvailableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ScoreMultiplierBoostNoAdAvailableListenerComponent scoreMultiplierBoostNoAdAvailableListener { get { return (ScoreMultiplierBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener); } }
    public bool hasScoreMultiplierBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener); } }

    public void AddScoreMultiplierBoostNoAdAvailableListener(System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener;
        ScoreMultiplierBoostNoAdAvailableListenerComponent component = CreateComponent<ScoreMultiplierBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostNoAdAvailableListener(System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener;
        ScoreMultiplierBoostNoAdAvailableListenerComponent component = CreateComponent<ScoreMultiplierBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Trace: adding a twice yields [a, a].
    /// </summary>
    public void AddScoreMultiplierBoostNoAdAvailableListener(IScoreMultiplierBoostNoAdAvailableListener value) {
        var listeners = hasScoreMultiplierBoostNoAdAvailableListener
            ? scoreMultiplierBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostNoAdAvailableListener(listeners);
    }

    /// <summary>
    /// From [a, a], one call leaves [a] attached.
    /// </summary>
    public void RemoveScoreMultiplierBoostNoAdAvailableListener(IScoreMultiplierBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostNoAdAvailableListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostNoAdAvailableListener();
        } else {
            ReplaceScoreMultiplierBoostNoAdAvailableListener(listeners);
        }
    }

    /// <summary>
    /// An int count with a listener list below, and no bounds check.
    /// </summary>
    public ScoreMultiplierBoostsComponent scoreMultiplierBoosts { get { return (ScoreMultiplierBoostsComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoosts); } }
    public bool hasScoreMultiplierBoosts { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoosts); } }

    /// <summary>
    /// Throws in Entitas if a count is already attached.
    /// </summary>
    public void AddScoreMultiplierBoosts(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoosts;
        ScoreMultiplierBoostsComponent component = CreateComponent<ScoreMultiplierBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: from 2, ReplaceScoreMultiplierBoosts(scoreMultiplierBoosts.value - 1) stores 1; the
    /// argument is read before the swap.
    /// </summary>
    public void ReplaceScoreMultiplierBoosts(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoosts;
        ScoreMultiplierBoostsComponent component = CreateComponent<ScoreMultiplierBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoosts() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoosts);
    }

    public ScoreMultiplierBoostsListenerComponent scoreMultiplierBoostsListener { get { return (ScoreMultiplierBoostsListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener); } }
    public bool hasScoreMultiplierBoostsListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener); } }

    public void AddScoreMultiplierBoostsListener(System.Collections.Generic.List<IScoreMultiplierBoostsListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostsListener;
        ScoreMultiplierBoostsListenerComponent component = CreateComponent<ScoreMultiplierBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostsListener(System.Collections.Generic.List<IScoreMultiplierBoostsListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostsListener;
        ScoreMultiplierBoostsListenerComponent component = CreateComponent<ScoreMultiplierBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener);
    }

    /// <summary>
    /// The list is shared across Replace calls, so an earlier reference to
    /// scoreMultiplierBoostsListener.value sees later additions.
    /// </summary>
    public void AddScoreMultiplierBoostsListener(IScoreMultiplierBoostsListener value) {
        var listeners = hasScoreMultiplierBoostsListener
            ? scoreMultiplierBoostsListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostsListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostsListener(listeners);
    }

    public void RemoveScoreMultiplierBoostsListener(IScoreMultiplierBoostsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostsListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostsListener();
        } else {
            ReplaceScoreMultiplierBoostsListener(listeners);
        }
    }

    static readonly ScoreMultiplierBoostUnlockedComponent scoreMultiplierBoostUnlockedComponent = new ScoreMultiplierBoostUnlockedComponent();

    /// <summary>
    /// Presence flag with a set-listener list below.
    /// </summary>
    public bool isScoreMultiplierBoostUnlocked {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlocked); }
        set {
            if (value != isScoreMultiplierBoostUnlocked) {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlocked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ScoreMultiplierBoostUnlockedListenerComponent scoreMultiplierBoostUnlockedListener { get { return (ScoreMultiplierBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener); } }
    public bool hasScoreMultiplierBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener); } }

    public void AddScoreMultiplierBoostUnlockedListener(System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener;
        ScoreMultiplierBoostUnlockedListenerComponent component = CreateComponent<ScoreMultiplierBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostUnlockedListener(System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener;
        ScoreMultiplierBoostUnlockedListenerComponent component = CreateComponent<ScoreMultiplierBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener);
    }

    /// <summary>
    /// The first call builds the list, and later calls append to it before re-attaching it through
    /// Replace.
    /// </summary>
    public void AddScoreMultiplierBoostUnlockedListener(IScoreMultiplierBoostUnlockedListener value) {
        var listeners = hasScoreMultiplierBoostUnlockedListener
            ? scoreMultiplierBoostUnlockedListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostUnlockedListener(listeners);
    }

    /// <summary>
    /// Requires the list. Removing its only entry detaches it under the default flag.
    /// </summary>
    public void RemoveScoreMultiplierBoostUnlockedListener(IScoreMultiplierBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostUnlockedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostUnlockedListener();
        } else {
            ReplaceScoreMultiplierBoostUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// An int multiplier with no lower bound; zero or negative values are stored as given.
    /// </summary>
    public ScoreMultiplierComponent scoreMultiplier { get { return (ScoreMultiplierComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplier); } }
    public bool hasScoreMultiplier { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplier); } }

    /// <summary>
    /// Example: AddScoreMultiplier(1) stores 1, and later changes go through Replace.
    /// </summary>
    public void AddScoreMultiplier(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplier;
        ScoreMultiplierComponent component = CreateComponent<ScoreMultiplierComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Reports a replacement even for the same multiplier, because the instance is new.
    /// </summary>
    public void ReplaceScoreMultiplier(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplier;
        ScoreMultiplierComponent component = CreateComponent<ScoreMultiplierComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplier() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplier);
    }

    public ScoreMultiplierListenerComponent scoreMultiplierListener { get { return (ScoreMultiplierListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierListener); } }
    public bool hasScoreMultiplierListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierListener); } }

    public void AddScoreMultiplierListener(System.Collections.Generic.List<IScoreMultiplierListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierListener;
        ScoreMultiplierListenerComponent component = CreateComponent<ScoreMultiplierListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierListener(System.Collections.Generic.List<IScoreMultiplierListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierListener;
        ScoreMultiplierListenerComponent component = CreateComponent<ScoreMultiplierListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierListener);
    }

    /// <summary>
    /// The list gains one entry per call, in call order.
    /// </summary>
    public void AddScoreMultiplierListener(IScoreMultiplierListener value) {
        var listeners = hasScoreMultiplierListener
            ? scoreMultiplierListener.value
            : new System.Collections.Generic.List<IScoreMultiplierListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierListener(listeners);
    }

    /// <summary>
    /// Throws if no list is attached; removes only the first equal entry.
    /// </summary>
    public void RemoveScoreMultiplierListener(IScoreMultiplierListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierListener();
        } else {
            ReplaceScoreMultiplierListener(listeners);
        }
    }

    static readonly ShowingAdComponent showingAdComponent = new ShowingAdComponent();

    /// <summary>
    /// Presence flag with no listener block in this class.
    /// </summary>
    public bool isShowingAd {
        get { return HasComponent(GameStateComponentsLookup.ShowingAd); }
        set {
            // Compare first; setting true while already set does nothing.
            if (value != isShowingAd) {
                var index = GameStateComponentsLookup.ShowingAd;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showingAdComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly ShuffleBoostInfoSeenComponent shuffleBoostInfoSeenComponent = new ShuffleBoostInfoSeenComponent();

    /// <summary>
    /// Presence flag with a set-listener list below.
    /// </summary>
    public bool isShuffleBoostInfoSeen {
        get { return HasComponent(GameStateComponentsLookup.ShuffleBoostInfoSeen); }
        set {
            if (value != isShuffleBoostInfoSeen) {
                var index = GameStateComponentsLookup.ShuffleBoostInfoSeen;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shuffleBoostInfoSeenComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ShuffleBoostInfoSeenListenerComponent shuffleBoostInfoSeenListener { get { return (ShuffleBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.ShuffleBoostInfoSeenListener); } }
    public bool hasShuffleBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.ShuffleBoostInfoSeenListener); } }

    public void AddShuffleBoostInfoSeenListener(System.Collections.Generic.List<IShuffleBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostInfoSeenListener;
        ShuffleBoostInfoSeenListenerComponent component = CreateComponent<ShuffleBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleBoostInfoSeenListener(System.Collections.Generic.List<IShuffleBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostInfoSeenListener;
        ShuffleBoostInfoSeenListenerComponent component = CreateComponent<ShuffleBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.ShuffleBoostInfoSeenListener);
    }

    /// <summary>
    /// Trace: adding a to an entity without this list gives [a], attached through Replace.
    /// </summary>
    public void AddShuffleBoostInfoSeenListener(IShuffleBoostInfoSeenListener value) {
        var listeners = hasShuffleBoostInfoSeenListener
            ? shuffleBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IShuffleBoostInfoSeenListener>();
        listeners.Add(value);
        ReplaceShuffleBoostInfoSeenListener(listeners);
    }

    /// <summary>
    /// Under the default flag, removing the only entry detaches the list.
    /// </summary>
    public void RemoveShuffleBoostInfoSeenListener(IShuffleBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shuffleBoostInfoSeenListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShuffleBoostInfoSeenListener();
        } else {
            ReplaceShuffleBoostInfoSeenListener(listeners);
        }
    }

    static readonly ShuffleBoostNoAdAvailableComponent shuffleBoostNoAdAvailableComponent = new ShuffleBoostNoAdAvailableComponent();

    /// <summary>
    /// Presence flag with a set-listener list below; clearing it when it is already clear is
    /// harmless.
    /// </summary>
    public bool isShuffleBoostNoAdAvailable {
        get { return HasComponent(GameStateComponentsLookup.ShuffleBoostNoAdAvailable); }
        set {
            if (value != isShuffleBoostNoAdAvailable) {
                var index = GameStateComponentsLookup.ShuffleBoostNoAdAvailable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shuffleBoostNoAdAvailableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ShuffleBoostNoAdAvailableListenerComponent shuffleBoostNoAdAvailableListener { get { return (ShuffleBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener); } }
    public bool hasShuffleBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener); } }

    public void AddShuffleBoostNoAdAvailableListener(System.Collections.Generic.List<IShuffleBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener;
        ShuffleBoostNoAdAvailableListenerComponent component = CreateComponent<ShuffleBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleBoostNoAdAvailableListener(System.Collections.Generic.List<IShuffleBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener;
        ShuffleBoostNoAdAvailableListenerComponent component = CreateComponent<ShuffleBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Appends to the attached list, or creates one on the first call.
    /// </summary>
    public void AddShuffleBoostNoAdAvailableListener(IShuffleBoostNoAdAvailableListener value) {
        var listeners = hasShuffleBoostNoAdAvailableListener
            ? shuffleBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IShuffleBoostNoAdAvailableListener>();
        listeners.Add(value);
        ReplaceShuffleBoostNoAdAvailableListener(listeners);
    }

    /// <summary>
    /// Requires the list attached, or the getter throws.
    /// </summary>
    public void RemoveShuffleBoostNoAdAvailableListener(IShuffleBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shuffleBoostNoAdAvailableListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShuffleBoostNoAdAvailableListener();
        } else {
            ReplaceShuffleBoostNoAdAvailableListener(listeners);
        }
    }

    static readonly ShuffleBoostUnlockedComponent shuffleBoostUnlockedComponent = new ShuffleBoostUnlockedComponent();

    /// <summary>
    /// Presence flag with a set-listener list below.
    /// </summary>
    public bool isShuffleBoostUnlocked {
        get { return HasComponent(GameStateComponentsLookup.ShuffleBoostUnlocked); }
        set {
            if (value != isShuffleBoostUnlocked) {
                var index = GameStateComponentsLookup.ShuffleBoostUnlocked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shuffleBoostUnlockedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ShuffleBoostUnlockedListenerComponent shuffleBoostUnlockedListener { get { return (ShuffleBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.ShuffleBoostUnlockedListener); } }
    public bool hasShuffleBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.ShuffleBoostUnlockedListener); } }

    public void AddShuffleBoostUnlockedListener(System.Collections.Generic.List<IShuffleBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostUnlockedListener;
        ShuffleBoostUnlockedListenerComponent component = CreateComponent<ShuffleBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleBoostUnlockedListener(System.Collections.Generic.List<IShuffleBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostUnlockedListener;
        ShuffleBoostUnlockedListenerComponent component = CreateComponent<ShuffleBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.ShuffleBoostUnlockedListener);
    }

    /// <summary>
    /// Trace: a then b gives [a, b] in the one list object the entity holds.
    /// </summary>
    public void AddShuffleBoostUnlockedListener(IShuffleBoostUnlockedListener value) {
        var listeners = hasShuffleBoostUnlockedListener
            ? shuffleBoostUnlockedListener.value
            : new System.Collections.Generic.List<IShuffleBoostUnlockedListener>();
        listeners.Add(value);
        ReplaceShuffleBoostUnlockedListener(listeners);
    }

    /// <summary>
    /// From [a, b], removing a leaves [b] and replaces; removing b then detaches the list.
    /// </summary>
    public void RemoveShuffleBoostUnlockedListener(IShuffleBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shuffleBoostUnlockedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShuffleBoostUnlockedListener();
        } else {
            ReplaceShuffleBoostUnlockedListener(listeners);
        }
    }

    /// <summary>
    /// Two ints, value and targetValue, unordered and unclamped, with no listener list in this
    /// class.
    /// </summary>
    public ThemeAchievementComponent themeAchievement { get { return (ThemeAchievementComponent)GetComponent(GameStateComponentsLookup.ThemeAchievement); } }
    public bool hasThemeAchievement { get { return HasComponent(GameStateComponentsLookup.ThemeAchievement); } }

    /// <summary>
    /// Example: AddThemeAchievement(0, 3) stores value 0 and targetValue 3.
    /// </summary>
    public void AddThemeAchievement(int newValue, int newTargetValue) {
        var index = GameStateComponentsLookup.ThemeAchievement;
        ThemeAchievementComponent component = CreateComponent<ThemeAchievementComponent>(index);
        component.value = newValue;
        component.targetValue = newTargetValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Raising value keeps the target by passing themeAchievement.targetValue again.
    /// </summary>
    public void ReplaceThemeAchievement(int newValue, int newTargetValue) {
        var index = GameStateComponentsLookup.ThemeAchievement;
        ThemeAchievementComponent component = CreateComponent<ThemeAchievementComponent>(index);
        component.value = newValue;
        component.targetValue = newTargetValue;
        ReplaceComponent(index, component);
    }

    public void RemoveThemeAchievement() {
        RemoveComponent(GameStateComponentsLookup.ThemeAchievement);
    }

    static readonly ThemeChangedComponent themeChangedComponent = new ThemeChangedComponent();

    /// <summary>
    /// Presence flag with no listener list in this class.
    /// </summary>
    public bool isThemeChanged {
        get { return HasComponent(GameStateComponentsLookup.ThemeChanged); }
        set {
            // Compare first, so repeated sets add or remove only once.
            if (value != isThemeChanged) {
                var index = GameStateComponentsLookup.ThemeChanged;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : themeChangedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A single unclamped int, with no listener list in this class.
    /// </summary>
    public TickComponent tick { get { return (TickComponent)GetComponent(GameStateComponentsLookup.Tick); } }
    public bool hasTick { get { return HasComponent(GameStateComponentsLookup.Tick); } }

    public void AddTick(int newValue) {
        var index = GameStateComponentsLookup.Tick;
        TickComponent component = CreateComponent<TickComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each Replace swaps in a new instance. ReplaceTick(tick.value + 1) reads the old number
    /// first, so 10 becomes 11.
    /// </summary>
    public void ReplaceTick(int newValue) {
        var index = GameStateComponentsLookup.Tick;
        TickComponent component = CreateComponent<TickComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTick() {
        RemoveComponent(GameStateComponentsLookup.Tick);
    }

    /// <summary>
    /// A single int with a listener list below, and no range check.
    /// </summary>
    public TimerComponent timer { get { return (TimerComponent)GetComponent(GameStateComponentsLookup.Timer); } }
    public bool hasTimer { get { return HasComponent(GameStateComponentsLookup.Timer); } }

    /// <summary>
    /// Throws in Entitas if a timer value is already attached.
    /// </summary>
    public void AddTimer(int newValue) {
        var index = GameStateComponentsLookup.Timer;
        TimerComponent component = CreateComponent<TimerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimer(int newValue) {
        var index = GameStateComponentsLookup.Timer;
        TimerComponent component = CreateComponent<TimerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimer() {
        RemoveComponent(GameStateComponentsLookup.Timer);
    }

    public TimerListenerComponent timerListener { get { return (TimerListenerComponent)GetComponent(GameStateComponentsLookup.TimerListener); } }
    public bool hasTimerListener { get { return HasComponent(GameStateComponentsLookup.TimerListener); } }

    public void AddTimerListener(System.Collections.Generic.List<ITimerListener> newValue) {
        var index = GameStateComponentsLookup.TimerListener;
        TimerListenerComponent component = CreateComponent<TimerListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimerListener(System.Collections.Generic.List<ITimerListener> newValue) {
        var index = GameStateComponentsLookup.TimerListener;
        TimerListenerComponent component = CreateComponent<TimerListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimerListener() {
        RemoveComponent(GameStateComponentsLookup.TimerListener);
    }

    /// <summary>
    /// Trace: the first call builds [a] and attaches it through Replace.
    /// </summary>
    public void AddTimerListener(ITimerListener value) {
        var listeners = hasTimerListener
            ? timerListener.value
            : new System.Collections.Generic.List<ITimerListener>();
        listeners.Add(value);
        ReplaceTimerListener(listeners);
    }

    /// <summary>
    /// Requires the list attached; the default flag detaches it once it is empty.
    /// </summary>
    public void RemoveTimerListener(ITimerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = timerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTimerListener();
        } else {
            ReplaceTimerListener(listeners);
        }
    }

    /// <summary>
    /// A single int count with a listener list below, and no bounds check.
    /// </summary>
    public TotalXpEventsComponent totalXpEvents { get { return (TotalXpEventsComponent)GetComponent(GameStateComponentsLookup.TotalXpEvents); } }
    public bool hasTotalXpEvents { get { return HasComponent(GameStateComponentsLookup.TotalXpEvents); } }

    public void AddTotalXpEvents(int newValue) {
        var index = GameStateComponentsLookup.TotalXpEvents;
        TotalXpEventsComponent component = CreateComponent<TotalXpEventsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new instance even for an unchanged count, so a replacement is still reported.
    /// </summary>
    public void ReplaceTotalXpEvents(int newValue) {
        var index = GameStateComponentsLookup.TotalXpEvents;
        TotalXpEventsComponent component = CreateComponent<TotalXpEventsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTotalXpEvents() {
        RemoveComponent(GameStateComponentsLookup.TotalXpEvents);
    }

    public TotalXpEventsListenerComponent totalXpEventsListener { get { return (TotalXpEventsListenerComponent)GetComponent(GameStateComponentsLookup.TotalXpEventsListener); } }
    public bool hasTotalXpEventsListener { get { return HasComponent(GameStateComponentsLookup.TotalXpEventsListener); } }

    public void AddTotalXpEventsListener(System.Collections.Generic.List<ITotalXpEventsListener> newValue) {
        var index = GameStateComponentsLookup.TotalXpEventsListener;
        TotalXpEventsListenerComponent component = CreateComponent<TotalXpEventsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTotalXpEventsListener(System.Collections.Generic.List<ITotalXpEventsListener> newValue) {
        var index = GameStateComponentsLookup.TotalXpEventsListener;
        TotalXpEventsListenerComponent component = CreateComponent<TotalXpEventsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTotalXpEventsListener() {
        RemoveComponent(GameStateComponentsLookup.TotalXpEventsListener);
    }

    /// <summary>
    /// Creates the list on the first call; later calls append to the same object.
    /// </summary>
    public void AddTotalXpEventsListener(ITotalXpEventsListener value) {
        var listeners = hasTotalXpEventsListener
            ? totalXpEventsListener.value
            : new System.Collections.Generic.List<ITotalXpEventsListener>();
        listeners.Add(value);
        ReplaceTotalXpEventsListener(listeners);
    }

    /// <summary>
    /// Throws through the getter when the list is missing.
    /// </summary>
    public void RemoveTotalXpEventsListener(ITotalXpEventsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = totalXpEventsListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTotalXpEventsListener();
        } else {
            ReplaceTotalXpEventsListener(listeners);
        }
    }

    static readonly TutorialCompleteComponent tutorialCompleteComponent = new TutorialCompleteComponent();

    /// <summary>
    /// Presence flag with a set-listener list below. TutorialCompleteTracked, below, is a separate
    /// flag.
    /// </summary>
    public bool isTutorialComplete {
        get { return HasComponent(GameStateComponentsLookup.TutorialComplete); }
        set {
            if (value != isTutorialComplete) {
                var index = GameStateComponentsLookup.TutorialComplete;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tutorialCompleteComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TutorialCompleteListenerComponent tutorialCompleteListener { get { return (TutorialCompleteListenerComponent)GetComponent(GameStateComponentsLookup.TutorialCompleteListener); } }
    public bool hasTutorialCompleteListener { get { return HasComponent(GameStateComponentsLookup.TutorialCompleteListener); } }

    public void AddTutorialCompleteListener(System.Collections.Generic.List<ITutorialCompleteListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteListener;
        TutorialCompleteListenerComponent component = CreateComponent<TutorialCompleteListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTutorialCompleteListener(System.Collections.Generic.List<ITutorialCompleteListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteListener;
        TutorialCompleteListenerComponent component = CreateComponent<TutorialCompleteListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialCompleteListener() {
        RemoveComponent(GameStateComponentsLookup.TutorialCompleteListener);
    }

    /// <summary>
    /// Trace: the first call gives [a] and attaches it; the next call with b gives [a, b].
    /// </summary>
    public void AddTutorialCompleteListener(ITutorialCompleteListener value) {
        var listeners = hasTutorialCompleteListener
            ? tutorialCompleteListener.value
            : new System.Collections.Generic.List<ITutorialCompleteListener>();
        listeners.Add(value);
        ReplaceTutorialCompleteListener(listeners);
    }

    /// <summary>
    /// With [a] under the default flag, removing a detaches the list.
    /// </summary>
    public void RemoveTutorialCompleteListener(ITutorialCompleteListener value, bool removeComponentWhenEmpty = true) {
        var listeners = tutorialCompleteListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTutorialCompleteListener();
        } else {
            ReplaceTutorialCompleteListener(listeners);
        }
    }

    static readonly TutorialCompleteTrackedComponent tutorialCompleteTrackedComponent = new TutorialCompleteTrackedComponent();

    /// <summary>
    /// Independent of TutorialComplete: setting one does not touch the other.
    /// </summary>
    public bool isTutorialCompleteTracked {
        get { return HasComponent(GameStateComponentsLookup.TutorialCompleteTracked); }
        set {
            if (value != isTutorialCompleteTracked) {
                var index = GameStateComponentsLookup.TutorialCompleteTracked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tutorialCompleteTrackedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TutorialCompleteTrackedListenerComponent tutorialCompleteTrackedListener { get { return (TutorialCompleteTrackedListenerComponent)GetComponent(GameStateComponentsLookup.TutorialCompleteTrackedListener); } }
    public bool hasTutorialCompleteTrackedListener { get { return HasComponent(GameStateComponentsLookup.TutorialCompleteTrackedListener); } }

    public void AddTutorialCompleteTrackedListener(System.Collections.Generic.List<ITutorialCompleteTrackedListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteTrackedListener;
        TutorialCompleteTrackedListenerComponent component = CreateComponent<TutorialCompleteTrackedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTutorialCompleteTrackedListener(System.Collections.Generic.List<ITutorialCompleteTrackedListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteTrackedListener;
        TutorialCompleteTrackedListenerComponent component = CreateComponent<TutorialCompleteTrackedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialCompleteTrackedListener() {
        RemoveComponent(GameStateComponentsLookup.TutorialCompleteTrackedListener);
    }

    /// <summary>
    /// Appends to the attached list, or creates one on the first call.
    /// </summary>
    public void AddTutorialCompleteTrackedListener(ITutorialCompleteTrackedListener value) {
        var listeners = hasTutorialCompleteTrackedListener
            ? tutorialCompleteTrackedListener.value
            : new System.Collections.Generic.List<ITutorialCompleteTrackedListener>();
        listeners.Add(value);
        ReplaceTutorialCompleteTrackedListener(listeners);
    }

    /// <summary>
    /// Requires the list attached; removing an absent listener only reports a replacement.
    /// </summary>
    public void RemoveTutorialCompleteTrackedListener(ITutorialCompleteTrackedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = tutorialCompleteTrackedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTutorialCompleteTrackedListener();
        } else {
            ReplaceTutorialCompleteTrackedListener(listeners);
        }
    }

    static readonly WaitingForUserInputComponent waitingForUserInputComponent = new WaitingForUserInputComponent();

    /// <summary>
    /// Presence flag with no listener block in this class.
    /// </summary>
    public bool isWaitingForUserInput {
        get { return HasComponent(GameStateComponentsLookup.WaitingForUserInput); }
        set {
            // Compare first; only a change reaches AddComponent or RemoveComponent.
            if (value != isWaitingForUserInput) {
                var index = GameStateComponentsLookup.WaitingForUserInput;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : waitingForUserInputComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A single unclamped int, with a listener list below.
    /// </summary>
    public XpLevelComponent xpLevel { get { return (XpLevelComponent)GetComponent(GameStateComponentsLookup.XpLevel); } }
    public bool hasXpLevel { get { return HasComponent(GameStateComponentsLookup.XpLevel); } }

    /// <summary>
    /// Throws in Entitas when a level is already attached, so raising the level goes through
    /// Replace.
    /// </summary>
    public void AddXpLevel(int newValue) {
        var index = GameStateComponentsLookup.XpLevel;
        XpLevelComponent component = CreateComponent<XpLevelComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: from 4, ReplaceXpLevel(xpLevel.value + 1) stores 5 in a new instance.
    /// </summary>
    public void ReplaceXpLevel(int newValue) {
        var index = GameStateComponentsLookup.XpLevel;
        XpLevelComponent component = CreateComponent<XpLevelComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveXpLevel() {
        RemoveComponent(GameStateComponentsLookup.XpLevel);
    }

    public XpLevelListenerComponent xpLevelListener { get { return (XpLevelListenerComponent)GetComponent(GameStateComponentsLookup.XpLevelListener); } }
    public bool hasXpLevelListener { get { return HasComponent(GameStateComponentsLookup.XpLevelListener); } }

    public void AddXpLevelListener(System.Collections.Generic.List<IXpLevelListener> newValue) {
        var index = GameStateComponentsLookup.XpLevelListener;
        XpLevelListenerComponent component = CreateComponent<XpLevelListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceXpLevelListener(System.Collections.Generic.List<IXpLevelListener> newValue) {
        var index = GameStateComponentsLookup.XpLevelListener;
        XpLevelListenerComponent component = CreateComponent<XpLevelListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveXpLevelListener() {
        RemoveComponent(GameStateComponentsLookup.XpLevelListener);
    }

    /// <summary>
    /// The first call builds the list and attaches it; later calls append to the same object.
    /// </summary>
    public void AddXpLevelListener(IXpLevelListener value) {
        var listeners = hasXpLevelListener
            ? xpLevelListener.value
            : new System.Collections.Generic.List<IXpLevelListener>();
        listeners.Add(value);
        ReplaceXpLevelListener(listeners);
    }

    /// <summary>
    /// Trace: [a] minus a under the default flag detaches the list, so hasXpLevelListener reads
    /// false afterwards.
    /// </summary>
    public void RemoveXpLevelListener(IXpLevelListener value, bool removeComponentWhenEmpty = true) {
        var listeners = xpLevelListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveXpLevelListener();
        } else {
            ReplaceXpLevelListener(listeners);
        }
    }
}
