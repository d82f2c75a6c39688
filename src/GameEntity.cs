/*
 * Gives GameEntity a typed surface over the Entitas base Entity's index-based component storage,
 * so game code can read, add, replace and remove each kind of component by name instead of by its
 * GameComponentsLookup index. Value components get a getter, a has-check, and Add, Replace and
 * Remove methods. Each of these draws an instance through CreateComponent, fills its fields and
 * hands it to the base entity. Flag components are bool properties that add or remove a field-less
 * marker. Listener components hold a List of observer interfaces, which the single-listener
 * overloads edit in place and then pass through Replace. All state lives in the base entity's
 * component slots, plus one static marker instance per flag type.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using Match_n_Tile;

/// <summary>
/// Every member forwards to the base Entity methods AddComponent, ReplaceComponent,
/// RemoveComponent, GetComponent, HasComponent, CreateComponent and GetComponentPool. Each call
/// passes the GameComponentsLookup index of one component kind, so the index used in a getter, its
/// has-check and its mutators must match for the entity to stay consistent.
/// </summary>
public sealed class GameEntity : Entity
{
    /// <summary>
    /// Does no work of its own, so a new entity starts with whatever state the base Entity
    /// constructor leaves. Components are attached afterwards through the Add methods and flag
    /// setters below.
    /// </summary>
    public GameEntity()
    {
    }

    /// <summary>
    /// Each flag component kind has one of these shared instances. A flag setter uses it only when
    /// that kind's component pool is empty, so turning a flag on does not have to allocate. The
    /// same object can then sit on many entities at once, which only works because these markers
    /// carry no data.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();
    static readonly DisappearComponent disappearComponent = new DisappearComponent();
    static readonly DropComponent dropComponent = new DropComponent();
    static readonly GameOverExplodeComponent gameOverExplodeComponent = new GameOverExplodeComponent();
    static readonly HintComponent hintComponent = new HintComponent();
    static readonly LinkedComponent linkedComponent = new LinkedComponent();
    static readonly LinkHeadComponent linkHeadComponent = new LinkHeadComponent();
    static readonly LinkOriginComponent linkOriginComponent = new LinkOriginComponent();
    static readonly MergedComponent mergedComponent = new MergedComponent();
    static readonly PieceComponent pieceComponent = new PieceComponent();
    static readonly RefilledComponent refilledComponent = new RefilledComponent();

    /// <summary>
    /// Casts whatever the base GetComponent returns for the Asset slot. Entitas GetComponent throws
    /// when the slot is empty, so check hasAsset before reading asset.value. This pattern applies
    /// to every typed getter in this class.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(GameComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(GameComponentsLookup.Asset); } }

    /// <summary>
    /// CreateComponent returns a reused instance from this index's pool when one is available,
    /// otherwise a new one. The value field is therefore assigned on every call, so a recycled
    /// component never keeps data from its previous owner.
    /// </summary>
    public void AddAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        var component = CreateComponent<AssetComponent>(index);
        component.value = newValue;
        // AddComponent fails if the entity already has an Asset component. Call ReplaceAsset when
        // the slot may already be filled.
        AddComponent(index, component);
    }

    /// <summary>
    /// Unlike AddAsset, this works whether or not the slot is filled. When a previous component
    /// exists, it is swapped out, and the base entity raises a replacement rather than an addition.
    /// </summary>
    public void ReplaceAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        var component = CreateComponent<AssetComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal goes through the base entity, which throws if no Asset component is present. Guard
    /// the call with hasAsset when presence is uncertain.
    /// </summary>
    public void RemoveAsset() {
        RemoveComponent(GameComponentsLookup.Asset);
    }

    public AssetListenerComponent assetListener { get { return (AssetListenerComponent)GetComponent(GameComponentsLookup.AssetListener); } }
    public bool hasAssetListener { get { return HasComponent(GameComponentsLookup.AssetListener); } }

    /// <summary>
    /// Stores the caller's list object itself, not a copy. Any later edit to that list shows up in
    /// this component without a Replace call, and without the change notification that Replace
    /// produces.
    /// </summary>
    public void AddAssetListener(List<IAssetListener> newValue) {
        var index = GameComponentsLookup.AssetListener;
        var component = CreateComponent<AssetListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAssetListener(List<IAssetListener> newValue) {
        var index = GameComponentsLookup.AssetListener;
        var component = CreateComponent<AssetListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAssetListener() {
        RemoveComponent(GameComponentsLookup.AssetListener);
    }

    /// <summary>
    /// Either reuses the list already held by the AssetListener component or starts an empty one.
    /// The listener is then appended and the list is passed through Replace. Example: with no
    /// component, adding L creates the list [L] and Replace attaches it; adding M next extends that
    /// same list object to [L, M].
    /// </summary>
    public void AddAssetListener(IAssetListener value) {
        var listeners = hasAssetListener
            ? assetListener.value
            : new List<IAssetListener>();
        // List.Add does not check for duplicates. Registering the same listener twice stores it
        // twice, and a single RemoveAssetListener call takes out only one copy.
        listeners.Add(value);
        // Replace is used in both branches because it covers the empty-slot case without a
        // separate Add. Editing the list alone would change the data without any component event.
        ReplaceAssetListener(listeners);
    }

    /// <summary>
    /// Reads assetListener without checking hasAssetListener, so the component must already exist.
    /// Passing removeComponentWhenEmpty as false keeps the component in place, holding an empty
    /// list, after the last listener goes.
    /// </summary>
    public void RemoveAssetListener(IAssetListener value, bool removeComponentWhenEmpty = true) {
        var listeners = assetListener.value;
        // List.Remove drops only the first matching entry and returns false when the listener is
        // absent. In the absent case the list is unchanged, but Replace still runs below.
        listeners.Remove(value);
        // Example: with [L, M], removing L leaves one entry, so the else branch replaces with [M].
        // Removing M then leaves zero entries, and the component is removed, provided the flag is
        // true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAssetListener();
        } else {
            ReplaceAssetListener(listeners);
        }
    }

    public CollisionProxyComponent collisionProxy { get { return (CollisionProxyComponent)GetComponent(GameComponentsLookup.CollisionProxy); } }
    public bool hasCollisionProxy { get { return HasComponent(GameComponentsLookup.CollisionProxy); } }

    /// <summary>
    /// Both int fields are set together. The signature takes two ints of the same type, so swapping
    /// the arguments still compiles and silently stores them reversed.
    /// </summary>
    public void AddCollisionProxy(int newSelf, int newOther) {
        var index = GameComponentsLookup.CollisionProxy;
        var component = CreateComponent<CollisionProxyComponent>(index);
        component.self = newSelf;
        component.other = newOther;
        AddComponent(index, component);
    }

    /// <summary>
    /// There is no method that changes self or other alone. To update one field, read the current
    /// component and pass its other field back unchanged.
    /// </summary>
    public void ReplaceCollisionProxy(int newSelf, int newOther) {
        var index = GameComponentsLookup.CollisionProxy;
        var component = CreateComponent<CollisionProxyComponent>(index);
        component.self = newSelf;
        component.other = newOther;
        ReplaceComponent(index, component);
    }

    public void RemoveCollisionProxy() {
        RemoveComponent(GameComponentsLookup.CollisionProxy);
    }

    /// <summary>
    /// Damage holds a single int. Nothing in this class checks its sign or range, so any int the
    /// caller passes is stored as given.
    /// </summary>
    public DamageComponent damage { get { return (DamageComponent)GetComponent(GameComponentsLookup.Damage); } }
    public bool hasDamage { get { return HasComponent(GameComponentsLookup.Damage); } }

    public void AddDamage(int newValue) {
        var index = GameComponentsLookup.Damage;
        var component = CreateComponent<DamageComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDamage(int newValue) {
        var index = GameComponentsLookup.Damage;
        var component = CreateComponent<DamageComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDamage() {
        RemoveComponent(GameComponentsLookup.Damage);
    }

    public DamageProxyComponent damageProxy { get { return (DamageProxyComponent)GetComponent(GameComponentsLookup.DamageProxy); } }
    public bool hasDamageProxy { get { return HasComponent(GameComponentsLookup.DamageProxy); } }

    /// <summary>
    /// Takes three int parameters in the order damage, target, source. The compiler cannot catch a
    /// mixed-up order, so argument order at call sites is the only guard.
    /// </summary>
    public void AddDamageProxy(int newDamage, int newTarget, int newSource) {
        var index = GameComponentsLookup.DamageProxy;
        var component = CreateComponent<DamageProxyComponent>(index);
        component.damage = newDamage;
        component.target = newTarget;
        component.source = newSource;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces all three fields at once through a freshly created or pooled instance. A partial
    /// update has to re-supply the values it wants to keep.
    /// </summary>
    public void ReplaceDamageProxy(int newDamage, int newTarget, int newSource) {
        var index = GameComponentsLookup.DamageProxy;
        var component = CreateComponent<DamageProxyComponent>(index);
        component.damage = newDamage;
        component.target = newTarget;
        component.source = newSource;
        ReplaceComponent(index, component);
    }

    public void RemoveDamageProxy() {
        RemoveComponent(GameComponentsLookup.DamageProxy);
    }

    /// <summary>
    /// Presence of the Destroyed component is the whole state. The getter is a plain has-check, and
    /// the setter adds or removes the marker.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameComponentsLookup.Destroyed); }
        set {
            // Comparing against the current state makes a repeated assignment a no-op. This
            // matters because AddComponent on a present slot, or RemoveComponent on an empty one,
            // would throw. It also means assigning the same value twice raises no component event.
            if (value != isDestroyed) {
                var index = GameComponentsLookup.Destroyed;
                if (value) {
                    // Reuses a pooled Destroyed instance when the pool holds one. Otherwise it
                    // falls back to the shared static marker, so switching the flag on normally
                    // allocates nothing.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    // Removing hands control of the instance back to the base entity. It may go
                    // back into the pool and be popped again by a later true assignment on any
                    // entity.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Same add-or-remove scheme as isDestroyed, applied to the Disappear marker and its own static
    /// fallback instance.
    /// </summary>
    public bool isDisappear {
        get { return HasComponent(GameComponentsLookup.Disappear); }
        set {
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
    /// Uses a did prefix instead of is, but works exactly like the other flags: true adds the Drop
    /// marker, false removes it, and an unchanged value does nothing.
    /// </summary>
    public bool didDrop {
        get { return HasComponent(GameComponentsLookup.Drop); }
        set {
            if (value != didDrop) {
                var index = GameComponentsLookup.Drop;
                if (value) {
                    var componentPool = GetComponentPool(index);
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

    /// <summary>
    /// Holds the list of IGameDestroyedListener observers. The list is kept in a separate component
    /// slot from the Destroyed flag itself.
    /// </summary>
    public GameDestroyedListenerComponent gameDestroyedListener { get { return (GameDestroyedListenerComponent)GetComponent(GameComponentsLookup.GameDestroyedListener); } }
    public bool hasGameDestroyedListener { get { return HasComponent(GameComponentsLookup.GameDestroyedListener); } }

    public void AddGameDestroyedListener(List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        var component = CreateComponent<GameDestroyedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameDestroyedListener(List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        var component = CreateComponent<GameDestroyedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameDestroyedListener() {
        RemoveComponent(GameComponentsLookup.GameDestroyedListener);
    }

    /// <summary>
    /// Extends the existing observer list or starts a new one, then stores it through Replace. The
    /// first registration therefore also creates the component.
    /// </summary>
    public void AddGameDestroyedListener(IGameDestroyedListener value) {
        var listeners = hasGameDestroyedListener
            ? gameDestroyedListener.value
            : new List<IGameDestroyedListener>();
        listeners.Add(value);
        ReplaceGameDestroyedListener(listeners);
    }

    /// <summary>
    /// Requires the GameDestroyedListener component to be present, because the getter is read
    /// without a has-check. The list is trimmed in place before the component is removed or
    /// replaced.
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
    /// Toggles the GameOverExplode marker with the same guard against redundant adds and removes as
    /// the other flags.
    /// </summary>
    public bool isGameOverExplode {
        get { return HasComponent(GameComponentsLookup.GameOverExplode); }
        set {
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

    /// <summary>
    /// Health and MaxHealth sit in separate slots. Nothing in this class ties one to the other, so
    /// any limit between them must be kept by the code that calls these methods.
    /// </summary>
    public HealthComponent health { get { return (HealthComponent)GetComponent(GameComponentsLookup.Health); } }
    public bool hasHealth { get { return HasComponent(GameComponentsLookup.Health); } }

    /// <summary>
    /// Stores newValue as given, with no clamping. Zero or negative values are accepted here.
    /// </summary>
    public void AddHealth(int newValue) {
        var index = GameComponentsLookup.Health;
        var component = CreateComponent<HealthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing health with a new int gives a fresh component instance in the slot. The previous
    /// instance no longer reflects the entity's current value.
    /// </summary>
    public void ReplaceHealth(int newValue) {
        var index = GameComponentsLookup.Health;
        var component = CreateComponent<HealthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealth() {
        RemoveComponent(GameComponentsLookup.Health);
    }

    /// <summary>
    /// Observer list for Health changes, stored in its own slot so that listeners can be attached
    /// without a Health component being present.
    /// </summary>
    public HealthListenerComponent healthListener { get { return (HealthListenerComponent)GetComponent(GameComponentsLookup.HealthListener); } }
    public bool hasHealthListener { get { return HasComponent(GameComponentsLookup.HealthListener); } }

    public void AddHealthListener(List<IHealthListener> newValue) {
        var index = GameComponentsLookup.HealthListener;
        var component = CreateComponent<HealthListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHealthListener(List<IHealthListener> newValue) {
        var index = GameComponentsLookup.HealthListener;
        var component = CreateComponent<HealthListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealthListener() {
        RemoveComponent(GameComponentsLookup.HealthListener);
    }

    /// <summary>
    /// On an entity with no HealthListener component, this creates a one-element list. Otherwise it
    /// appends to the existing list and re-stores that same list object.
    /// </summary>
    public void AddHealthListener(IHealthListener value) {
        var listeners = hasHealthListener
            ? healthListener.value
            : new List<IHealthListener>();
        listeners.Add(value);
        ReplaceHealthListener(listeners);
    }

    /// <summary>
    /// With removeComponentWhenEmpty left at true, removing the only registered listener also
    /// removes the HealthListener slot. A later AddHealthListener then starts from a new list.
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
    /// Hint is a data-free marker. Setting isHint to true on an entity that already has it changes
    /// nothing and raises no event.
    /// </summary>
    public bool isHint {
        get { return HasComponent(GameComponentsLookup.Hint); }
        set {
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

    /// <summary>
    /// Observers kept here are separate from those in HintRemovedListener. Registering in one list
    /// does not register in the other.
    /// </summary>
    public HintListenerComponent hintListener { get { return (HintListenerComponent)GetComponent(GameComponentsLookup.HintListener); } }
    public bool hasHintListener { get { return HasComponent(GameComponentsLookup.HintListener); } }

    public void AddHintListener(List<IHintListener> newValue) {
        var index = GameComponentsLookup.HintListener;
        var component = CreateComponent<HintListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHintListener(List<IHintListener> newValue) {
        var index = GameComponentsLookup.HintListener;
        var component = CreateComponent<HintListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHintListener() {
        RemoveComponent(GameComponentsLookup.HintListener);
    }

    /// <summary>
    /// Appends to the HintListener list and re-stores it. The same listener object may need to be
    /// registered separately in the HintRemovedListener list below.
    /// </summary>
    public void AddHintListener(IHintListener value) {
        var listeners = hasHintListener
            ? hintListener.value
            : new List<IHintListener>();
        listeners.Add(value);
        ReplaceHintListener(listeners);
    }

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
    /// A second observer list for the Hint marker, held in its own slot with its own add, replace
    /// and remove methods.
    /// </summary>
    public HintRemovedListenerComponent hintRemovedListener { get { return (HintRemovedListenerComponent)GetComponent(GameComponentsLookup.HintRemovedListener); } }
    public bool hasHintRemovedListener { get { return HasComponent(GameComponentsLookup.HintRemovedListener); } }

    public void AddHintRemovedListener(List<IHintRemovedListener> newValue) {
        var index = GameComponentsLookup.HintRemovedListener;
        var component = CreateComponent<HintRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHintRemovedListener(List<IHintRemovedListener> newValue) {
        var index = GameComponentsLookup.HintRemovedListener;
        var component = CreateComponent<HintRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHintRemovedListener() {
        RemoveComponent(GameComponentsLookup.HintRemovedListener);
    }

    public void AddHintRemovedListener(IHintRemovedListener value) {
        var listeners = hasHintRemovedListener
            ? hintRemovedListener.value
            : new List<IHintRemovedListener>();
        listeners.Add(value);
        ReplaceHintRemovedListener(listeners);
    }

    /// <summary>
    /// Assumes the HintRemovedListener component exists. When the removal leaves the list empty and
    /// the flag is true, the whole slot is cleared instead of replaced.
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

    /// <summary>
    /// Id holds a single int. No uniqueness across entities is enforced here, so two entities can
    /// carry the same value.
    /// </summary>
    public IdComponent id { get { return (IdComponent)GetComponent(GameComponentsLookup.Id); } }
    public bool hasId { get { return HasComponent(GameComponentsLookup.Id); } }

    /// <summary>
    /// Fails if an Id is already present. Use ReplaceId to overwrite an existing value.
    /// </summary>
    public void AddId(int newValue) {
        var index = GameComponentsLookup.Id;
        var component = CreateComponent<IdComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceId(int newValue) {
        var index = GameComponentsLookup.Id;
        var component = CreateComponent<IdComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveId() {
        RemoveComponent(GameComponentsLookup.Id);
    }

    /// <summary>
    /// Linked marker. The setter draws from the pool or uses the static linkedComponent, and
    /// ignores assignments that would not change the current state.
    /// </summary>
    public bool isLinked {
        get { return HasComponent(GameComponentsLookup.Linked); }
        set {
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

    /// <summary>
    /// List of ILinkedListener observers, kept apart from LinkedRemovedListener below.
    /// </summary>
    public LinkedListenerComponent linkedListener { get { return (LinkedListenerComponent)GetComponent(GameComponentsLookup.LinkedListener); } }
    public bool hasLinkedListener { get { return HasComponent(GameComponentsLookup.LinkedListener); } }

    public void AddLinkedListener(List<ILinkedListener> newValue) {
        var index = GameComponentsLookup.LinkedListener;
        var component = CreateComponent<LinkedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLinkedListener(List<ILinkedListener> newValue) {
        var index = GameComponentsLookup.LinkedListener;
        var component = CreateComponent<LinkedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLinkedListener() {
        RemoveComponent(GameComponentsLookup.LinkedListener);
    }

    /// <summary>
    /// Builds or extends the Linked observer list and stores it with Replace, whether or not the
    /// slot already existed.
    /// </summary>
    public void AddLinkedListener(ILinkedListener value) {
        var listeners = hasLinkedListener
            ? linkedListener.value
            : new List<ILinkedListener>();
        listeners.Add(value);
        ReplaceLinkedListener(listeners);
    }

    public void RemoveLinkedListener(ILinkedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = linkedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLinkedListener();
        } else {
            ReplaceLinkedListener(listeners);
        }
    }

    /// <summary>
    /// Observer list for the LinkedRemoved case, held in a slot separate from LinkedListener.
    /// </summary>
    public LinkedRemovedListenerComponent linkedRemovedListener { get { return (LinkedRemovedListenerComponent)GetComponent(GameComponentsLookup.LinkedRemovedListener); } }
    public bool hasLinkedRemovedListener { get { return HasComponent(GameComponentsLookup.LinkedRemovedListener); } }

    public void AddLinkedRemovedListener(List<ILinkedRemovedListener> newValue) {
        var index = GameComponentsLookup.LinkedRemovedListener;
        var component = CreateComponent<LinkedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLinkedRemovedListener(List<ILinkedRemovedListener> newValue) {
        var index = GameComponentsLookup.LinkedRemovedListener;
        var component = CreateComponent<LinkedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLinkedRemovedListener() {
        RemoveComponent(GameComponentsLookup.LinkedRemovedListener);
    }

    public void AddLinkedRemovedListener(ILinkedRemovedListener value) {
        var listeners = hasLinkedRemovedListener
            ? linkedRemovedListener.value
            : new List<ILinkedRemovedListener>();
        listeners.Add(value);
        ReplaceLinkedRemovedListener(listeners);
    }

    /// <summary>
    /// Precondition: the LinkedRemovedListener component must be present. Removing an unregistered
    /// listener leaves the count unchanged, so the list is simply re-stored.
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
    /// LinkHead marker, toggled by the same pooled-or-static add and guarded remove as every other
    /// flag here.
    /// </summary>
    public bool isLinkHead {
        get { return HasComponent(GameComponentsLookup.LinkHead); }
        set {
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
        var component = CreateComponent<LinkHeadListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLinkHeadListener(List<ILinkHeadListener> newValue) {
        var index = GameComponentsLookup.LinkHeadListener;
        var component = CreateComponent<LinkHeadListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLinkHeadListener() {
        RemoveComponent(GameComponentsLookup.LinkHeadListener);
    }

    /// <summary>
    /// Appends a LinkHead observer and re-stores the list. Duplicates are allowed, as with every
    /// listener list in this class.
    /// </summary>
    public void AddLinkHeadListener(ILinkHeadListener value) {
        var listeners = hasLinkHeadListener
            ? linkHeadListener.value
            : new List<ILinkHeadListener>();
        listeners.Add(value);
        ReplaceLinkHeadListener(listeners);
    }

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
    /// LinkOrigin marker. This class exposes only a removed-listener list for it, with no matching
    /// added-listener component.
    /// </summary>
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

    public LinkOriginRemovedListenerComponent linkOriginRemovedListener { get { return (LinkOriginRemovedListenerComponent)GetComponent(GameComponentsLookup.LinkOriginRemovedListener); } }
    public bool hasLinkOriginRemovedListener { get { return HasComponent(GameComponentsLookup.LinkOriginRemovedListener); } }

    public void AddLinkOriginRemovedListener(List<ILinkOriginRemovedListener> newValue) {
        var index = GameComponentsLookup.LinkOriginRemovedListener;
        var component = CreateComponent<LinkOriginRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLinkOriginRemovedListener(List<ILinkOriginRemovedListener> newValue) {
        var index = GameComponentsLookup.LinkOriginRemovedListener;
        var component = CreateComponent<LinkOriginRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLinkOriginRemovedListener() {
        RemoveComponent(GameComponentsLookup.LinkOriginRemovedListener);
    }

    public void AddLinkOriginRemovedListener(ILinkOriginRemovedListener value) {
        var listeners = hasLinkOriginRemovedListener
            ? linkOriginRemovedListener.value
            : new List<ILinkOriginRemovedListener>();
        listeners.Add(value);
        ReplaceLinkOriginRemovedListener(listeners);
    }

    /// <summary>
    /// Edits the LinkOriginRemovedListener list in place, then either drops the component when the
    /// list is empty or re-stores the trimmed list.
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

    /// <summary>
    /// MaxHealth is a plain int slot. Replacing it does not adjust Health in any way.
    /// </summary>
    public MaxHealthComponent maxHealth { get { return (MaxHealthComponent)GetComponent(GameComponentsLookup.MaxHealth); } }
    public bool hasMaxHealth { get { return HasComponent(GameComponentsLookup.MaxHealth); } }

    public void AddMaxHealth(int newValue) {
        var index = GameComponentsLookup.MaxHealth;
        var component = CreateComponent<MaxHealthComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMaxHealth(int newValue) {
        var index = GameComponentsLookup.MaxHealth;
        var component = CreateComponent<MaxHealthComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMaxHealth() {
        RemoveComponent(GameComponentsLookup.MaxHealth);
    }

    /// <summary>
    /// Merged marker. Turning it on when it is already on, or off when it is already off, does
    /// nothing.
    /// </summary>
    public bool isMerged {
        get { return HasComponent(GameComponentsLookup.Merged); }
        set {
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

    /// <summary>
    /// The component stores a reference to another GameEntity. Reading mergeWith.value returns that
    /// same entity object, not a copy of it.
    /// </summary>
    public MergeWithComponent mergeWith { get { return (MergeWithComponent)GetComponent(GameComponentsLookup.MergeWith); } }
    public bool hasMergeWith { get { return HasComponent(GameComponentsLookup.MergeWith); } }

    /// <summary>
    /// Only the reference is stored. Nothing here checks whether newValue is null or is this entity
    /// itself.
    /// </summary>
    public void AddMergeWith(GameEntity newValue) {
        var index = GameComponentsLookup.MergeWith;
        var component = CreateComponent<MergeWithComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMergeWith(GameEntity newValue) {
        var index = GameComponentsLookup.MergeWith;
        var component = CreateComponent<MergeWithComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMergeWith() {
        RemoveComponent(GameComponentsLookup.MergeWith);
    }

    /// <summary>
    /// Stores a reference to another entity. Setting NextLink on one entity does not set
    /// PreviousLink on the entity it points to, so any pairing between the two slots is kept by
    /// callers.
    /// </summary>
    public NextLinkComponent nextLink { get { return (NextLinkComponent)GetComponent(GameComponentsLookup.NextLink); } }
    public bool hasNextLink { get { return HasComponent(GameComponentsLookup.NextLink); } }

    public void AddNextLink(GameEntity newValue) {
        var index = GameComponentsLookup.NextLink;
        var component = CreateComponent<NextLinkComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceNextLink(GameEntity newValue) {
        var index = GameComponentsLookup.NextLink;
        var component = CreateComponent<NextLinkComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveNextLink() {
        RemoveComponent(GameComponentsLookup.NextLink);
    }

    /// <summary>
    /// Piece marker, added from the pool or the shared static pieceComponent and removed only when
    /// it is actually present.
    /// </summary>
    public bool isPiece {
        get { return HasComponent(GameComponentsLookup.Piece); }
        set {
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

    /// <summary>
    /// PieceScore uses System.Numerics.BigInteger, which has no fixed upper bound. Scores therefore
    /// grow without the wraparound a fixed-width int or long would have.
    /// </summary>
    public PieceScoreComponent pieceScore { get { return (PieceScoreComponent)GetComponent(GameComponentsLookup.PieceScore); } }
    public bool hasPieceScore { get { return HasComponent(GameComponentsLookup.PieceScore); } }

    /// <summary>
    /// BigInteger is a struct, so the value is copied into the component. Later arithmetic on the
    /// caller's variable does not alter the stored score.
    /// </summary>
    public void AddPieceScore(System.Numerics.BigInteger newValue) {
        var index = GameComponentsLookup.PieceScore;
        var component = CreateComponent<PieceScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScore(System.Numerics.BigInteger newValue) {
        var index = GameComponentsLookup.PieceScore;
        var component = CreateComponent<PieceScoreComponent>(index);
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
        var component = CreateComponent<PieceScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreListener(List<IPieceScoreListener> newValue) {
        var index = GameComponentsLookup.PieceScoreListener;
        var component = CreateComponent<PieceScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreListener() {
        RemoveComponent(GameComponentsLookup.PieceScoreListener);
    }

    /// <summary>
    /// Adds a PieceScore observer by extending or creating the list, then re-storing it through
    /// Replace.
    /// </summary>
    public void AddPieceScoreListener(IPieceScoreListener value) {
        var listeners = hasPieceScoreListener
            ? pieceScoreListener.value
            : new List<IPieceScoreListener>();
        listeners.Add(value);
        ReplacePieceScoreListener(listeners);
    }

    /// <summary>
    /// Requires the PieceScoreListener component to be present. With removeComponentWhenEmpty set
    /// to false, an empty list stays attached.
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

    /// <summary>
    /// Position holds two floats, x and y. It is a separate slot from the int-valued PositionX and
    /// PositionY components below.
    /// </summary>
    public PositionComponent position { get { return (PositionComponent)GetComponent(GameComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(GameComponentsLookup.Position); } }

    /// <summary>
    /// Both coordinates are written together. Example: AddPosition(1.5f, 2f) creates a component
    /// with x 1.5 and y 2, and fails if a Position is already present.
    /// </summary>
    public void AddPosition(float newX, float newY) {
        var index = GameComponentsLookup.Position;
        var component = CreateComponent<PositionComponent>(index);
        component.x = newX;
        component.y = newY;
        AddComponent(index, component);
    }

    /// <summary>
    /// There is no single-axis update. To move only x, pass the current position.y back as newY.
    /// </summary>
    public void ReplacePosition(float newX, float newY) {
        var index = GameComponentsLookup.Position;
        var component = CreateComponent<PositionComponent>(index);
        component.x = newX;
        component.y = newY;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(GameComponentsLookup.Position);
    }

    public PositionListenerComponent positionListener { get { return (PositionListenerComponent)GetComponent(GameComponentsLookup.PositionListener); } }
    public bool hasPositionListener { get { return HasComponent(GameComponentsLookup.PositionListener); } }

    public void AddPositionListener(List<IPositionListener> newValue) {
        var index = GameComponentsLookup.PositionListener;
        var component = CreateComponent<PositionListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionListener(List<IPositionListener> newValue) {
        var index = GameComponentsLookup.PositionListener;
        var component = CreateComponent<PositionListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionListener() {
        RemoveComponent(GameComponentsLookup.PositionListener);
    }

    /// <summary>
    /// Starts or extends the Position observer list, then re-stores it so the slot is created on
    /// the first registration.
    /// </summary>
    public void AddPositionListener(IPositionListener value) {
        var listeners = hasPositionListener
            ? positionListener.value
            : new List<IPositionListener>();
        listeners.Add(value);
        ReplacePositionListener(listeners);
    }

    public void RemovePositionListener(IPositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = positionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePositionListener();
        } else {
            ReplacePositionListener(listeners);
        }
    }

    /// <summary>
    /// PositionX is an int in its own slot. Replacing it leaves the float Position component
    /// untouched, and the reverse is also true.
    /// </summary>
    public PositionXComponent positionX { get { return (PositionXComponent)GetComponent(GameComponentsLookup.PositionX); } }
    public bool hasPositionX { get { return HasComponent(GameComponentsLookup.PositionX); } }

    /// <summary>
    /// Fails on an entity that already has PositionX. Use ReplacePositionX to overwrite the value.
    /// </summary>
    public void AddPositionX(int newValue) {
        var index = GameComponentsLookup.PositionX;
        var component = CreateComponent<PositionXComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionX(int newValue) {
        var index = GameComponentsLookup.PositionX;
        var component = CreateComponent<PositionXComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionX() {
        RemoveComponent(GameComponentsLookup.PositionX);
    }

    public PositionXListenerComponent positionXListener { get { return (PositionXListenerComponent)GetComponent(GameComponentsLookup.PositionXListener); } }
    public bool hasPositionXListener { get { return HasComponent(GameComponentsLookup.PositionXListener); } }

    public void AddPositionXListener(List<IPositionXListener> newValue) {
        var index = GameComponentsLookup.PositionXListener;
        var component = CreateComponent<PositionXListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionXListener(List<IPositionXListener> newValue) {
        var index = GameComponentsLookup.PositionXListener;
        var component = CreateComponent<PositionXListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionXListener() {
        RemoveComponent(GameComponentsLookup.PositionXListener);
    }

    public void AddPositionXListener(IPositionXListener value) {
        var listeners = hasPositionXListener
            ? positionXListener.value
            : new List<IPositionXListener>();
        listeners.Add(value);
        ReplacePositionXListener(listeners);
    }

    /// <summary>
    /// Assumes the PositionXListener component exists. The list is trimmed, and the slot is removed
    /// only when the list becomes empty and the flag is true.
    /// </summary>
    public void RemovePositionXListener(IPositionXListener value, bool removeComponentWhenEmpty = true) {
        var listeners = positionXListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePositionXListener();
        } else {
            ReplacePositionXListener(listeners);
        }
    }

    /// <summary>
    /// PositionY, like PositionX, is an int slot that is independent of the float Position
    /// component.
    /// </summary>
    public PositionYComponent positionY { get { return (PositionYComponent)GetComponent(GameComponentsLookup.PositionY); } }
    public bool hasPositionY { get { return HasComponent(GameComponentsLookup.PositionY); } }

    public void AddPositionY(int newValue) {
        var index = GameComponentsLookup.PositionY;
        var component = CreateComponent<PositionYComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionY(int newValue) {
        var index = GameComponentsLookup.PositionY;
        var component = CreateComponent<PositionYComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionY() {
        RemoveComponent(GameComponentsLookup.PositionY);
    }

    public PositionYListenerComponent positionYListener { get { return (PositionYListenerComponent)GetComponent(GameComponentsLookup.PositionYListener); } }
    public bool hasPositionYListener { get { return HasComponent(GameComponentsLookup.PositionYListener); } }

    public void AddPositionYListener(List<IPositionYListener> newValue) {
        var index = GameComponentsLookup.PositionYListener;
        var component = CreateComponent<PositionYListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionYListener(List<IPositionYListener> newValue) {
        var index = GameComponentsLookup.PositionYListener;
        var component = CreateComponent<PositionYListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionYListener() {
        RemoveComponent(GameComponentsLookup.PositionYListener);
    }

    public void AddPositionYListener(IPositionYListener value) {
        var listeners = hasPositionYListener
            ? positionYListener.value
            : new List<IPositionYListener>();
        listeners.Add(value);
        ReplacePositionYListener(listeners);
    }

    /// <summary>
    /// Same removal rule as the other listener lists: the component must exist first, and it
    /// disappears when its last observer is removed, unless told to keep it.
    /// </summary>
    public void RemovePositionYListener(IPositionYListener value, bool removeComponentWhenEmpty = true) {
        var listeners = positionYListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePositionYListener();
        } else {
            ReplacePositionYListener(listeners);
        }
    }

    /// <summary>
    /// Reference to another entity, independent of nextLink. Replacing one link slot has no effect
    /// on the other.
    /// </summary>
    public PreviousLinkComponent previousLink { get { return (PreviousLinkComponent)GetComponent(GameComponentsLookup.PreviousLink); } }
    public bool hasPreviousLink { get { return HasComponent(GameComponentsLookup.PreviousLink); } }

    public void AddPreviousLink(GameEntity newValue) {
        var index = GameComponentsLookup.PreviousLink;
        var component = CreateComponent<PreviousLinkComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePreviousLink(GameEntity newValue) {
        var index = GameComponentsLookup.PreviousLink;
        var component = CreateComponent<PreviousLinkComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePreviousLink() {
        RemoveComponent(GameComponentsLookup.PreviousLink);
    }

    /// <summary>
    /// Refilled marker, toggled with the same guarded add and remove as the other flags.
    /// </summary>
    public bool isRefilled {
        get { return HasComponent(GameComponentsLookup.Refilled); }
        set {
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

    /// <summary>
    /// UnityEngine.Quaternion is a struct, so the rotation is copied into the component. Later
    /// edits to the caller's variable are not seen here.
    /// </summary>
    public RotationComponent rotation { get { return (RotationComponent)GetComponent(GameComponentsLookup.Rotation); } }
    public bool hasRotation { get { return HasComponent(GameComponentsLookup.Rotation); } }

    /// <summary>
    /// Stores the quaternion exactly as passed. It is not normalized or checked.
    /// </summary>
    public void AddRotation(UnityEngine.Quaternion newValue) {
        var index = GameComponentsLookup.Rotation;
        var component = CreateComponent<RotationComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotation(UnityEngine.Quaternion newValue) {
        var index = GameComponentsLookup.Rotation;
        var component = CreateComponent<RotationComponent>(index);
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
        var component = CreateComponent<RotationListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotationListener(List<IRotationListener> newValue) {
        var index = GameComponentsLookup.RotationListener;
        var component = CreateComponent<RotationListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotationListener() {
        RemoveComponent(GameComponentsLookup.RotationListener);
    }

    /// <summary>
    /// Appends a Rotation observer and re-stores the list through Replace.
    /// </summary>
    public void AddRotationListener(IRotationListener value) {
        var listeners = hasRotationListener
            ? rotationListener.value
            : new List<IRotationListener>();
        listeners.Add(value);
        ReplaceRotationListener(listeners);
    }

    public void RemoveRotationListener(IRotationListener value, bool removeComponentWhenEmpty = true) {
        var listeners = rotationListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRotationListener();
        } else {
            ReplaceRotationListener(listeners);
        }
    }

    /// <summary>
    /// Scale stores a UnityEngine.Vector3 by value, the same way velocity does.
    /// </summary>
    public ScaleComponent scale { get { return (ScaleComponent)GetComponent(GameComponentsLookup.Scale); } }
    public bool hasScale { get { return HasComponent(GameComponentsLookup.Scale); } }

    /// <summary>
    /// The vector is copied in, and its components are not checked.
    /// </summary>
    public void AddScale(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Scale;
        var component = CreateComponent<ScaleComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScale(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Scale;
        var component = CreateComponent<ScaleComponent>(index);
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
        var component = CreateComponent<ScaleListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScaleListener(List<IScaleListener> newValue) {
        var index = GameComponentsLookup.ScaleListener;
        var component = CreateComponent<ScaleListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScaleListener() {
        RemoveComponent(GameComponentsLookup.ScaleListener);
    }

    public void AddScaleListener(IScaleListener value) {
        var listeners = hasScaleListener
            ? scaleListener.value
            : new List<IScaleListener>();
        listeners.Add(value);
        ReplaceScaleListener(listeners);
    }

    /// <summary>
    /// Requires the ScaleListener component to exist. It removes the first matching observer, then
    /// either drops or re-stores the list.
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
    /// SyncPosition holds an ISyncPosition reference, and this class offers no listener list for
    /// it. Consumers read the stored object directly through syncPosition.value.
    /// </summary>
    public SyncPositionComponent syncPosition { get { return (SyncPositionComponent)GetComponent(GameComponentsLookup.SyncPosition); } }
    public bool hasSyncPosition { get { return HasComponent(GameComponentsLookup.SyncPosition); } }

    /// <summary>
    /// Stores the interface reference as given. Nothing here checks whether newValue is null.
    /// </summary>
    public void AddSyncPosition(ISyncPosition newValue) {
        var index = GameComponentsLookup.SyncPosition;
        var component = CreateComponent<SyncPositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSyncPosition(ISyncPosition newValue) {
        var index = GameComponentsLookup.SyncPosition;
        var component = CreateComponent<SyncPositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSyncPosition() {
        RemoveComponent(GameComponentsLookup.SyncPosition);
    }

    /// <summary>
    /// Velocity is a Vector3 value slot, independent of Position. Nothing in this class moves
    /// Position by applying velocity.
    /// </summary>
    public VelocityComponent velocity { get { return (VelocityComponent)GetComponent(GameComponentsLookup.Velocity); } }
    public bool hasVelocity { get { return HasComponent(GameComponentsLookup.Velocity); } }

    /// <summary>
    /// Fails if the entity already has a Velocity. Use ReplaceVelocity to overwrite it.
    /// </summary>
    public void AddVelocity(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Velocity;
        var component = CreateComponent<VelocityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceVelocity(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Velocity;
        var component = CreateComponent<VelocityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveVelocity() {
        RemoveComponent(GameComponentsLookup.Velocity);
    }

    public VelocityListenerComponent velocityListener { get { return (VelocityListenerComponent)GetComponent(GameComponentsLookup.VelocityListener); } }
    public bool hasVelocityListener { get { return HasComponent(GameComponentsLookup.VelocityListener); } }

    public void AddVelocityListener(List<IVelocityListener> newValue) {
        var index = GameComponentsLookup.VelocityListener;
        var component = CreateComponent<VelocityListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceVelocityListener(List<IVelocityListener> newValue) {
        var index = GameComponentsLookup.VelocityListener;
        var component = CreateComponent<VelocityListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveVelocityListener() {
        RemoveComponent(GameComponentsLookup.VelocityListener);
    }

    /// <summary>
    /// Extends the Velocity observer list, or creates it when the slot is empty, and stores it with
    /// Replace.
    /// </summary>
    public void AddVelocityListener(IVelocityListener value) {
        var listeners = hasVelocityListener
            ? velocityListener.value
            : new List<IVelocityListener>();
        listeners.Add(value);
        ReplaceVelocityListener(listeners);
    }

    /// <summary>
    /// Last of the listener helpers: it reads velocityListener without a has-check, trims the list
    /// in place, and then removes or replaces the component based on the remaining count and
    /// removeComponentWhenEmpty.
    /// </summary>
    public void RemoveVelocityListener(IVelocityListener value, bool removeComponentWhenEmpty = true) {
        var listeners = velocityListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveVelocityListener();
        } else {
            ReplaceVelocityListener(listeners);
        }
    }
}
