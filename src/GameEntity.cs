/*
 * Gives GameEntity typed access to the Entitas component storage it inherits, with each component
 * kind addressed by a fixed index taken from GameComponentsLookup. Data components get a getter, a
 * has-check and Add, Replace and Remove methods, each of which builds a component through
 * CreateComponent and fills its fields before handing it to the base entity. Flag components are
 * bool properties that add or remove the component at their index, falling back to one static
 * instance when the pool for that index is empty. Listener components hold a List of callback
 * interfaces. Per-listener helpers change that list in place and then store it again through
 * Replace, so every change goes out as a replace on the entity. A few components hold references
 * to other GameEntity objects, which ties entities to one another.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// Storage, the per-index component pools and the added, replaced and removed notifications all
/// live in the Entitas Entity base class. This class only wraps those calls with a fixed index and
/// a typed cast for each component kind.
/// </summary>
public sealed class GameEntity : Entity {

    /// <summary>
    /// GetComponent returns the stored IComponent for the index, and the cast turns it into the
    /// concrete type. In Entitas, reading a component the entity does not have throws, so callers
    /// check hasAsset first.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(GameComponentsLookup.Asset); } }
    /// <summary>
    /// This is a plain presence test at the Asset index. It never throws, so it is the guard to use
    /// before reading asset or calling RemoveAsset.
    /// </summary>
    public bool hasAsset { get { return HasComponent(GameComponentsLookup.Asset); } }

    /// <summary>
    /// Entitas AddComponent throws if the entity already has a component at this index. Use
    /// ReplaceAsset when the component may already be present. The string is stored as given, with
    /// no check for null or empty.
    /// </summary>
    public void AddAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        // CreateComponent pops a pooled instance for this index when one exists and otherwise
        // constructs a new one. The next line overwrites value either way, so a stale value left
        // on a pooled instance never survives.
        AssetComponent component = CreateComponent<AssetComponent>(index);
        component.value = newValue;
        // The field is assigned before AddComponent so that anything reacting to the added
        // notification already sees the new string.
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace works whether or not the component exists: it adds when the component is absent.
    /// When it is present, the new instance takes the slot, the previous one goes back to the pool
    /// and a replaced notification is raised. A fresh instance is built every time rather than the
    /// stored one being mutated.
    /// </summary>
    public void ReplaceAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        AssetComponent component = CreateComponent<AssetComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas RemoveComponent throws when the component is absent, so call this only after
    /// hasAsset returns true. The removed instance is pushed into the pool for later reuse by
    /// CreateComponent.
    /// </summary>
    public void RemoveAsset() {
        RemoveComponent(GameComponentsLookup.Asset);
    }

    /// <summary>
    /// The value is a List of IAssetListener held by reference. The list returned through this
    /// getter is the same object the per-listener helpers below change in place.
    /// </summary>
    public AssetListenerComponent assetListener { get { return (AssetListenerComponent)GetComponent(GameComponentsLookup.AssetListener); } }
    public bool hasAssetListener { get { return HasComponent(GameComponentsLookup.AssetListener); } }

    /// <summary>
    /// The list object itself is stored, not a copy. Later calls to
    /// AddAssetListener(IAssetListener) or RemoveAssetListener(IAssetListener, bool) modify this
    /// same list, so callers that kept it see those changes.
    /// </summary>
    public void AddAssetListener(List<IAssetListener> newValue) {
        var index = GameComponentsLookup.AssetListener;
        AssetListenerComponent component = CreateComponent<AssetListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with a new list drops the entity's reference to the old list entirely. Listeners
    /// registered only in the old list stop being reachable through this entity.
    /// </summary>
    public void ReplaceAssetListener(List<IAssetListener> newValue) {
        var index = GameComponentsLookup.AssetListener;
        AssetListenerComponent component = CreateComponent<AssetListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAssetListener() {
        RemoveComponent(GameComponentsLookup.AssetListener);
    }

    /// <summary>
    /// Appends one listener and creates the component on first use. With no component, a new list
    /// [L] is built and stored through ReplaceAssetListener, which adds the component because it is
    /// absent. A second call with M turns the existing list into [L, M] and replaces the component
    /// with that same list.
    /// </summary>
    public void AddAssetListener(IAssetListener value) {
        // The has-check must come first because reading assetListener on an entity without the
        // component throws.
        var listeners = hasAssetListener
            ? assetListener.value
            : new List<IAssetListener>();
        // List.Add does not reject duplicates. Adding the same listener twice keeps two entries,
        // and it would then be called twice for one change.
        listeners.Add(value);
        // The list has already changed in place, but Replace is still needed so the entity raises
        // a notification. In the first-use case it is also the call that actually attaches the
        // component.
        ReplaceAssetListener(listeners);
    }

    /// <summary>
    /// Precondition: the entity must already have the AssetListener component, since its value is
    /// read without a has-check and the read throws otherwise.
    /// </summary>
    public void RemoveAssetListener(IAssetListener value, bool removeComponentWhenEmpty = true) {
        var listeners = assetListener.value;
        // List.Remove drops only the first matching entry and does nothing when the value is
        // missing. Even then, the code below still runs and raises a replace.
        listeners.Remove(value);
        // With the default true, removing the last entry takes the component off the entity. For
        // example, [L, M] minus L leaves [M], Count is 1 and the component is replaced. Removing M
        // then leaves Count 0 and the component is removed. Passing false keeps a component with
        // an empty list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAssetListener();
        } else {
            ReplaceAssetListener(listeners);
        }
    }

    public CollisionProxyComponent collisionProxy { get { return (CollisionProxyComponent)GetComponent(GameComponentsLookup.CollisionProxy); } }
    public bool hasCollisionProxy { get { return HasComponent(GameComponentsLookup.CollisionProxy); } }

    /// <summary>
    /// Both ints are written before AddComponent, so the component is complete when the added
    /// notification fires. The parameter order is self, then other.
    /// </summary>
    public void AddCollisionProxy(int newSelf, int newOther) {
        var index = GameComponentsLookup.CollisionProxy;
        CollisionProxyComponent component = CreateComponent<CollisionProxyComponent>(index);
        component.self = newSelf;
        component.other = newOther;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both fields are rewritten on a fresh instance. To change only one of them, a caller has to
    /// pass the current value of the other one back in.
    /// </summary>
    public void ReplaceCollisionProxy(int newSelf, int newOther) {
        var index = GameComponentsLookup.CollisionProxy;
        CollisionProxyComponent component = CreateComponent<CollisionProxyComponent>(index);
        component.self = newSelf;
        component.other = newOther;
        ReplaceComponent(index, component);
    }

    public void RemoveCollisionProxy() {
        RemoveComponent(GameComponentsLookup.CollisionProxy);
    }

    public DamageComponent damage { get { return (DamageComponent)GetComponent(GameComponentsLookup.Damage); } }
    public bool hasDamage { get { return HasComponent(GameComponentsLookup.Damage); } }

    /// <summary>
    /// The int goes into the component unchanged. Nothing here limits its range or sign.
    /// </summary>
    public void AddDamage(int newValue) {
        var index = GameComponentsLookup.Damage;
        DamageComponent component = CreateComponent<DamageComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDamage(int newValue) {
        var index = GameComponentsLookup.Damage;
        DamageComponent component = CreateComponent<DamageComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDamage() {
        RemoveComponent(GameComponentsLookup.Damage);
    }

    public DamageProxyComponent damageProxy { get { return (DamageProxyComponent)GetComponent(GameComponentsLookup.DamageProxy); } }
    public bool hasDamageProxy { get { return HasComponent(GameComponentsLookup.DamageProxy); } }

    /// <summary>
    /// All three parameters are ints in the order damage, target, source. The compiler cannot catch
    /// a swapped argument, so positional calls must keep this order exactly.
    /// </summary>
    public void AddDamageProxy(int newDamage, int newTarget, int newSource) {
        var index = GameComponentsLookup.DamageProxy;
        DamageProxyComponent component = CreateComponent<DamageProxyComponent>(index);
        component.damage = newDamage;
        component.target = newTarget;
        component.source = newSource;
        AddComponent(index, component);
    }

    /// <summary>
    /// All three fields are written on every replace, so keeping any one of them unchanged means
    /// passing its current value back in.
    /// </summary>
    public void ReplaceDamageProxy(int newDamage, int newTarget, int newSource) {
        var index = GameComponentsLookup.DamageProxy;
        DamageProxyComponent component = CreateComponent<DamageProxyComponent>(index);
        component.damage = newDamage;
        component.target = newTarget;
        component.source = newSource;
        ReplaceComponent(index, component);
    }

    public void RemoveDamageProxy() {
        RemoveComponent(GameComponentsLookup.DamageProxy);
    }

    /// <summary>
    /// This one static instance is shared by every GameEntity. It is used only when the Destroyed
    /// pool is empty. Because removal pushes components into the pool, this same instance can later
    /// come back out of the pool as well.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Destroyed is a flag. Its state is whether a component is present at the index, and the
    /// setter never writes any field on the component.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameComponentsLookup.Destroyed); }
        set {
            // The equality guard makes repeated sets a no-op. Without it, setting true twice would
            // call AddComponent on an occupied index and throw, and setting false on an entity
            // without the flag would call RemoveComponent and throw.
            if (value != isDestroyed) {
                var index = GameComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is preferred. The static fallback covers the case where
                    // nothing has been pushed to this pool yet, so the first set to true never
                    // needs to allocate.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    // Clearing the flag sends whichever instance was attached, pooled or the
                    // static one, back into this index's pool.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This field backs isDisappear in the same way destroyedComponent backs isDestroyed: it is the
    /// instance used when the Disappear pool has nothing to pop.
    /// </summary>
    static readonly DisappearComponent disappearComponent = new DisappearComponent();

    public bool isDisappear {
        get { return HasComponent(GameComponentsLookup.Disappear); }
        set {
            // Setting the value the flag already has does nothing, which also means no added or
            // removed notification is raised for it.
            if (value != isDisappear) {
                var index = GameComponentsLookup.Disappear;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : disappearComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This is the fallback instance for the DoublePieceScoreBoosted flag when its pool is empty.
    /// It is shared across all entities.
    /// </summary>
    static readonly DoublePieceScoreBoostedComponent doublePieceScoreBoostedComponent = new DoublePieceScoreBoostedComponent();

    public bool isDoublePieceScoreBoosted {
        get { return HasComponent(GameComponentsLookup.DoublePieceScoreBoosted); }
        set {
            // As with the other flags, only a real change of state reaches AddComponent or
            // RemoveComponent.
            if (value != isDoublePieceScoreBoosted) {
                var index = GameComponentsLookup.DoublePieceScoreBoosted;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : doublePieceScoreBoostedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public DoublePieceScoreBoostedListenerComponent doublePieceScoreBoostedListener { get { return (DoublePieceScoreBoostedListenerComponent)GetComponent(GameComponentsLookup.DoublePieceScoreBoostedListener); } }
    public bool hasDoublePieceScoreBoostedListener { get { return HasComponent(GameComponentsLookup.DoublePieceScoreBoostedListener); } }

    /// <summary>
    /// This stores the caller's list as is, and AddComponent throws if a listener component is
    /// already present. The per-listener overload below avoids both concerns by creating the list
    /// itself on first use.
    /// </summary>
    public void AddDoublePieceScoreBoostedListener(List<IDoublePieceScoreBoostedListener> newValue) {
        var index = GameComponentsLookup.DoublePieceScoreBoostedListener;
        DoublePieceScoreBoostedListenerComponent component = CreateComponent<DoublePieceScoreBoostedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDoublePieceScoreBoostedListener(List<IDoublePieceScoreBoostedListener> newValue) {
        var index = GameComponentsLookup.DoublePieceScoreBoostedListener;
        DoublePieceScoreBoostedListenerComponent component = CreateComponent<DoublePieceScoreBoostedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDoublePieceScoreBoostedListener() {
        RemoveComponent(GameComponentsLookup.DoublePieceScoreBoostedListener);
    }

    /// <summary>
    /// This follows the same create-on-first-use path as AddAssetListener(IAssetListener), using
    /// the DoublePieceScoreBoosted listener index.
    /// </summary>
    public void AddDoublePieceScoreBoostedListener(IDoublePieceScoreBoostedListener value) {
        var listeners = hasDoublePieceScoreBoostedListener
            ? doublePieceScoreBoostedListener.value
            : new List<IDoublePieceScoreBoostedListener>();
        listeners.Add(value);
        ReplaceDoublePieceScoreBoostedListener(listeners);
    }

    /// <summary>
    /// Precondition: a DoublePieceScoreBoostedListener component must exist, because the read that
    /// follows has no has-check and throws otherwise.
    /// </summary>
    public void RemoveDoublePieceScoreBoostedListener(IDoublePieceScoreBoostedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = doublePieceScoreBoostedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDoublePieceScoreBoostedListener();
        } else {
            ReplaceDoublePieceScoreBoostedListener(listeners);
        }
    }

    static readonly DropComponent dropComponent = new DropComponent();

    /// <summary>
    /// The property is named didDrop instead of isDrop, but the logic is the same as the other
    /// flags: present means true, and setting adds or removes the component.
    /// </summary>
    public bool didDrop {
        get { return HasComponent(GameComponentsLookup.Drop); }
        set {
            if (value != didDrop) {
                var index = GameComponentsLookup.Drop;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // This pops from the Drop pool when it is non-empty and otherwise uses the
                    // static dropComponent.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : dropComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public FingerComponent finger { get { return (FingerComponent)GetComponent(GameComponentsLookup.Finger); } }
    public bool hasFinger { get { return HasComponent(GameComponentsLookup.Finger); } }

    /// <summary>
    /// The UIFinger reference is stored as passed. Nothing here checks for null.
    /// </summary>
    public void AddFinger(UIFinger newValue) {
        var index = GameComponentsLookup.Finger;
        FingerComponent component = CreateComponent<FingerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceFinger(UIFinger newValue) {
        var index = GameComponentsLookup.Finger;
        FingerComponent component = CreateComponent<FingerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveFinger() {
        RemoveComponent(GameComponentsLookup.Finger);
    }

    public ForcePositionComponent forcePosition { get { return (ForcePositionComponent)GetComponent(GameComponentsLookup.ForcePosition); } }
    public bool hasForcePosition { get { return HasComponent(GameComponentsLookup.ForcePosition); } }

    /// <summary>
    /// Vector2 is a struct, so the component holds its own copy. Changing the caller's variable
    /// afterwards does not change the stored position.
    /// </summary>
    public void AddForcePosition(Vector2 newValue) {
        var index = GameComponentsLookup.ForcePosition;
        ForcePositionComponent component = CreateComponent<ForcePositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with a new Vector2 is the only way to change it through this class. Each call
    /// builds a new component and raises a replaced notification, even if the vector is unchanged.
    /// </summary>
    public void ReplaceForcePosition(Vector2 newValue) {
        var index = GameComponentsLookup.ForcePosition;
        ForcePositionComponent component = CreateComponent<ForcePositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveForcePosition() {
        RemoveComponent(GameComponentsLookup.ForcePosition);
    }

    public ForcePositionListenerComponent forcePositionListener { get { return (ForcePositionListenerComponent)GetComponent(GameComponentsLookup.ForcePositionListener); } }
    public bool hasForcePositionListener { get { return HasComponent(GameComponentsLookup.ForcePositionListener); } }

    /// <summary>
    /// AddComponent throws if a ForcePositionListener component is already attached. The list
    /// becomes the live listener list used by the per-listener helpers.
    /// </summary>
    public void AddForcePositionListener(List<IForcePositionListener> newValue) {
        var index = GameComponentsLookup.ForcePositionListener;
        ForcePositionListenerComponent component = CreateComponent<ForcePositionListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceForcePositionListener(List<IForcePositionListener> newValue) {
        var index = GameComponentsLookup.ForcePositionListener;
        ForcePositionListenerComponent component = CreateComponent<ForcePositionListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveForcePositionListener() {
        RemoveComponent(GameComponentsLookup.ForcePositionListener);
    }

    /// <summary>
    /// On first use the list is created here, and ReplaceForcePositionListener attaches it. Later
    /// calls append to that same list object.
    /// </summary>
    public void AddForcePositionListener(IForcePositionListener value) {
        var listeners = hasForcePositionListener
            ? forcePositionListener.value
            : new List<IForcePositionListener>();
        listeners.Add(value);
        ReplaceForcePositionListener(listeners);
    }

    /// <summary>
    /// This reads forcePositionListener directly, so calling it on an entity that never had a
    /// listener throws instead of returning.
    /// </summary>
    public void RemoveForcePositionListener(IForcePositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = forcePositionListener.value;
        listeners.Remove(value);
        // When removeComponentWhenEmpty is false, an entity can keep a ForcePositionListener
        // component whose list is empty. hasForcePositionListener then still reports true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveForcePositionListener();
        } else {
            ReplaceForcePositionListener(listeners);
        }
    }

    public GameDestroyedListenerComponent gameDestroyedListener { get { return (GameDestroyedListenerComponent)GetComponent(GameComponentsLookup.GameDestroyedListener); } }
    public bool hasGameDestroyedListener { get { return HasComponent(GameComponentsLookup.GameDestroyedListener); } }

    /// <summary>
    /// This attaches the caller's list of IGameDestroyedListener as the live list. It throws if one
    /// is already attached.
    /// </summary>
    public void AddGameDestroyedListener(List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        GameDestroyedListenerComponent component = CreateComponent<GameDestroyedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameDestroyedListener(List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        GameDestroyedListenerComponent component = CreateComponent<GameDestroyedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameDestroyedListener() {
        RemoveComponent(GameComponentsLookup.GameDestroyedListener);
    }

    /// <summary>
    /// The first call creates the list and attaches the component. Each later call appends and
    /// raises a replace on the entity.
    /// </summary>
    public void AddGameDestroyedListener(IGameDestroyedListener value) {
        var listeners = hasGameDestroyedListener
            ? gameDestroyedListener.value
            : new List<IGameDestroyedListener>();
        listeners.Add(value);
        ReplaceGameDestroyedListener(listeners);
    }

    /// <summary>
    /// If the value was never registered, List.Remove leaves the list as it was, but
    /// ReplaceGameDestroyedListener still raises a notification.
    /// </summary>
    public void RemoveGameDestroyedListener(IGameDestroyedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameDestroyedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameDestroyedListener();
        } else {
            ReplaceGameDestroyedListener(listeners);
        }
    }

    /// <summary>
    /// This is the shared fallback instance for the GameOverExplode flag, used only when its pool
    /// is empty.
    /// </summary>
    static readonly GameOverExplodeComponent gameOverExplodeComponent = new GameOverExplodeComponent();

    public bool isGameOverExplode {
        get { return HasComponent(GameComponentsLookup.GameOverExplode); }
        set {
            // The guard compares against the current presence, so toggling to the same state is a
            // no-op.
            if (value != isGameOverExplode) {
                var index = GameComponentsLookup.GameOverExplode;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameOverExplodeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public HealthComponent health { get { return (HealthComponent)GetComponent(GameComponentsLookup.Health); } }
    public bool hasHealth { get { return HasComponent(GameComponentsLookup.Health); } }

    /// <summary>
    /// Health is stored as a plain int with no bounds. Nothing here ties it to the separate
    /// MaxHealth component, so keeping health at or below maxHealth is up to the callers.
    /// </summary>
    public void AddHealth(int newValue) {
        var index = GameComponentsLookup.Health;
        HealthComponent component = CreateComponent<HealthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each replace builds a new HealthComponent and raises a replaced notification, including when
    /// the number does not change.
    /// </summary>
    public void ReplaceHealth(int newValue) {
        var index = GameComponentsLookup.Health;
        HealthComponent component = CreateComponent<HealthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealth() {
        RemoveComponent(GameComponentsLookup.Health);
    }

    public HealthListenerComponent healthListener { get { return (HealthListenerComponent)GetComponent(GameComponentsLookup.HealthListener); } }
    public bool hasHealthListener { get { return HasComponent(GameComponentsLookup.HealthListener); } }

    public void AddHealthListener(List<IHealthListener> newValue) {
        var index = GameComponentsLookup.HealthListener;
        HealthListenerComponent component = CreateComponent<HealthListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHealthListener(List<IHealthListener> newValue) {
        var index = GameComponentsLookup.HealthListener;
        HealthListenerComponent component = CreateComponent<HealthListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealthListener() {
        RemoveComponent(GameComponentsLookup.HealthListener);
    }

    /// <summary>
    /// For example, with no component and listener H, a new list [H] is attached. With an existing
    /// [H] and listener K, the list becomes [H, K] and the component is replaced with the same
    /// list.
    /// </summary>
    public void AddHealthListener(IHealthListener value) {
        var listeners = hasHealthListener
            ? healthListener.value
            : new List<IHealthListener>();
        listeners.Add(value);
        ReplaceHealthListener(listeners);
    }

    /// <summary>
    /// The entity must have a HealthListener component before this is called. Removing the last
    /// entry detaches it unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveHealthListener(IHealthListener value, bool removeComponentWhenEmpty = true) {
        var listeners = healthListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHealthListener();
        } else {
            ReplaceHealthListener(listeners);
        }
    }

    /// <summary>
    /// This is the fallback instance for the Hint flag. It can end up in the Hint pool after the
    /// flag is cleared.
    /// </summary>
    static readonly HintComponent hintComponent = new HintComponent();

    public bool isHint {
        get { return HasComponent(GameComponentsLookup.Hint); }
        set {
            // Only a change in presence reaches AddComponent or RemoveComponent, which keeps both
            // calls from throwing.
            if (value != isHint) {
                var index = GameComponentsLookup.Hint;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : hintComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public HintListenerComponent hintListener { get { return (HintListenerComponent)GetComponent(GameComponentsLookup.HintListener); } }
    public bool hasHintListener { get { return HasComponent(GameComponentsLookup.HintListener); } }

    public void AddHintListener(List<IHintListener> newValue) {
        var index = GameComponentsLookup.HintListener;
        HintListenerComponent component = CreateComponent<HintListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHintListener(List<IHintListener> newValue) {
        var index = GameComponentsLookup.HintListener;
        HintListenerComponent component = CreateComponent<HintListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHintListener() {
        RemoveComponent(GameComponentsLookup.HintListener);
    }

    /// <summary>
    /// This is the same first-use pattern as the other listener kinds, here for IHintListener at
    /// the HintListener index.
    /// </summary>
    public void AddHintListener(IHintListener value) {
        var listeners = hasHintListener
            ? hintListener.value
            : new List<IHintListener>();
        listeners.Add(value);
        ReplaceHintListener(listeners);
    }

    /// <summary>
    /// Throws if no HintListener component exists. The list is changed in place before the
    /// component is replaced or removed.
    /// </summary>
    public void RemoveHintListener(IHintListener value, bool removeComponentWhenEmpty = true) {
        var listeners = hintListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHintListener();
        } else {
            ReplaceHintListener(listeners);
        }
    }

    /// <summary>
    /// HintRemovedListener is a separate component with its own index and its own list. It shares
    /// nothing with HintListener.
    /// </summary>
    public HintRemovedListenerComponent hintRemovedListener { get { return (HintRemovedListenerComponent)GetComponent(GameComponentsLookup.HintRemovedListener); } }
    public bool hasHintRemovedListener { get { return HasComponent(GameComponentsLookup.HintRemovedListener); } }

    public void AddHintRemovedListener(List<IHintRemovedListener> newValue) {
        var index = GameComponentsLookup.HintRemovedListener;
        HintRemovedListenerComponent component = CreateComponent<HintRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHintRemovedListener(List<IHintRemovedListener> newValue) {
        var index = GameComponentsLookup.HintRemovedListener;
        HintRemovedListenerComponent component = CreateComponent<HintRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHintRemovedListener() {
        RemoveComponent(GameComponentsLookup.HintRemovedListener);
    }

    /// <summary>
    /// Appends to the HintRemovedListener list, creating it on first use.
    /// </summary>
    public void AddHintRemovedListener(IHintRemovedListener value) {
        var listeners = hasHintRemovedListener
            ? hintRemovedListener.value
            : new List<IHintRemovedListener>();
        listeners.Add(value);
        ReplaceHintRemovedListener(listeners);
    }

    /// <summary>
    /// The default true removes the component once the list reaches zero. Pass false to keep an
    /// empty list attached.
    /// </summary>
    public void RemoveHintRemovedListener(IHintRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = hintRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHintRemovedListener();
        } else {
            ReplaceHintRemovedListener(listeners);
        }
    }

    public IdComponent id { get { return (IdComponent)GetComponent(GameComponentsLookup.Id); } }
    public bool hasId { get { return HasComponent(GameComponentsLookup.Id); } }

    /// <summary>
    /// The int is stored as given. Nothing here checks that it is unique among entities.
    /// </summary>
    public void AddId(int newValue) {
        var index = GameComponentsLookup.Id;
        IdComponent component = CreateComponent<IdComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing the id builds a new IdComponent and raises a replaced notification, which is how
    /// other code can observe the change.
    /// </summary>
    public void ReplaceId(int newValue) {
        var index = GameComponentsLookup.Id;
        IdComponent component = CreateComponent<IdComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveId() {
        RemoveComponent(GameComponentsLookup.Id);
    }

    /// <summary>
    /// This is the shared fallback for the Linked flag when its pool is empty.
    /// </summary>
    static readonly LinkedComponent linkedComponent = new LinkedComponent();

    public bool isLinked {
        get { return HasComponent(GameComponentsLookup.Linked); }
        set {
            // Repeating the current state skips the add or remove, so setting isLinked = true
            // twice does not throw.
            if (value != isLinked) {
                var index = GameComponentsLookup.Linked;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : linkedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public LinkedListenerComponent linkedListener { get { return (LinkedListenerComponent)GetComponent(GameComponentsLookup.LinkedListener); } }
    public bool hasLinkedListener { get { return HasComponent(GameComponentsLookup.LinkedListener); } }

    public void AddLinkedListener(List<ILinkedListener> newValue) {
        var index = GameComponentsLookup.LinkedListener;
        LinkedListenerComponent component = CreateComponent<LinkedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLinkedListener(List<ILinkedListener> newValue) {
        var index = GameComponentsLookup.LinkedListener;
        LinkedListenerComponent component = CreateComponent<LinkedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLinkedListener() {
        RemoveComponent(GameComponentsLookup.LinkedListener);
    }

    /// <summary>
    /// The first call attaches a new list, and later calls append to it. A listener added twice
    /// stays in the list twice.
    /// </summary>
    public void AddLinkedListener(ILinkedListener value) {
        var listeners = hasLinkedListener
            ? linkedListener.value
            : new List<ILinkedListener>();
        listeners.Add(value);
        ReplaceLinkedListener(listeners);
    }

    /// <summary>
    /// Throws when the entity has no LinkedListener component. The value's first match is removed
    /// before the empty check.
    /// </summary>
    public void RemoveLinkedListener(ILinkedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = linkedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLinkedListener();
        } else {
            ReplaceLinkedListener(listeners);
        }
    }

    public LinkedRemovedListenerComponent linkedRemovedListener { get { return (LinkedRemovedListenerComponent)GetComponent(GameComponentsLookup.LinkedRemovedListener); } }
    public bool hasLinkedRemovedListener { get { return HasComponent(GameComponentsLookup.LinkedRemovedListener); } }

    public void AddLinkedRemovedListener(List<ILinkedRemovedListener> newValue) {
        var index = GameComponentsLookup.LinkedRemovedListener;
        LinkedRemovedListenerComponent component = CreateComponent<LinkedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLinkedRemovedListener(List<ILinkedRemovedListener> newValue) {
        var index = GameComponentsLookup.LinkedRemovedListener;
        LinkedRemovedListenerComponent component = CreateComponent<LinkedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLinkedRemovedListener() {
        RemoveComponent(GameComponentsLookup.LinkedRemovedListener);
    }

    /// <summary>
    /// This keeps its own list in the LinkedRemovedListener component, apart from the
    /// LinkedListener list.
    /// </summary>
    public void AddLinkedRemovedListener(ILinkedRemovedListener value) {
        var listeners = hasLinkedRemovedListener
            ? linkedRemovedListener.value
            : new List<ILinkedRemovedListener>();
        listeners.Add(value);
        ReplaceLinkedRemovedListener(listeners);
    }

    /// <summary>
    /// As with the other removals, the component must exist, and an empty list detaches it by
    /// default.
    /// </summary>
    public void RemoveLinkedRemovedListener(ILinkedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = linkedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLinkedRemovedListener();
        } else {
            ReplaceLinkedRemovedListener(listeners);
        }
    }

    /// <summary>
    /// This is the fallback instance for the LinkHead flag, shared by every entity that has the
    /// flag set while the pool is empty.
    /// </summary>
    static readonly LinkHeadComponent linkHeadComponent = new LinkHeadComponent();

    public bool isLinkHead {
        get { return HasComponent(GameComponentsLookup.LinkHead); }
        set {
            // Only real transitions of presence reach AddComponent or RemoveComponent.
            if (value != isLinkHead) {
                var index = GameComponentsLookup.LinkHead;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : linkHeadComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public LinkHeadListenerComponent linkHeadListener { get { return (LinkHeadListenerComponent)GetComponent(GameComponentsLookup.LinkHeadListener); } }
    public bool hasLinkHeadListener { get { return HasComponent(GameComponentsLookup.LinkHeadListener); } }

    public void AddLinkHeadListener(List<ILinkHeadListener> newValue) {
        var index = GameComponentsLookup.LinkHeadListener;
        LinkHeadListenerComponent component = CreateComponent<LinkHeadListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLinkHeadListener(List<ILinkHeadListener> newValue) {
        var index = GameComponentsLookup.LinkHeadListener;
        LinkHeadListenerComponent component = CreateComponent<LinkHeadListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLinkHeadListener() {
        RemoveComponent(GameComponentsLookup.LinkHeadListener);
    }

    /// <summary>
    /// This follows the first-use create and in-place append pattern for ILinkHeadListener.
    /// </summary>
    public void AddLinkHeadListener(ILinkHeadListener value) {
        var listeners = hasLinkHeadListener
            ? linkHeadListener.value
            : new List<ILinkHeadListener>();
        listeners.Add(value);
        ReplaceLinkHeadListener(listeners);
    }

    /// <summary>
    /// Precondition: the LinkHeadListener component must be present. With the default true,
    /// removing the last entry drops the component.
    /// </summary>
    public void RemoveLinkHeadListener(ILinkHeadListener value, bool removeComponentWhenEmpty = true) {
        var listeners = linkHeadListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLinkHeadListener();
        } else {
            ReplaceLinkHeadListener(listeners);
        }
    }

    /// <summary>
    /// This is the fallback instance for the LinkOrigin flag when the LinkOrigin pool has nothing
    /// to pop.
    /// </summary>
    static readonly LinkOriginComponent linkOriginComponent = new LinkOriginComponent();

    public bool isLinkOrigin {
        get { return HasComponent(GameComponentsLookup.LinkOrigin); }
        set {
            if (value != isLinkOrigin) {
                var index = GameComponentsLookup.LinkOrigin;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : linkOriginComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Only a removed-listener component exists for LinkOrigin. No plain LinkOriginListener
    /// accessor is defined here.
    /// </summary>
    public LinkOriginRemovedListenerComponent linkOriginRemovedListener { get { return (LinkOriginRemovedListenerComponent)GetComponent(GameComponentsLookup.LinkOriginRemovedListener); } }
    public bool hasLinkOriginRemovedListener { get { return HasComponent(GameComponentsLookup.LinkOriginRemovedListener); } }

    public void AddLinkOriginRemovedListener(List<ILinkOriginRemovedListener> newValue) {
        var index = GameComponentsLookup.LinkOriginRemovedListener;
        LinkOriginRemovedListenerComponent component = CreateComponent<LinkOriginRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLinkOriginRemovedListener(List<ILinkOriginRemovedListener> newValue) {
        var index = GameComponentsLookup.LinkOriginRemovedListener;
        LinkOriginRemovedListenerComponent component = CreateComponent<LinkOriginRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLinkOriginRemovedListener() {
        RemoveComponent(GameComponentsLookup.LinkOriginRemovedListener);
    }

    /// <summary>
    /// Appends to the LinkOriginRemovedListener list, attaching a new list on first use.
    /// </summary>
    public void AddLinkOriginRemovedListener(ILinkOriginRemovedListener value) {
        var listeners = hasLinkOriginRemovedListener
            ? linkOriginRemovedListener.value
            : new List<ILinkOriginRemovedListener>();
        listeners.Add(value);
        ReplaceLinkOriginRemovedListener(listeners);
    }

    /// <summary>
    /// Throws without an existing LinkOriginRemovedListener component. An empty result removes the
    /// component unless false is passed.
    /// </summary>
    public void RemoveLinkOriginRemovedListener(ILinkOriginRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = linkOriginRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLinkOriginRemovedListener();
        } else {
            ReplaceLinkOriginRemovedListener(listeners);
        }
    }

    public MaxHealthComponent maxHealth { get { return (MaxHealthComponent)GetComponent(GameComponentsLookup.MaxHealth); } }
    public bool hasMaxHealth { get { return HasComponent(GameComponentsLookup.MaxHealth); } }

    /// <summary>
    /// MaxHealth is a separate int component. Setting it does not change health, and nothing here
    /// compares the two values.
    /// </summary>
    public void AddMaxHealth(int newValue) {
        var index = GameComponentsLookup.MaxHealth;
        MaxHealthComponent component = CreateComponent<MaxHealthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMaxHealth(int newValue) {
        var index = GameComponentsLookup.MaxHealth;
        MaxHealthComponent component = CreateComponent<MaxHealthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMaxHealth() {
        RemoveComponent(GameComponentsLookup.MaxHealth);
    }

    /// <summary>
    /// This is the shared fallback for the Merged flag when its pool is empty.
    /// </summary>
    static readonly MergedComponent mergedComponent = new MergedComponent();

    public bool isMerged {
        get { return HasComponent(GameComponentsLookup.Merged); }
        set {
            // The guard keeps a repeated isMerged = true from reaching AddComponent on an occupied
            // index.
            if (value != isMerged) {
                var index = GameComponentsLookup.Merged;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : mergedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public MergeWithComponent mergeWith { get { return (MergeWithComponent)GetComponent(GameComponentsLookup.MergeWith); } }
    public bool hasMergeWith { get { return HasComponent(GameComponentsLookup.MergeWith); } }

    /// <summary>
    /// This stores a direct reference to another GameEntity, not an id. Nothing here checks for
    /// null or stops an entity from being given itself.
    /// </summary>
    public void AddMergeWith(GameEntity newValue) {
        var index = GameComponentsLookup.MergeWith;
        MergeWithComponent component = CreateComponent<MergeWithComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMergeWith(GameEntity newValue) {
        var index = GameComponentsLookup.MergeWith;
        MergeWithComponent component = CreateComponent<MergeWithComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMergeWith() {
        RemoveComponent(GameComponentsLookup.MergeWith);
    }

    public NextLinkComponent nextLink { get { return (NextLinkComponent)GetComponent(GameComponentsLookup.NextLink); } }
    public bool hasNextLink { get { return HasComponent(GameComponentsLookup.NextLink); } }

    /// <summary>
    /// This stores the following entity in the chain as a reference. Nothing here sets the matching
    /// PreviousLink on that entity, so callers have to update both sides to keep them consistent.
    /// </summary>
    public void AddNextLink(GameEntity newValue) {
        var index = GameComponentsLookup.NextLink;
        NextLinkComponent component = CreateComponent<NextLinkComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing the reference only changes this entity. The old and new targets keep whatever
    /// PreviousLink they already had.
    /// </summary>
    public void ReplaceNextLink(GameEntity newValue) {
        var index = GameComponentsLookup.NextLink;
        NextLinkComponent component = CreateComponent<NextLinkComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing it clears only this entity's side of the link, and it throws if no NextLink is
    /// present.
    /// </summary>
    public void RemoveNextLink() {
        RemoveComponent(GameComponentsLookup.NextLink);
    }

    /// <summary>
    /// This is the fallback instance for the Piece flag when its pool is empty.
    /// </summary>
    static readonly PieceComponent pieceComponent = new PieceComponent();

    public bool isPiece {
        get { return HasComponent(GameComponentsLookup.Piece); }
        set {
            // Setting isPiece to the value it already has is a no-op with no notification.
            if (value != isPiece) {
                var index = GameComponentsLookup.Piece;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public PieceScoreComponent pieceScore { get { return (PieceScoreComponent)GetComponent(GameComponentsLookup.PieceScore); } }
    public bool hasPieceScore { get { return HasComponent(GameComponentsLookup.PieceScore); } }

    /// <summary>
    /// BigInteger has arbitrary precision, so the score cannot overflow the way an int or long
    /// would. Because it is an immutable struct, the stored value cannot be changed through the
    /// caller's copy.
    /// </summary>
    public void AddPieceScore(System.Numerics.BigInteger newValue) {
        var index = GameComponentsLookup.PieceScore;
        PieceScoreComponent component = CreateComponent<PieceScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Every score change goes through a new component and a replaced notification, since
    /// BigInteger values are never updated in place.
    /// </summary>
    public void ReplacePieceScore(System.Numerics.BigInteger newValue) {
        var index = GameComponentsLookup.PieceScore;
        PieceScoreComponent component = CreateComponent<PieceScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScore() {
        RemoveComponent(GameComponentsLookup.PieceScore);
    }

    public PieceScoreListenerComponent pieceScoreListener { get { return (PieceScoreListenerComponent)GetComponent(GameComponentsLookup.PieceScoreListener); } }
    public bool hasPieceScoreListener { get { return HasComponent(GameComponentsLookup.PieceScoreListener); } }

    public void AddPieceScoreListener(List<IPieceScoreListener> newValue) {
        var index = GameComponentsLookup.PieceScoreListener;
        PieceScoreListenerComponent component = CreateComponent<PieceScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreListener(List<IPieceScoreListener> newValue) {
        var index = GameComponentsLookup.PieceScoreListener;
        PieceScoreListenerComponent component = CreateComponent<PieceScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreListener() {
        RemoveComponent(GameComponentsLookup.PieceScoreListener);
    }

    /// <summary>
    /// Appends an IPieceScoreListener to the live list, creating and attaching the list on first
    /// use.
    /// </summary>
    public void AddPieceScoreListener(IPieceScoreListener value) {
        var listeners = hasPieceScoreListener
            ? pieceScoreListener.value
            : new List<IPieceScoreListener>();
        listeners.Add(value);
        ReplacePieceScoreListener(listeners);
    }

    /// <summary>
    /// Throws without an existing PieceScoreListener component. For example, [A] minus A leaves
    /// Count 0, so the component is removed by default.
    /// </summary>
    public void RemovePieceScoreListener(IPieceScoreListener value, bool removeComponentWhenEmpty = true) {
        var listeners = pieceScoreListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePieceScoreListener();
        } else {
            ReplacePieceScoreListener(listeners);
        }
    }

    public PositionComponent position { get { return (PositionComponent)GetComponent(GameComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(GameComponentsLookup.Position); } }

    /// <summary>
    /// Vector2 is copied into the component, just as with ForcePosition, which is a separate
    /// component at its own index.
    /// </summary>
    public void AddPosition(Vector2 newValue) {
        var index = GameComponentsLookup.Position;
        PositionComponent component = CreateComponent<PositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call builds a new PositionComponent. Frequent updates therefore take an instance from
    /// the pool and return the replaced one to it, and each raises a notification.
    /// </summary>
    public void ReplacePosition(Vector2 newValue) {
        var index = GameComponentsLookup.Position;
        PositionComponent component = CreateComponent<PositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(GameComponentsLookup.Position);
    }

    public PositionListenerComponent positionListener { get { return (PositionListenerComponent)GetComponent(GameComponentsLookup.PositionListener); } }
    public bool hasPositionListener { get { return HasComponent(GameComponentsLookup.PositionListener); } }

    public void AddPositionListener(List<IPositionListener> newValue) {
        var index = GameComponentsLookup.PositionListener;
        PositionListenerComponent component = CreateComponent<PositionListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionListener(List<IPositionListener> newValue) {
        var index = GameComponentsLookup.PositionListener;
        PositionListenerComponent component = CreateComponent<PositionListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionListener() {
        RemoveComponent(GameComponentsLookup.PositionListener);
    }

    /// <summary>
    /// The same first-use pattern for IPositionListener: a new list when absent, an in-place append
    /// otherwise, then a replace.
    /// </summary>
    public void AddPositionListener(IPositionListener value) {
        var listeners = hasPositionListener
            ? positionListener.value
            : new List<IPositionListener>();
        listeners.Add(value);
        ReplacePositionListener(listeners);
    }

    /// <summary>
    /// Reads positionListener without a check, so the component must exist. An empty list detaches
    /// it by default.
    /// </summary>
    public void RemovePositionListener(IPositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = positionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePositionListener();
        } else {
            ReplacePositionListener(listeners);
        }
    }

    public PreviousLinkComponent previousLink { get { return (PreviousLinkComponent)GetComponent(GameComponentsLookup.PreviousLink); } }
    public bool hasPreviousLink { get { return HasComponent(GameComponentsLookup.PreviousLink); } }

    /// <summary>
    /// This stores the preceding entity in the chain as a reference. It is the counterpart of
    /// NextLink, and nothing here keeps the two in step.
    /// </summary>
    public void AddPreviousLink(GameEntity newValue) {
        var index = GameComponentsLookup.PreviousLink;
        PreviousLinkComponent component = CreateComponent<PreviousLinkComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// This changes only this entity's backward link. The other entity's NextLink is left as it
    /// was.
    /// </summary>
    public void ReplacePreviousLink(GameEntity newValue) {
        var index = GameComponentsLookup.PreviousLink;
        PreviousLinkComponent component = CreateComponent<PreviousLinkComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePreviousLink() {
        RemoveComponent(GameComponentsLookup.PreviousLink);
    }

    /// <summary>
    /// This is the fallback instance for the Refilled flag, shared while its pool is empty.
    /// </summary>
    static readonly RefilledComponent refilledComponent = new RefilledComponent();

    public bool isRefilled {
        get { return HasComponent(GameComponentsLookup.Refilled); }
        set {
            // The equality guard turns repeated sets into no-ops, so neither AddComponent nor
            // RemoveComponent can throw from a repeated value.
            if (value != isRefilled) {
                var index = GameComponentsLookup.Refilled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : refilledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public RotationComponent rotation { get { return (RotationComponent)GetComponent(GameComponentsLookup.Rotation); } }
    public bool hasRotation { get { return HasComponent(GameComponentsLookup.Rotation); } }

    /// <summary>
    /// Quaternion is a struct and is stored by value. Nothing here normalizes it or checks it.
    /// </summary>
    public void AddRotation(Quaternion newValue) {
        var index = GameComponentsLookup.Rotation;
        RotationComponent component = CreateComponent<RotationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotation(Quaternion newValue) {
        var index = GameComponentsLookup.Rotation;
        RotationComponent component = CreateComponent<RotationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotation() {
        RemoveComponent(GameComponentsLookup.Rotation);
    }

    public RotationListenerComponent rotationListener { get { return (RotationListenerComponent)GetComponent(GameComponentsLookup.RotationListener); } }
    public bool hasRotationListener { get { return HasComponent(GameComponentsLookup.RotationListener); } }

    public void AddRotationListener(List<IRotationListener> newValue) {
        var index = GameComponentsLookup.RotationListener;
        RotationListenerComponent component = CreateComponent<RotationListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotationListener(List<IRotationListener> newValue) {
        var index = GameComponentsLookup.RotationListener;
        RotationListenerComponent component = CreateComponent<RotationListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotationListener() {
        RemoveComponent(GameComponentsLookup.RotationListener);
    }

    /// <summary>
    /// Appends an IRotationListener, attaching a new list the first time.
    /// </summary>
    public void AddRotationListener(IRotationListener value) {
        var listeners = hasRotationListener
            ? rotationListener.value
            : new List<IRotationListener>();
        listeners.Add(value);
        ReplaceRotationListener(listeners);
    }

    /// <summary>
    /// Precondition: the RotationListener component must exist. Removing a listener that is not in
    /// the list still raises a replace.
    /// </summary>
    public void RemoveRotationListener(IRotationListener value, bool removeComponentWhenEmpty = true) {
        var listeners = rotationListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRotationListener();
        } else {
            ReplaceRotationListener(listeners);
        }
    }

    public ScaleComponent scale { get { return (ScaleComponent)GetComponent(GameComponentsLookup.Scale); } }
    public bool hasScale { get { return HasComponent(GameComponentsLookup.Scale); } }

    /// <summary>
    /// Scale uses a Vector3, copied into the component by value, while Position and ForcePosition
    /// use Vector2.
    /// </summary>
    public void AddScale(Vector3 newValue) {
        var index = GameComponentsLookup.Scale;
        ScaleComponent component = CreateComponent<ScaleComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScale(Vector3 newValue) {
        var index = GameComponentsLookup.Scale;
        ScaleComponent component = CreateComponent<ScaleComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScale() {
        RemoveComponent(GameComponentsLookup.Scale);
    }

    public ScaleListenerComponent scaleListener { get { return (ScaleListenerComponent)GetComponent(GameComponentsLookup.ScaleListener); } }
    public bool hasScaleListener { get { return HasComponent(GameComponentsLookup.ScaleListener); } }

    public void AddScaleListener(List<IScaleListener> newValue) {
        var index = GameComponentsLookup.ScaleListener;
        ScaleListenerComponent component = CreateComponent<ScaleListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScaleListener(List<IScaleListener> newValue) {
        var index = GameComponentsLookup.ScaleListener;
        ScaleListenerComponent component = CreateComponent<ScaleListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScaleListener() {
        RemoveComponent(GameComponentsLookup.ScaleListener);
    }

    /// <summary>
    /// The same first-use pattern applies here for IScaleListener at the ScaleListener index.
    /// </summary>
    public void AddScaleListener(IScaleListener value) {
        var listeners = hasScaleListener
            ? scaleListener.value
            : new List<IScaleListener>();
        listeners.Add(value);
        ReplaceScaleListener(listeners);
    }

    /// <summary>
    /// Throws without a ScaleListener component. By default the component is removed when the list
    /// reaches zero.
    /// </summary>
    public void RemoveScaleListener(IScaleListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scaleListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScaleListener();
        } else {
            ReplaceScaleListener(listeners);
        }
    }

    /// <summary>
    /// This is the fallback instance for the ScoreMultiplierBoosted flag when its pool is empty.
    /// </summary>
    static readonly ScoreMultiplierBoostedComponent scoreMultiplierBoostedComponent = new ScoreMultiplierBoostedComponent();

    public bool isScoreMultiplierBoosted {
        get { return HasComponent(GameComponentsLookup.ScoreMultiplierBoosted); }
        set {
            // Only a change in presence reaches the add or remove call.
            if (value != isScoreMultiplierBoosted) {
                var index = GameComponentsLookup.ScoreMultiplierBoosted;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ScoreMultiplierBoostedListenerComponent scoreMultiplierBoostedListener { get { return (ScoreMultiplierBoostedListenerComponent)GetComponent(GameComponentsLookup.ScoreMultiplierBoostedListener); } }
    public bool hasScoreMultiplierBoostedListener { get { return HasComponent(GameComponentsLookup.ScoreMultiplierBoostedListener); } }

    public void AddScoreMultiplierBoostedListener(List<IScoreMultiplierBoostedListener> newValue) {
        var index = GameComponentsLookup.ScoreMultiplierBoostedListener;
        ScoreMultiplierBoostedListenerComponent component = CreateComponent<ScoreMultiplierBoostedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostedListener(List<IScoreMultiplierBoostedListener> newValue) {
        var index = GameComponentsLookup.ScoreMultiplierBoostedListener;
        ScoreMultiplierBoostedListenerComponent component = CreateComponent<ScoreMultiplierBoostedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostedListener() {
        RemoveComponent(GameComponentsLookup.ScoreMultiplierBoostedListener);
    }

    /// <summary>
    /// Appends to the ScoreMultiplierBoosted listener list, creating it on first use.
    /// </summary>
    public void AddScoreMultiplierBoostedListener(IScoreMultiplierBoostedListener value) {
        var listeners = hasScoreMultiplierBoostedListener
            ? scoreMultiplierBoostedListener.value
            : new List<IScoreMultiplierBoostedListener>();
        listeners.Add(value);
        ReplaceScoreMultiplierBoostedListener(listeners);
    }

    /// <summary>
    /// The component must exist. Pass false to keep an empty list attached instead of removing the
    /// component.
    /// </summary>
    public void RemoveScoreMultiplierBoostedListener(IScoreMultiplierBoostedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scoreMultiplierBoostedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScoreMultiplierBoostedListener();
        } else {
            ReplaceScoreMultiplierBoostedListener(listeners);
        }
    }

    /// <summary>
    /// This is the fallback instance for the ShuffleBoosted flag, shared by all entities while the
    /// pool is empty.
    /// </summary>
    static readonly ShuffleBoostedComponent shuffleBoostedComponent = new ShuffleBoostedComponent();

    public bool isShuffleBoosted {
        get { return HasComponent(GameComponentsLookup.ShuffleBoosted); }
        set {
            // The guard stops a repeated true from throwing in AddComponent and a false on an
            // unflagged entity from throwing in RemoveComponent.
            if (value != isShuffleBoosted) {
                var index = GameComponentsLookup.ShuffleBoosted;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shuffleBoostedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public ShuffleBoostedListenerComponent shuffleBoostedListener { get { return (ShuffleBoostedListenerComponent)GetComponent(GameComponentsLookup.ShuffleBoostedListener); } }
    public bool hasShuffleBoostedListener { get { return HasComponent(GameComponentsLookup.ShuffleBoostedListener); } }

    public void AddShuffleBoostedListener(List<IShuffleBoostedListener> newValue) {
        var index = GameComponentsLookup.ShuffleBoostedListener;
        ShuffleBoostedListenerComponent component = CreateComponent<ShuffleBoostedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleBoostedListener(List<IShuffleBoostedListener> newValue) {
        var index = GameComponentsLookup.ShuffleBoostedListener;
        ShuffleBoostedListenerComponent component = CreateComponent<ShuffleBoostedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleBoostedListener() {
        RemoveComponent(GameComponentsLookup.ShuffleBoostedListener);
    }

    /// <summary>
    /// Appends an IShuffleBoostedListener, creating and attaching the list on first use.
    /// </summary>
    public void AddShuffleBoostedListener(IShuffleBoostedListener value) {
        var listeners = hasShuffleBoostedListener
            ? shuffleBoostedListener.value
            : new List<IShuffleBoostedListener>();
        listeners.Add(value);
        ReplaceShuffleBoostedListener(listeners);
    }

    /// <summary>
    /// Throws without a ShuffleBoostedListener component. The last removal detaches the component
    /// by default.
    /// </summary>
    public void RemoveShuffleBoostedListener(IShuffleBoostedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shuffleBoostedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShuffleBoostedListener();
        } else {
            ReplaceShuffleBoostedListener(listeners);
        }
    }

    public ShuffleImpulseComponent shuffleImpulse { get { return (ShuffleImpulseComponent)GetComponent(GameComponentsLookup.ShuffleImpulse); } }
    public bool hasShuffleImpulse { get { return HasComponent(GameComponentsLookup.ShuffleImpulse); } }

    /// <summary>
    /// The Vector2 impulse is copied into the component. Nothing here checks its length or
    /// direction.
    /// </summary>
    public void AddShuffleImpulse(Vector2 newValue) {
        var index = GameComponentsLookup.ShuffleImpulse;
        ShuffleImpulseComponent component = CreateComponent<ShuffleImpulseComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleImpulse(Vector2 newValue) {
        var index = GameComponentsLookup.ShuffleImpulse;
        ShuffleImpulseComponent component = CreateComponent<ShuffleImpulseComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleImpulse() {
        RemoveComponent(GameComponentsLookup.ShuffleImpulse);
    }

    public ShuffleImpulseListenerComponent shuffleImpulseListener { get { return (ShuffleImpulseListenerComponent)GetComponent(GameComponentsLookup.ShuffleImpulseListener); } }
    public bool hasShuffleImpulseListener { get { return HasComponent(GameComponentsLookup.ShuffleImpulseListener); } }

    public void AddShuffleImpulseListener(List<IShuffleImpulseListener> newValue) {
        var index = GameComponentsLookup.ShuffleImpulseListener;
        ShuffleImpulseListenerComponent component = CreateComponent<ShuffleImpulseListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleImpulseListener(List<IShuffleImpulseListener> newValue) {
        var index = GameComponentsLookup.ShuffleImpulseListener;
        ShuffleImpulseListenerComponent component = CreateComponent<ShuffleImpulseListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleImpulseListener() {
        RemoveComponent(GameComponentsLookup.ShuffleImpulseListener);
    }

    /// <summary>
    /// Appends to the ShuffleImpulse listener list. The same listener added twice is called twice.
    /// </summary>
    public void AddShuffleImpulseListener(IShuffleImpulseListener value) {
        var listeners = hasShuffleImpulseListener
            ? shuffleImpulseListener.value
            : new List<IShuffleImpulseListener>();
        listeners.Add(value);
        ReplaceShuffleImpulseListener(listeners);
    }

    /// <summary>
    /// The ShuffleImpulseListener component must exist. Count 0 after the removal detaches it
    /// unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveShuffleImpulseListener(IShuffleImpulseListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shuffleImpulseListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShuffleImpulseListener();
        } else {
            ReplaceShuffleImpulseListener(listeners);
        }
    }

    public SyncPositionComponent syncPosition { get { return (SyncPositionComponent)GetComponent(GameComponentsLookup.SyncPosition); } }
    public bool hasSyncPosition { get { return HasComponent(GameComponentsLookup.SyncPosition); } }

    /// <summary>
    /// This stores an ISyncPosition reference as passed. Unlike Position, no listener component is
    /// defined here for SyncPosition.
    /// </summary>
    public void AddSyncPosition(ISyncPosition newValue) {
        var index = GameComponentsLookup.SyncPosition;
        SyncPositionComponent component = CreateComponent<SyncPositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSyncPosition(ISyncPosition newValue) {
        var index = GameComponentsLookup.SyncPosition;
        SyncPositionComponent component = CreateComponent<SyncPositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The last accessor in the class. Like every Remove here, it throws if the component is absent
    /// and returns the instance to its pool.
    /// </summary>
    public void RemoveSyncPosition() {
        RemoveComponent(GameComponentsLookup.SyncPosition);
    }
}
