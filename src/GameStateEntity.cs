/*
 * Gives the game-state entity typed accessors for the components it can carry, each keyed by an
 * index from GameStateComponentsLookup and routed through the base entity's HasComponent,
 * GetComponent, AddComponent, ReplaceComponent and RemoveComponent. Flag components appear as bool
 * properties. Setting one to true attaches an instance popped from that index's component pool, or
 * a shared static instance when the pool is empty; setting it to false detaches it. Value
 * components get a getter, a has-check and Add, Replace and Remove methods, which fill a fresh
 * instance from CreateComponent before attaching it. Listener components hold a list of
 * subscribers. Their single-subscriber overloads edit that list in place and push it back through
 * Replace, and they drop the component when the last subscriber leaves unless the caller asks to
 * keep it.
 */
using Match_n_Tile;

public sealed class GameStateEntity : Entitas.Entity
{
    /// <summary>
    /// Fallback instance used when the pool for this index is empty. The same object can then sit
    /// on several entities at once, so nothing specific to one entity may be stored on it.
    /// </summary>
    static readonly BlockPieceScoreBoostComponent blockPieceScoreBoostComponent = new BlockPieceScoreBoostComponent();

    /// <summary>
    /// Reading the flag is a presence test on its index, and writing it attaches or detaches the
    /// component. True and false therefore mean has and has-not, and no other state about the flag
    /// is kept on the entity.
    /// </summary>
    public bool isBlockPieceScoreBoost
    {
        get { return HasComponent(GameStateComponentsLookup.BlockPieceScoreBoost); }
        set
        {
            // Comparing with the current state first makes repeated assignments no-ops. Setting
            // true on an entity that already has the flag, or false on one that lacks it, calls
            // neither AddComponent nor RemoveComponent.
            if (value != isBlockPieceScoreBoost)
            {
                var index = GameStateComponentsLookup.BlockPieceScoreBoost;
                if (value)
                {
                    // Reuses a released instance when one is waiting for this index. With two
                    // instances pooled, setting the flag pops one and leaves one; with none
                    // pooled, the static instance above is attached. The Count check keeps Pop
                    // from running on an empty stack.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockPieceScoreBoostComponent;

                    // Attaching under the lookup index is what makes HasComponent on that index,
                    // and so the getter above, report true from here on.
                    AddComponent(index, component);
                }
                else
                {
                    // Clearing the flag only detaches by index. This setter does not look at or
                    // hand back the instance that was attached.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Casts whatever is stored at the listener index and does no presence check of its own. Read
    /// it only after hasBlockPieceScoreBoostListener is true.
    /// </summary>
    public BlockPieceScoreBoostListenerComponent blockPieceScoreBoostListener { get { return (BlockPieceScoreBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener); } }
    public bool hasBlockPieceScoreBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener); } }

    /// <summary>
    /// Wraps a list the caller built in a component from CreateComponent and attaches it. The list
    /// is assigned as given, so the caller's list object becomes the subscriber list. When the
    /// component may already be attached, use the Replace form, as the single-subscriber overloads
    /// do.
    /// </summary>
    public void AddBlockPieceScoreBoostListener(System.Collections.Generic.List<IBlockPieceScoreBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockPieceScoreBoostListener;
        var component = CreateComponent<BlockPieceScoreBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Built the same way as the Add form but attached through ReplaceComponent.
    /// AddBlockPieceScoreBoostListener(value) calls this both when the component exists and when it
    /// does not, so it is relied on to attach in either case.
    /// </summary>
    public void ReplaceBlockPieceScoreBoostListener(System.Collections.Generic.List<IBlockPieceScoreBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockPieceScoreBoostListener;
        var component = CreateComponent<BlockPieceScoreBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole subscriber list in one step, however many listeners it holds.
    /// </summary>
    public void RemoveBlockPieceScoreBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockPieceScoreBoostListener);
    }

    /// <summary>
    /// Subscribes one listener. It extends the attached list, or starts a new list when none is
    /// attached, and pushes the result back through Replace. Nothing checks for duplicates, so
    /// adding the same listener twice stores it twice and it stays until removed twice.
    /// </summary>
    public void AddBlockPieceScoreBoostListener(IBlockPieceScoreBoostListener value) {
        var list = hasBlockPieceScoreBoostListener
            ? blockPieceScoreBoostListener.value
            : new System.Collections.Generic.List<IBlockPieceScoreBoostListener>();
        list.Add(value);
        // The list handed to Replace is the same object the current component already holds.
        // Subscribers therefore accumulate in one list across calls instead of being copied into a
        // new one.
        ReplaceBlockPieceScoreBoostListener(list);
    }

    /// <summary>
    /// Unsubscribes one listener. The listener component must already be attached, because the list
    /// is read without a presence check. With the default flag, removing the only entry also
    /// removes the component: a list holding just L1 becomes empty and
    /// hasBlockPieceScoreBoostListener turns false.
    /// </summary>
    public void RemoveBlockPieceScoreBoostListener(IBlockPieceScoreBoostListener value, bool removeComponentWhenEmpty = true) {
        var list = blockPieceScoreBoostListener.value;
        // List.Remove drops only the first matching entry and returns false when the listener is
        // not there. That result is ignored, so an unknown listener still leads to the Replace or
        // removal below.
        list.Remove(value);
        // Passing false keeps an empty list attached. A later single add then appends to that same
        // list instead of starting a new one.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveBlockPieceScoreBoostListener();
        } else {
            ReplaceBlockPieceScoreBoostListener(list);
        }
    }

    /// <summary>
    /// Shared fallback for the multiplier-boost flag, used only while the pool for its index is
    /// empty. It may sit on several entities at once, so it must carry no data specific to one of
    /// them.
    /// </summary>
    static readonly BlockScoreMultiplierBoostComponent blockScoreMultiplierBoostComponent = new BlockScoreMultiplierBoostComponent();

    /// <summary>
    /// Follows the same rule as the piece-score flag: true attaches, false detaches, and assigning
    /// the current value changes nothing.
    /// </summary>
    public bool isBlockScoreMultiplierBoost
    {
        get { return HasComponent(GameStateComponentsLookup.BlockScoreMultiplierBoost); }
        set
        {
            if (value != isBlockScoreMultiplierBoost)
            {
                var index = GameStateComponentsLookup.BlockScoreMultiplierBoost;
                if (value)
                {
                    // A pooled instance is preferred over the shared static one whenever the pool
                    // for this index has at least one entry.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockScoreMultiplierBoostComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// No presence check here; test hasBlockScoreMultiplierBoostListener first.
    /// </summary>
    public BlockScoreMultiplierBoostListenerComponent blockScoreMultiplierBoostListener { get { return (BlockScoreMultiplierBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener); } }
    public bool hasBlockScoreMultiplierBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener); } }

    public void AddBlockScoreMultiplierBoostListener(System.Collections.Generic.List<IBlockScoreMultiplierBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockScoreMultiplierBoostListener;
        var component = CreateComponent<BlockScoreMultiplierBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches a component built from the given list whether or not one was already present,
    /// replacing any earlier subscriber list wholesale.
    /// </summary>
    public void ReplaceBlockScoreMultiplierBoostListener(System.Collections.Generic.List<IBlockScoreMultiplierBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockScoreMultiplierBoostListener;
        var component = CreateComponent<BlockScoreMultiplierBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockScoreMultiplierBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockScoreMultiplierBoostListener);
    }

    /// <summary>
    /// Example: with no component attached, adding M1 creates the list [M1] and attaches it. Adding
    /// M2 then appends in place, giving [M1, M2] in the same list object.
    /// </summary>
    public void AddBlockScoreMultiplierBoostListener(IBlockScoreMultiplierBoostListener value) {
        var list = hasBlockScoreMultiplierBoostListener
            ? blockScoreMultiplierBoostListener.value
            : new System.Collections.Generic.List<IBlockScoreMultiplierBoostListener>();
        list.Add(value);
        ReplaceBlockScoreMultiplierBoostListener(list);
    }

    /// <summary>
    /// With removeComponentWhenEmpty false, removing M1 from [M1] leaves an empty list attached, so
    /// hasBlockScoreMultiplierBoostListener stays true.
    /// </summary>
    public void RemoveBlockScoreMultiplierBoostListener(IBlockScoreMultiplierBoostListener value, bool removeComponentWhenEmpty = true) {
        var list = blockScoreMultiplierBoostListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveBlockScoreMultiplierBoostListener();
        } else {
            ReplaceBlockScoreMultiplierBoostListener(list);
        }
    }

    /// <summary>
    /// Static fallback for the shuffle-boost flag, attached only when the pool for its index has
    /// nothing to pop.
    /// </summary>
    static readonly BlockShuffleBoostComponent blockShuffleBoostComponent = new BlockShuffleBoostComponent();

    public bool isBlockShuffleBoost
    {
        get { return HasComponent(GameStateComponentsLookup.BlockShuffleBoost); }
        set
        {
            // Because of this comparison, clearing a flag that was never set is harmless and makes
            // no RemoveComponent call.
            if (value != isBlockShuffleBoost)
            {
                var index = GameStateComponentsLookup.BlockShuffleBoost;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockShuffleBoostComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Requires the listener component to be attached; pair it with hasBlockShuffleBoostListener.
    /// </summary>
    public BlockShuffleBoostListenerComponent blockShuffleBoostListener { get { return (BlockShuffleBoostListenerComponent)GetComponent(GameStateComponentsLookup.BlockShuffleBoostListener); } }
    public bool hasBlockShuffleBoostListener { get { return HasComponent(GameStateComponentsLookup.BlockShuffleBoostListener); } }

    public void AddBlockShuffleBoostListener(System.Collections.Generic.List<IBlockShuffleBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockShuffleBoostListener;
        var component = CreateComponent<BlockShuffleBoostListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlockShuffleBoostListener(System.Collections.Generic.List<IBlockShuffleBoostListener> newValue) {
        var index = GameStateComponentsLookup.BlockShuffleBoostListener;
        var component = CreateComponent<BlockShuffleBoostListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlockShuffleBoostListener() {
        RemoveComponent(GameStateComponentsLookup.BlockShuffleBoostListener);
    }

    /// <summary>
    /// Subscribers stay in insertion order, since each new one is appended to the end of the list.
    /// </summary>
    public void AddBlockShuffleBoostListener(IBlockShuffleBoostListener value) {
        var list = hasBlockShuffleBoostListener
            ? blockShuffleBoostListener.value
            : new System.Collections.Generic.List<IBlockShuffleBoostListener>();
        list.Add(value);
        ReplaceBlockShuffleBoostListener(list);
    }

    /// <summary>
    /// A listener added twice needs two removals. [S, S] becomes [S] after the first call, which
    /// keeps the component, and [] after the second, which removes it under the default flag.
    /// </summary>
    public void RemoveBlockShuffleBoostListener(IBlockShuffleBoostListener value, bool removeComponentWhenEmpty = true) {
        var list = blockShuffleBoostListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveBlockShuffleBoostListener();
        } else {
            ReplaceBlockShuffleBoostListener(list);
        }
    }

    /// <summary>
    /// Board holds two ints, x and y, that Add and Replace always set together. Neither method can
    /// change one field without restating the other.
    /// </summary>
    public BoardComponent board { get { return (BoardComponent)GetComponent(GameStateComponentsLookup.Board); } }
    public bool hasBoard { get { return HasComponent(GameStateComponentsLookup.Board); } }

    /// <summary>
    /// Both arguments are plain ints taken in the order x then y, so swapped arguments still
    /// compile. AddBoard(8, 6) stores x = 8 and y = 6, and no range check is applied to either.
    /// </summary>
    public void AddBoard(int newX, int newY) {
        var index = GameStateComponentsLookup.Board;
        var component = CreateComponent<BoardComponent>(index);
        component.x = newX;
        component.y = newY;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace fills a component obtained from CreateComponent instead of writing into the attached
    /// one. Pass both coordinates even when only one of them changes.
    /// </summary>
    public void ReplaceBoard(int newX, int newY) {
        var index = GameStateComponentsLookup.Board;
        var component = CreateComponent<BoardComponent>(index);
        component.x = newX;
        component.y = newY;
        ReplaceComponent(index, component);
    }

    public void RemoveBoard() {
        RemoveComponent(GameStateComponentsLookup.Board);
    }

    /// <summary>
    /// Fallback flag instance for the game-over check, shared by any entities that set the flag
    /// while the pool for its index is empty.
    /// </summary>
    static readonly CheckGameOverComponent checkGameOverComponent = new CheckGameOverComponent();

    /// <summary>
    /// This flag has no matching listener accessors in this class, unlike most of the flags here.
    /// </summary>
    public bool isCheckGameOver
    {
        get { return HasComponent(GameStateComponentsLookup.CheckGameOver); }
        set
        {
            // Setting true twice in a row attaches only once, because the second assignment
            // matches the current state and is skipped.
            if (value != isCheckGameOver)
            {
                var index = GameStateComponentsLookup.CheckGameOver;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : checkGameOverComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Cooldown carries three fields, value, startValue and autoDestroy, and Add and Replace always
    /// set all three together.
    /// </summary>
    public CooldownComponent cooldown { get { return (CooldownComponent)GetComponent(GameStateComponentsLookup.Cooldown); } }
    public bool hasCooldown { get { return HasComponent(GameStateComponentsLookup.Cooldown); } }

    /// <summary>
    /// Example: AddCooldown(5, 10, true) stores value 5, startValue 10 and autoDestroy true.
    /// Nothing here checks that value stays within startValue or that either number is
    /// non-negative.
    /// </summary>
    public void AddCooldown(int newValue, int newStartValue, bool newAutoDestroy) {
        var index = GameStateComponentsLookup.Cooldown;
        var component = CreateComponent<CooldownComponent>(index);
        component.value = newValue;
        component.startValue = newStartValue;
        component.autoDestroy = newAutoDestroy;
        AddComponent(index, component);
    }

    /// <summary>
    /// To change only value, the caller must pass the current startValue and autoDestroy back in,
    /// or those fields are overwritten too.
    /// </summary>
    public void ReplaceCooldown(int newValue, int newStartValue, bool newAutoDestroy) {
        var index = GameStateComponentsLookup.Cooldown;
        var component = CreateComponent<CooldownComponent>(index);
        component.value = newValue;
        component.startValue = newStartValue;
        component.autoDestroy = newAutoDestroy;
        ReplaceComponent(index, component);
    }

    public void RemoveCooldown() {
        RemoveComponent(GameStateComponentsLookup.Cooldown);
    }

    /// <summary>
    /// Throws no check of its own, so test hasCooldownListener before reading value from it.
    /// </summary>
    public CooldownListenerComponent cooldownListener { get { return (CooldownListenerComponent)GetComponent(GameStateComponentsLookup.CooldownListener); } }
    public bool hasCooldownListener { get { return HasComponent(GameStateComponentsLookup.CooldownListener); } }

    public void AddCooldownListener(System.Collections.Generic.List<ICooldownListener> newValue) {
        var index = GameStateComponentsLookup.CooldownListener;
        var component = CreateComponent<CooldownListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCooldownListener(System.Collections.Generic.List<ICooldownListener> newValue) {
        var index = GameStateComponentsLookup.CooldownListener;
        var component = CreateComponent<CooldownListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCooldownListener() {
        RemoveComponent(GameStateComponentsLookup.CooldownListener);
    }

    /// <summary>
    /// The first subscriber creates the list, and later subscribers share that same list. Keep the
    /// list object if you need to inspect it, since this method does not copy it.
    /// </summary>
    public void AddCooldownListener(ICooldownListener value) {
        var list = hasCooldownListener
            ? cooldownListener.value
            : new System.Collections.Generic.List<ICooldownListener>();
        list.Add(value);
        ReplaceCooldownListener(list);
    }

    /// <summary>
    /// Only one entry is removed per call. With the default flag, the component goes away exactly
    /// when the list reaches zero entries.
    /// </summary>
    public void RemoveCooldownListener(ICooldownListener value, bool removeComponentWhenEmpty = true) {
        var list = cooldownListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCooldownListener();
        } else {
            ReplaceCooldownListener(list);
        }
    }

    /// <summary>
    /// The link score is a System.Numerics.BigInteger, so it grows without the wrap-around an int
    /// or long would hit. A value such as 2^80 is stored exactly.
    /// </summary>
    public CurrentLinkScoreComponent currentLinkScore { get { return (CurrentLinkScoreComponent)GetComponent(GameStateComponentsLookup.CurrentLinkScore); } }
    public bool hasCurrentLinkScore { get { return HasComponent(GameStateComponentsLookup.CurrentLinkScore); } }

    /// <summary>
    /// Use this only when the link score component is absent. Code that may run with it already
    /// present should call ReplaceCurrentLinkScore.
    /// </summary>
    public void AddCurrentLinkScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScore;
        var component = CreateComponent<CurrentLinkScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with BigInteger.Zero still leaves the component attached. Only
    /// RemoveCurrentLinkScore makes hasCurrentLinkScore false.
    /// </summary>
    public void ReplaceCurrentLinkScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScore;
        var component = CreateComponent<CurrentLinkScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentLinkScore() {
        RemoveComponent(GameStateComponentsLookup.CurrentLinkScore);
    }

    /// <summary>
    /// Subscriber list for the link score, kept as its own component and separate from the
    /// removed-listener list below.
    /// </summary>
    public CurrentLinkScoreListenerComponent currentLinkScoreListener { get { return (CurrentLinkScoreListenerComponent)GetComponent(GameStateComponentsLookup.CurrentLinkScoreListener); } }
    public bool hasCurrentLinkScoreListener { get { return HasComponent(GameStateComponentsLookup.CurrentLinkScoreListener); } }

    public void AddCurrentLinkScoreListener(System.Collections.Generic.List<ICurrentLinkScoreListener> newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScoreListener;
        var component = CreateComponent<CurrentLinkScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentLinkScoreListener(System.Collections.Generic.List<ICurrentLinkScoreListener> newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScoreListener;
        var component = CreateComponent<CurrentLinkScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentLinkScoreListener() {
        RemoveComponent(GameStateComponentsLookup.CurrentLinkScoreListener);
    }

    /// <summary>
    /// Adding a subscriber to a missing list goes through Replace, so there is no separate path for
    /// the first subscriber.
    /// </summary>
    public void AddCurrentLinkScoreListener(ICurrentLinkScoreListener value) {
        var list = hasCurrentLinkScoreListener
            ? currentLinkScoreListener.value
            : new System.Collections.Generic.List<ICurrentLinkScoreListener>();
        list.Add(value);
        ReplaceCurrentLinkScoreListener(list);
    }

    /// <summary>
    /// Reads currentLinkScoreListener directly, so the component must exist before this is called.
    /// </summary>
    public void RemoveCurrentLinkScoreListener(ICurrentLinkScoreListener value, bool removeComponentWhenEmpty = true) {
        var list = currentLinkScoreListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCurrentLinkScoreListener();
        } else {
            ReplaceCurrentLinkScoreListener(list);
        }
    }

    /// <summary>
    /// A second, independent subscriber list for the link score. A listener added here is not in
    /// currentLinkScoreListener, and removing it from one list leaves the other unchanged.
    /// </summary>
    public CurrentLinkScoreRemovedListenerComponent currentLinkScoreRemovedListener { get { return (CurrentLinkScoreRemovedListenerComponent)GetComponent(GameStateComponentsLookup.CurrentLinkScoreRemovedListener); } }
    public bool hasCurrentLinkScoreRemovedListener { get { return HasComponent(GameStateComponentsLookup.CurrentLinkScoreRemovedListener); } }

    public void AddCurrentLinkScoreRemovedListener(System.Collections.Generic.List<ICurrentLinkScoreRemovedListener> newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScoreRemovedListener;
        var component = CreateComponent<CurrentLinkScoreRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentLinkScoreRemovedListener(System.Collections.Generic.List<ICurrentLinkScoreRemovedListener> newValue) {
        var index = GameStateComponentsLookup.CurrentLinkScoreRemovedListener;
        var component = CreateComponent<CurrentLinkScoreRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentLinkScoreRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.CurrentLinkScoreRemovedListener);
    }

    /// <summary>
    /// Appends to the removed-listener list only. Subscribing to both lists takes two separate
    /// calls.
    /// </summary>
    public void AddCurrentLinkScoreRemovedListener(ICurrentLinkScoreRemovedListener value) {
        var list = hasCurrentLinkScoreRemovedListener
            ? currentLinkScoreRemovedListener.value
            : new System.Collections.Generic.List<ICurrentLinkScoreRemovedListener>();
        list.Add(value);
        ReplaceCurrentLinkScoreRemovedListener(list);
    }

    /// <summary>
    /// Example: the list [R1, R2] minus R1 gives [R2], so the component is replaced and stays
    /// attached. Removing R2 next empties it and, under the default flag, removes the component.
    /// </summary>
    public void RemoveCurrentLinkScoreRemovedListener(ICurrentLinkScoreRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = currentLinkScoreRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCurrentLinkScoreRemovedListener();
        } else {
            ReplaceCurrentLinkScoreRemovedListener(list);
        }
    }

    /// <summary>
    /// Tutorial step as a plain int. No range or order check is made, so a lower or negative step
    /// is stored exactly as given.
    /// </summary>
    public CurrentTutorialStepComponent currentTutorialStep { get { return (CurrentTutorialStepComponent)GetComponent(GameStateComponentsLookup.CurrentTutorialStep); } }
    public bool hasCurrentTutorialStep { get { return HasComponent(GameStateComponentsLookup.CurrentTutorialStep); } }

    public void AddCurrentTutorialStep(int newValue) {
        var index = GameStateComponentsLookup.CurrentTutorialStep;
        var component = CreateComponent<CurrentTutorialStepComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Advancing the step means calling this with the new number, for example
    /// ReplaceCurrentTutorialStep(3) after step 2. The method computes nothing itself.
    /// </summary>
    public void ReplaceCurrentTutorialStep(int newValue) {
        var index = GameStateComponentsLookup.CurrentTutorialStep;
        var component = CreateComponent<CurrentTutorialStepComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentTutorialStep() {
        RemoveComponent(GameStateComponentsLookup.CurrentTutorialStep);
    }

    /// <summary>
    /// Valid only while hasCurrentTutorialStepListener is true.
    /// </summary>
    public CurrentTutorialStepListenerComponent currentTutorialStepListener { get { return (CurrentTutorialStepListenerComponent)GetComponent(GameStateComponentsLookup.CurrentTutorialStepListener); } }
    public bool hasCurrentTutorialStepListener { get { return HasComponent(GameStateComponentsLookup.CurrentTutorialStepListener); } }

    public void AddCurrentTutorialStepListener(System.Collections.Generic.List<ICurrentTutorialStepListener> newValue) {
        var index = GameStateComponentsLookup.CurrentTutorialStepListener;
        var component = CreateComponent<CurrentTutorialStepListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurrentTutorialStepListener(System.Collections.Generic.List<ICurrentTutorialStepListener> newValue) {
        var index = GameStateComponentsLookup.CurrentTutorialStepListener;
        var component = CreateComponent<CurrentTutorialStepListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentTutorialStepListener() {
        RemoveComponent(GameStateComponentsLookup.CurrentTutorialStepListener);
    }

    /// <summary>
    /// Repeated subscription of the same listener is allowed and produces duplicate entries in the
    /// list.
    /// </summary>
    public void AddCurrentTutorialStepListener(ICurrentTutorialStepListener value) {
        var list = hasCurrentTutorialStepListener
            ? currentTutorialStepListener.value
            : new System.Collections.Generic.List<ICurrentTutorialStepListener>();
        list.Add(value);
        ReplaceCurrentTutorialStepListener(list);
    }

    /// <summary>
    /// A listener that is not in the list leaves its contents unchanged, but the list is still
    /// pushed back through Replace, or the component is removed if the list was already empty and
    /// the flag is true.
    /// </summary>
    public void RemoveCurrentTutorialStepListener(ICurrentTutorialStepListener value, bool removeComponentWhenEmpty = true) {
        var list = currentTutorialStepListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCurrentTutorialStepListener();
        } else {
            ReplaceCurrentTutorialStepListener(list);
        }
    }

    /// <summary>
    /// Shared fallback for the destroyed flag, attached when no pooled instance for its index is
    /// available.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Presence of this component is the whole meaning of isDestroyed here. This setter does not
    /// touch the entity's other components.
    /// </summary>
    public bool isDestroyed
    {
        get { return HasComponent(GameStateComponentsLookup.Destroyed); }
        set
        {
            // Setting false on an entity that never had the flag returns without calling
            // RemoveComponent.
            if (value != isDestroyed)
            {
                var index = GameStateComponentsLookup.Destroyed;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// GamePaused has a single bool field, silent. hasGamePaused reports whether the component is
    /// attached, whatever silent holds.
    /// </summary>
    public GamePausedComponent gamePaused { get { return (GamePausedComponent)GetComponent(GameStateComponentsLookup.GamePaused); } }
    public bool hasGamePaused { get { return HasComponent(GameStateComponentsLookup.GamePaused); } }

    /// <summary>
    /// AddGamePaused(false) still marks the entity as paused. silent only sets a field inside the
    /// component; it does not decide whether the component is present.
    /// </summary>
    public void AddGamePaused(bool newSilent) {
        var index = GameStateComponentsLookup.GamePaused;
        var component = CreateComponent<GamePausedComponent>(index);
        component.silent = newSilent;
        AddComponent(index, component);
    }

    /// <summary>
    /// Switching silent on an entity that is already paused goes through Replace, so the component
    /// stays attached throughout.
    /// </summary>
    public void ReplaceGamePaused(bool newSilent) {
        var index = GameStateComponentsLookup.GamePaused;
        var component = CreateComponent<GamePausedComponent>(index);
        component.silent = newSilent;
        ReplaceComponent(index, component);
    }

    public void RemoveGamePaused() {
        RemoveComponent(GameStateComponentsLookup.GamePaused);
    }

    /// <summary>
    /// Requires hasGamePausedListener to be true before it is read.
    /// </summary>
    public GamePausedListenerComponent gamePausedListener { get { return (GamePausedListenerComponent)GetComponent(GameStateComponentsLookup.GamePausedListener); } }
    public bool hasGamePausedListener { get { return HasComponent(GameStateComponentsLookup.GamePausedListener); } }

    public void AddGamePausedListener(System.Collections.Generic.List<IGamePausedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedListener;
        var component = CreateComponent<GamePausedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGamePausedListener(System.Collections.Generic.List<IGamePausedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedListener;
        var component = CreateComponent<GamePausedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGamePausedListener() {
        RemoveComponent(GameStateComponentsLookup.GamePausedListener);
    }

    /// <summary>
    /// Builds the subscriber list lazily, so the first subscriber creates it and the component.
    /// </summary>
    public void AddGamePausedListener(IGamePausedListener value) {
        var list = hasGamePausedListener
            ? gamePausedListener.value
            : new System.Collections.Generic.List<IGamePausedListener>();
        list.Add(value);
        ReplaceGamePausedListener(list);
    }

    /// <summary>
    /// Example: with [P1, P2] and removeComponentWhenEmpty true, removing P1 leaves [P2] attached.
    /// Removing P2 then detaches the component.
    /// </summary>
    public void RemoveGamePausedListener(IGamePausedListener value, bool removeComponentWhenEmpty = true) {
        var list = gamePausedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveGamePausedListener();
        } else {
            ReplaceGamePausedListener(list);
        }
    }

    /// <summary>
    /// Kept apart from gamePausedListener, so code wanting both lists must register with each one.
    /// </summary>
    public GamePausedRemovedListenerComponent gamePausedRemovedListener { get { return (GamePausedRemovedListenerComponent)GetComponent(GameStateComponentsLookup.GamePausedRemovedListener); } }
    public bool hasGamePausedRemovedListener { get { return HasComponent(GameStateComponentsLookup.GamePausedRemovedListener); } }

    public void AddGamePausedRemovedListener(System.Collections.Generic.List<IGamePausedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedRemovedListener;
        var component = CreateComponent<GamePausedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGamePausedRemovedListener(System.Collections.Generic.List<IGamePausedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.GamePausedRemovedListener;
        var component = CreateComponent<GamePausedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGamePausedRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.GamePausedRemovedListener);
    }

    /// <summary>
    /// Appends to this list's existing instance. Callers holding that list object will see the new
    /// entry.
    /// </summary>
    public void AddGamePausedRemovedListener(IGamePausedRemovedListener value) {
        var list = hasGamePausedRemovedListener
            ? gamePausedRemovedListener.value
            : new System.Collections.Generic.List<IGamePausedRemovedListener>();
        list.Add(value);
        ReplaceGamePausedRemovedListener(list);
    }

    /// <summary>
    /// Reads the list without a presence check, so call this only while
    /// hasGamePausedRemovedListener is true.
    /// </summary>
    public void RemoveGamePausedRemovedListener(IGamePausedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = gamePausedRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveGamePausedRemovedListener();
        } else {
            ReplaceGamePausedRemovedListener(list);
        }
    }

    /// <summary>
    /// Listener list stored at its own index, separate from the destroyed flag above. Setting or
    /// clearing isDestroyed leaves this list untouched.
    /// </summary>
    public GameStateDestroyedListenerComponent gameStateDestroyedListener { get { return (GameStateDestroyedListenerComponent)GetComponent(GameStateComponentsLookup.GameStateDestroyedListener); } }
    public bool hasGameStateDestroyedListener { get { return HasComponent(GameStateComponentsLookup.GameStateDestroyedListener); } }

    public void AddGameStateDestroyedListener(System.Collections.Generic.List<IGameStateDestroyedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateDestroyedListener;
        var component = CreateComponent<GameStateDestroyedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameStateDestroyedListener(System.Collections.Generic.List<IGameStateDestroyedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateDestroyedListener;
        var component = CreateComponent<GameStateDestroyedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameStateDestroyedListener() {
        RemoveComponent(GameStateComponentsLookup.GameStateDestroyedListener);
    }

    /// <summary>
    /// Creates or extends the subscriber list and attaches it through Replace.
    /// </summary>
    public void AddGameStateDestroyedListener(IGameStateDestroyedListener value) {
        var list = hasGameStateDestroyedListener
            ? gameStateDestroyedListener.value
            : new System.Collections.Generic.List<IGameStateDestroyedListener>();
        list.Add(value);
        ReplaceGameStateDestroyedListener(list);
    }

    /// <summary>
    /// Passing false as the second argument keeps an empty list attached after the last listener
    /// leaves.
    /// </summary>
    public void RemoveGameStateDestroyedListener(IGameStateDestroyedListener value, bool removeComponentWhenEmpty = true) {
        var list = gameStateDestroyedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveGameStateDestroyedListener();
        } else {
            ReplaceGameStateDestroyedListener(list);
        }
    }

    /// <summary>
    /// Highscore and Score are separate BigInteger components. Replacing one leaves the other as it
    /// was, and nothing here keeps the high score at or above the score.
    /// </summary>
    public HighscoreComponent highscore { get { return (HighscoreComponent)GetComponent(GameStateComponentsLookup.Highscore); } }
    public bool hasHighscore { get { return HasComponent(GameStateComponentsLookup.Highscore); } }

    public void AddHighscore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Highscore;
        var component = CreateComponent<HighscoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores exactly the BigInteger it is given. Any comparison with the current score has to
    /// happen in the caller before this call.
    /// </summary>
    public void ReplaceHighscore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Highscore;
        var component = CreateComponent<HighscoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHighscore() {
        RemoveComponent(GameStateComponentsLookup.Highscore);
    }

    /// <summary>
    /// Check hasHighscoreListener first; this getter does not.
    /// </summary>
    public HighscoreListenerComponent highscoreListener { get { return (HighscoreListenerComponent)GetComponent(GameStateComponentsLookup.HighscoreListener); } }
    public bool hasHighscoreListener { get { return HasComponent(GameStateComponentsLookup.HighscoreListener); } }

    public void AddHighscoreListener(System.Collections.Generic.List<IHighscoreListener> newValue) {
        var index = GameStateComponentsLookup.HighscoreListener;
        var component = CreateComponent<HighscoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHighscoreListener(System.Collections.Generic.List<IHighscoreListener> newValue) {
        var index = GameStateComponentsLookup.HighscoreListener;
        var component = CreateComponent<HighscoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHighscoreListener() {
        RemoveComponent(GameStateComponentsLookup.HighscoreListener);
    }

    /// <summary>
    /// The single-subscriber overload never uses the Add form, so it works whether or not the
    /// component already exists.
    /// </summary>
    public void AddHighscoreListener(IHighscoreListener value) {
        var list = hasHighscoreListener
            ? highscoreListener.value
            : new System.Collections.Generic.List<IHighscoreListener>();
        list.Add(value);
        ReplaceHighscoreListener(list);
    }

    /// <summary>
    /// If the listener appears more than once, only its first occurrence is removed per call.
    /// </summary>
    public void RemoveHighscoreListener(IHighscoreListener value, bool removeComponentWhenEmpty = true) {
        var list = highscoreListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveHighscoreListener();
        } else {
            ReplaceHighscoreListener(list);
        }
    }

    /// <summary>
    /// Fallback instance for the hint flag, used when the pool for its index is empty.
    /// </summary>
    static readonly HintActivatedComponent hintActivatedComponent = new HintActivatedComponent();

    public bool isHintActivated
    {
        get { return HasComponent(GameStateComponentsLookup.HintActivated); }
        set
        {
            // Assigning the current value is skipped, so setting the hint flag on every frame
            // costs only a presence check.
            if (value != isHintActivated)
            {
                var index = GameStateComponentsLookup.HintActivated;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : hintActivatedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reading this requires the component, so test hasHintActivatedListener first.
    /// </summary>
    public HintActivatedListenerComponent hintActivatedListener { get { return (HintActivatedListenerComponent)GetComponent(GameStateComponentsLookup.HintActivatedListener); } }
    public bool hasHintActivatedListener { get { return HasComponent(GameStateComponentsLookup.HintActivatedListener); } }

    public void AddHintActivatedListener(System.Collections.Generic.List<IHintActivatedListener> newValue) {
        var index = GameStateComponentsLookup.HintActivatedListener;
        var component = CreateComponent<HintActivatedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHintActivatedListener(System.Collections.Generic.List<IHintActivatedListener> newValue) {
        var index = GameStateComponentsLookup.HintActivatedListener;
        var component = CreateComponent<HintActivatedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHintActivatedListener() {
        RemoveComponent(GameStateComponentsLookup.HintActivatedListener);
    }

    /// <summary>
    /// Example: with no list, adding H1 attaches [H1]; adding H1 again gives [H1, H1].
    /// </summary>
    public void AddHintActivatedListener(IHintActivatedListener value) {
        var list = hasHintActivatedListener
            ? hintActivatedListener.value
            : new System.Collections.Generic.List<IHintActivatedListener>();
        list.Add(value);
        ReplaceHintActivatedListener(list);
    }

    /// <summary>
    /// Continuing that example, one removal leaves [H1] and keeps the component, and a second
    /// removal empties the list and removes it under the default flag.
    /// </summary>
    public void RemoveHintActivatedListener(IHintActivatedListener value, bool removeComponentWhenEmpty = true) {
        var list = hintActivatedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveHintActivatedListener();
        } else {
            ReplaceHintActivatedListener(list);
        }
    }

    /// <summary>
    /// An int interval that Add and Replace store unchecked; a value of zero or a negative value is
    /// kept as given.
    /// </summary>
    public LevelUpTimeIntervalComponent levelUpTimeInterval { get { return (LevelUpTimeIntervalComponent)GetComponent(GameStateComponentsLookup.LevelUpTimeInterval); } }
    public bool hasLevelUpTimeInterval { get { return HasComponent(GameStateComponentsLookup.LevelUpTimeInterval); } }

    public void AddLevelUpTimeInterval(int newValue) {
        var index = GameStateComponentsLookup.LevelUpTimeInterval;
        var component = CreateComponent<LevelUpTimeIntervalComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or overwrites the interval through ReplaceComponent, so it can be called before or
    /// after AddLevelUpTimeInterval.
    /// </summary>
    public void ReplaceLevelUpTimeInterval(int newValue) {
        var index = GameStateComponentsLookup.LevelUpTimeInterval;
        var component = CreateComponent<LevelUpTimeIntervalComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelUpTimeInterval() {
        RemoveComponent(GameStateComponentsLookup.LevelUpTimeInterval);
    }

    /// <summary>
    /// Holds an array of GameEntity references. Null or an empty array is stored as given, so
    /// readers must handle both.
    /// </summary>
    public MatchProxyComponent matchProxy { get { return (MatchProxyComponent)GetComponent(GameStateComponentsLookup.MatchProxy); } }
    public bool hasMatchProxy { get { return HasComponent(GameStateComponentsLookup.MatchProxy); } }

    /// <summary>
    /// The array passed in is assigned to the component as is. Later changes the caller makes to
    /// that array object are visible through matchProxy.value.
    /// </summary>
    public void AddMatchProxy(GameEntity[] newValue) {
        var index = GameStateComponentsLookup.MatchProxy;
        var component = CreateComponent<MatchProxyComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMatchProxy(GameEntity[] newValue) {
        var index = GameStateComponentsLookup.MatchProxy;
        var component = CreateComponent<MatchProxyComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMatchProxy() {
        RemoveComponent(GameStateComponentsLookup.MatchProxy);
    }

    /// <summary>
    /// Subscriber list for the match proxy; read it only after hasMatchProxyListener is true.
    /// </summary>
    public MatchProxyListenerComponent matchProxyListener { get { return (MatchProxyListenerComponent)GetComponent(GameStateComponentsLookup.MatchProxyListener); } }
    public bool hasMatchProxyListener { get { return HasComponent(GameStateComponentsLookup.MatchProxyListener); } }

    public void AddMatchProxyListener(System.Collections.Generic.List<IMatchProxyListener> newValue) {
        var index = GameStateComponentsLookup.MatchProxyListener;
        var component = CreateComponent<MatchProxyListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMatchProxyListener(System.Collections.Generic.List<IMatchProxyListener> newValue) {
        var index = GameStateComponentsLookup.MatchProxyListener;
        var component = CreateComponent<MatchProxyListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMatchProxyListener() {
        RemoveComponent(GameStateComponentsLookup.MatchProxyListener);
    }

    /// <summary>
    /// Grows the match proxy subscriber list by one entry and re-attaches it through Replace.
    /// </summary>
    public void AddMatchProxyListener(IMatchProxyListener value) {
        var list = hasMatchProxyListener
            ? matchProxyListener.value
            : new System.Collections.Generic.List<IMatchProxyListener>();
        list.Add(value);
        ReplaceMatchProxyListener(list);
    }

    /// <summary>
    /// Removing from an already empty attached list keeps it empty, and with the default flag
    /// detaches the component.
    /// </summary>
    public void RemoveMatchProxyListener(IMatchProxyListener value, bool removeComponentWhenEmpty = true) {
        var list = matchProxyListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveMatchProxyListener();
        } else {
            ReplaceMatchProxyListener(list);
        }
    }

    /// <summary>
    /// Move count as an int, stored without bounds. Incrementing it is left to the caller, who
    /// reads movesCount.value and passes value plus one to Replace.
    /// </summary>
    public MovesCountComponent movesCount { get { return (MovesCountComponent)GetComponent(GameStateComponentsLookup.MovesCount); } }
    public bool hasMovesCount { get { return HasComponent(GameStateComponentsLookup.MovesCount); } }

    public void AddMovesCount(int newValue) {
        var index = GameStateComponentsLookup.MovesCount;
        var component = CreateComponent<MovesCountComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: with movesCount.value at 4, ReplaceMovesCount(5) records the next move. Values past
    /// int.MaxValue would wrap in the caller's arithmetic, not here.
    /// </summary>
    public void ReplaceMovesCount(int newValue) {
        var index = GameStateComponentsLookup.MovesCount;
        var component = CreateComponent<MovesCountComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMovesCount() {
        RemoveComponent(GameStateComponentsLookup.MovesCount);
    }

    /// <summary>
    /// Holds a HashSet of GameEntity. The set type rules out duplicates, so an entity added twice
    /// is listed once, as the set's equality comparer decides.
    /// </summary>
    public PendingDisappearComponent pendingDisappear { get { return (PendingDisappearComponent)GetComponent(GameStateComponentsLookup.PendingDisappear); } }
    public bool hasPendingDisappear { get { return HasComponent(GameStateComponentsLookup.PendingDisappear); } }

    /// <summary>
    /// The set passed in becomes the component's value. Adding to or removing from that set later
    /// changes what pendingDisappear.value reports.
    /// </summary>
    public void AddPendingDisappear(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingDisappear;
        var component = CreateComponent<PendingDisappearComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swapping in a new set goes through Replace; passing an empty set leaves the component
    /// attached with nothing pending.
    /// </summary>
    public void ReplacePendingDisappear(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingDisappear;
        var component = CreateComponent<PendingDisappearComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePendingDisappear() {
        RemoveComponent(GameStateComponentsLookup.PendingDisappear);
    }

    /// <summary>
    /// The pending merge set is an independent component. One entity can be in this set and in the
    /// disappear or move sets at the same time, because nothing here cross-checks them.
    /// </summary>
    public PendingMergeComponent pendingMerge { get { return (PendingMergeComponent)GetComponent(GameStateComponentsLookup.PendingMerge); } }
    public bool hasPendingMerge { get { return HasComponent(GameStateComponentsLookup.PendingMerge); } }

    public void AddPendingMerge(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingMerge;
        var component = CreateComponent<PendingMergeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace is the call to use when the component may already be attached; a second Add on the
    /// same index is not how this class updates values.
    /// </summary>
    public void ReplacePendingMerge(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingMerge;
        var component = CreateComponent<PendingMergeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePendingMerge() {
        RemoveComponent(GameStateComponentsLookup.PendingMerge);
    }

    /// <summary>
    /// A third independent HashSet of pending entities, kept at its own lookup index.
    /// </summary>
    public PendingMoveComponent pendingMove { get { return (PendingMoveComponent)GetComponent(GameStateComponentsLookup.PendingMove); } }
    public bool hasPendingMove { get { return HasComponent(GameStateComponentsLookup.PendingMove); } }

    public void AddPendingMove(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingMove;
        var component = CreateComponent<PendingMoveComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Passing null stores null as the value, so readers of pendingMove.value would then have no
    /// set to iterate.
    /// </summary>
    public void ReplacePendingMove(System.Collections.Generic.HashSet<GameEntity> newValue) {
        var index = GameStateComponentsLookup.PendingMove;
        var component = CreateComponent<PendingMoveComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePendingMove() {
        RemoveComponent(GameStateComponentsLookup.PendingMove);
    }

    /// <summary>
    /// Shared fallback for the piece-score info flag, used while the pool for its index is empty.
    /// </summary>
    static readonly PieceScoreBoostInfoSeenComponent pieceScoreBoostInfoSeenComponent = new PieceScoreBoostInfoSeenComponent();

    public bool isPieceScoreBoostInfoSeen
    {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeen); }
        set
        {
            // Toggling to the current state is skipped, so marking the info as seen more than once
            // attaches only once.
            if (value != isPieceScoreBoostInfoSeen)
            {
                var index = GameStateComponentsLookup.PieceScoreBoostInfoSeen;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostInfoSeenComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Does no presence check; guard with hasPieceScoreBoostInfoSeenListener.
    /// </summary>
    public PieceScoreBoostInfoSeenListenerComponent pieceScoreBoostInfoSeenListener { get { return (PieceScoreBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener); } }
    public bool hasPieceScoreBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener); } }

    public void AddPieceScoreBoostInfoSeenListener(System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostInfoSeenListener;
        var component = CreateComponent<PieceScoreBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostInfoSeenListener(System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostInfoSeenListener;
        var component = CreateComponent<PieceScoreBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostInfoSeenListener);
    }

    /// <summary>
    /// Appends and re-attaches, creating the list on first use.
    /// </summary>
    public void AddPieceScoreBoostInfoSeenListener(IPieceScoreBoostInfoSeenListener value) {
        var list = hasPieceScoreBoostInfoSeenListener
            ? pieceScoreBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostInfoSeenListener>();
        list.Add(value);
        ReplacePieceScoreBoostInfoSeenListener(list);
    }

    /// <summary>
    /// The default flag detaches the component when the list empties; false keeps an empty list
    /// attached.
    /// </summary>
    public void RemovePieceScoreBoostInfoSeenListener(IPieceScoreBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var list = pieceScoreBoostInfoSeenListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePieceScoreBoostInfoSeenListener();
        } else {
            ReplacePieceScoreBoostInfoSeenListener(list);
        }
    }

    /// <summary>
    /// Fallback flag instance for this index, shared by any entities that set the flag while its
    /// pool is empty.
    /// </summary>
    static readonly PieceScoreBoostNoAdAvailableComponent pieceScoreBoostNoAdAvailableComponent = new PieceScoreBoostNoAdAvailableComponent();

    public bool isPieceScoreBoostNoAdAvailable
    {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailable); }
        set
        {
            // The flag is only attached or detached when the requested state differs from the
            // current one.
            if (value != isPieceScoreBoostNoAdAvailable)
            {
                var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailable;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostNoAdAvailableComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Requires the component to be attached before access.
    /// </summary>
    public PieceScoreBoostNoAdAvailableListenerComponent pieceScoreBoostNoAdAvailableListener { get { return (PieceScoreBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener); } }
    public bool hasPieceScoreBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener); } }

    public void AddPieceScoreBoostNoAdAvailableListener(System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener;
        var component = CreateComponent<PieceScoreBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostNoAdAvailableListener(System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener;
        var component = CreateComponent<PieceScoreBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Duplicates are not filtered: the same listener added twice is stored twice in the list.
    /// </summary>
    public void AddPieceScoreBoostNoAdAvailableListener(IPieceScoreBoostNoAdAvailableListener value) {
        var list = hasPieceScoreBoostNoAdAvailableListener
            ? pieceScoreBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostNoAdAvailableListener>();
        list.Add(value);
        ReplacePieceScoreBoostNoAdAvailableListener(list);
    }

    /// <summary>
    /// Example: [N1] with removeComponentWhenEmpty false becomes [] and stays attached; with the
    /// default true, the component is removed instead.
    /// </summary>
    public void RemovePieceScoreBoostNoAdAvailableListener(IPieceScoreBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var list = pieceScoreBoostNoAdAvailableListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePieceScoreBoostNoAdAvailableListener();
        } else {
            ReplacePieceScoreBoostNoAdAvailableListener(list);
        }
    }

    /// <summary>
    /// Boost count as an int. Nothing here stops it from going below zero or sets an upper limit.
    /// </summary>
    public PieceScoreBoostsComponent pieceScoreBoosts { get { return (PieceScoreBoostsComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoosts); } }
    public bool hasPieceScoreBoosts { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoosts); } }

    /// <summary>
    /// Use when no count is attached yet. Once one exists, later updates go through
    /// ReplacePieceScoreBoosts.
    /// </summary>
    public void AddPieceScoreBoosts(int newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoosts;
        var component = CreateComponent<PieceScoreBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: spending one boost from a count of 3 means calling this with 2. The subtraction,
    /// and any check that the count was above zero, happen in the caller.
    /// </summary>
    public void ReplacePieceScoreBoosts(int newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoosts;
        var component = CreateComponent<PieceScoreBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoosts() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoosts);
    }

    /// <summary>
    /// Check hasPieceScoreBoostsListener before reading.
    /// </summary>
    public PieceScoreBoostsListenerComponent pieceScoreBoostsListener { get { return (PieceScoreBoostsListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostsListener); } }
    public bool hasPieceScoreBoostsListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostsListener); } }

    public void AddPieceScoreBoostsListener(System.Collections.Generic.List<IPieceScoreBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostsListener;
        var component = CreateComponent<PieceScoreBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostsListener(System.Collections.Generic.List<IPieceScoreBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostsListener;
        var component = CreateComponent<PieceScoreBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostsListener);
    }

    /// <summary>
    /// Creates the list on the first subscription and appends to it afterwards, re-attaching each
    /// time through Replace.
    /// </summary>
    public void AddPieceScoreBoostsListener(IPieceScoreBoostsListener value) {
        var list = hasPieceScoreBoostsListener
            ? pieceScoreBoostsListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostsListener>();
        list.Add(value);
        ReplacePieceScoreBoostsListener(list);
    }

    /// <summary>
    /// Removes the first matching subscriber and replaces the component, or detaches it when the
    /// list empties under the default flag.
    /// </summary>
    public void RemovePieceScoreBoostsListener(IPieceScoreBoostsListener value, bool removeComponentWhenEmpty = true) {
        var list = pieceScoreBoostsListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePieceScoreBoostsListener();
        } else {
            ReplacePieceScoreBoostsListener(list);
        }
    }

    /// <summary>
    /// Fallback instance for the unlocked flag, attached when the pool for its index has nothing to
    /// pop.
    /// </summary>
    static readonly PieceScoreBoostUnlockedComponent pieceScoreBoostUnlockedComponent = new PieceScoreBoostUnlockedComponent();

    public bool isPieceScoreBoostUnlocked
    {
        get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostUnlocked); }
        set
        {
            // Once set, the flag stays until explicitly set to false; this class never clears it
            // on its own.
            if (value != isPieceScoreBoostUnlocked)
            {
                var index = GameStateComponentsLookup.PieceScoreBoostUnlocked;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pieceScoreBoostUnlockedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Valid only while hasPieceScoreBoostUnlockedListener is true.
    /// </summary>
    public PieceScoreBoostUnlockedListenerComponent pieceScoreBoostUnlockedListener { get { return (PieceScoreBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener); } }
    public bool hasPieceScoreBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener); } }

    public void AddPieceScoreBoostUnlockedListener(System.Collections.Generic.List<IPieceScoreBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostUnlockedListener;
        var component = CreateComponent<PieceScoreBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePieceScoreBoostUnlockedListener(System.Collections.Generic.List<IPieceScoreBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.PieceScoreBoostUnlockedListener;
        var component = CreateComponent<PieceScoreBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePieceScoreBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.PieceScoreBoostUnlockedListener);
    }

    /// <summary>
    /// Subscribes one listener through the same append-and-replace path as the other listener
    /// lists.
    /// </summary>
    public void AddPieceScoreBoostUnlockedListener(IPieceScoreBoostUnlockedListener value) {
        var list = hasPieceScoreBoostUnlockedListener
            ? pieceScoreBoostUnlockedListener.value
            : new System.Collections.Generic.List<IPieceScoreBoostUnlockedListener>();
        list.Add(value);
        ReplacePieceScoreBoostUnlockedListener(list);
    }

    /// <summary>
    /// The list is read before anything else, so calling this without an attached component cannot
    /// proceed to the removal.
    /// </summary>
    public void RemovePieceScoreBoostUnlockedListener(IPieceScoreBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var list = pieceScoreBoostUnlockedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePieceScoreBoostUnlockedListener();
        } else {
            ReplacePieceScoreBoostUnlockedListener(list);
        }
    }

    /// <summary>
    /// Purchased boost count as an int, separate from the per-type counts for piece score and
    /// multiplier boosts.
    /// </summary>
    public PurchasedBoostsComponent purchasedBoosts { get { return (PurchasedBoostsComponent)GetComponent(GameStateComponentsLookup.PurchasedBoosts); } }
    public bool hasPurchasedBoosts { get { return HasComponent(GameStateComponentsLookup.PurchasedBoosts); } }

    public void AddPurchasedBoosts(int newValue) {
        var index = GameStateComponentsLookup.PurchasedBoosts;
        var component = CreateComponent<PurchasedBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace overwrites the stored count. For example, adding 5 purchased boosts to 2 means
    /// passing 7.
    /// </summary>
    public void ReplacePurchasedBoosts(int newValue) {
        var index = GameStateComponentsLookup.PurchasedBoosts;
        var component = CreateComponent<PurchasedBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePurchasedBoosts() {
        RemoveComponent(GameStateComponentsLookup.PurchasedBoosts);
    }

    /// <summary>
    /// Requires hasPurchasedBoostsListener to be true before the list is read.
    /// </summary>
    public PurchasedBoostsListenerComponent purchasedBoostsListener { get { return (PurchasedBoostsListenerComponent)GetComponent(GameStateComponentsLookup.PurchasedBoostsListener); } }
    public bool hasPurchasedBoostsListener { get { return HasComponent(GameStateComponentsLookup.PurchasedBoostsListener); } }

    public void AddPurchasedBoostsListener(System.Collections.Generic.List<IPurchasedBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PurchasedBoostsListener;
        var component = CreateComponent<PurchasedBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePurchasedBoostsListener(System.Collections.Generic.List<IPurchasedBoostsListener> newValue) {
        var index = GameStateComponentsLookup.PurchasedBoostsListener;
        var component = CreateComponent<PurchasedBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePurchasedBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.PurchasedBoostsListener);
    }

    /// <summary>
    /// The first subscriber starts the list and attaches the component through Replace.
    /// </summary>
    public void AddPurchasedBoostsListener(IPurchasedBoostsListener value) {
        var list = hasPurchasedBoostsListener
            ? purchasedBoostsListener.value
            : new System.Collections.Generic.List<IPurchasedBoostsListener>();
        list.Add(value);
        ReplacePurchasedBoostsListener(list);
    }

    /// <summary>
    /// A listener that was never added leaves the list as it was, but it is still pushed back
    /// through Replace.
    /// </summary>
    public void RemovePurchasedBoostsListener(IPurchasedBoostsListener value, bool removeComponentWhenEmpty = true) {
        var list = purchasedBoostsListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePurchasedBoostsListener();
        } else {
            ReplacePurchasedBoostsListener(list);
        }
    }

    /// <summary>
    /// Shared fallback for the next-tutorial-step request flag, used while its pool is empty.
    /// </summary>
    static readonly RequestNextTutorialStepComponent requestNextTutorialStepComponent = new RequestNextTutorialStepComponent();

    /// <summary>
    /// Like the other flags, this holds no data; being attached or not is all it expresses.
    /// </summary>
    public bool isRequestNextTutorialStep
    {
        get { return HasComponent(GameStateComponentsLookup.RequestNextTutorialStep); }
        set
        {
            // Requesting twice before the flag is cleared is a no-op the second time, because the
            // flag is already present.
            if (value != isRequestNextTutorialStep)
            {
                var index = GameStateComponentsLookup.RequestNextTutorialStep;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : requestNextTutorialStepComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback instance for the resolving flag. This flag has a removed-listener list below but no
    /// plain listener list.
    /// </summary>
    static readonly ResolvingComponent resolvingComponent = new ResolvingComponent();

    public bool isResolving
    {
        get { return HasComponent(GameStateComponentsLookup.Resolving); }
        set
        {
            // Setting resolving to false when it is already false skips RemoveComponent entirely.
            if (value != isResolving)
            {
                var index = GameStateComponentsLookup.Resolving;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resolvingComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Subscriber list for the resolving flag's removed-listener component. Read it only after
    /// hasResolvingRemovedListener.
    /// </summary>
    public ResolvingRemovedListenerComponent resolvingRemovedListener { get { return (ResolvingRemovedListenerComponent)GetComponent(GameStateComponentsLookup.ResolvingRemovedListener); } }
    public bool hasResolvingRemovedListener { get { return HasComponent(GameStateComponentsLookup.ResolvingRemovedListener); } }

    public void AddResolvingRemovedListener(System.Collections.Generic.List<IResolvingRemovedListener> newValue) {
        var index = GameStateComponentsLookup.ResolvingRemovedListener;
        var component = CreateComponent<ResolvingRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceResolvingRemovedListener(System.Collections.Generic.List<IResolvingRemovedListener> newValue) {
        var index = GameStateComponentsLookup.ResolvingRemovedListener;
        var component = CreateComponent<ResolvingRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveResolvingRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.ResolvingRemovedListener);
    }

    /// <summary>
    /// Appends to the existing list, or creates it when absent, and re-attaches it through Replace.
    /// </summary>
    public void AddResolvingRemovedListener(IResolvingRemovedListener value) {
        var list = hasResolvingRemovedListener
            ? resolvingRemovedListener.value
            : new System.Collections.Generic.List<IResolvingRemovedListener>();
        list.Add(value);
        ReplaceResolvingRemovedListener(list);
    }

    /// <summary>
    /// Example: [A, B] minus B gives [A], and the component stays attached. Removing A then empties
    /// the list and detaches it under the default flag.
    /// </summary>
    public void RemoveResolvingRemovedListener(IResolvingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = resolvingRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveResolvingRemovedListener();
        } else {
            ReplaceResolvingRemovedListener(list);
        }
    }

    /// <summary>
    /// Shared fallback for the resume-countdown flag, attached when the pool for its index is
    /// empty.
    /// </summary>
    static readonly ResumeGameCountdownComponent resumeGameCountdownComponent = new ResumeGameCountdownComponent();

    public bool isResumeGameCountdown
    {
        get { return HasComponent(GameStateComponentsLookup.ResumeGameCountdown); }
        set
        {
            // Only a change of state reaches AddComponent or RemoveComponent.
            if (value != isResumeGameCountdown)
            {
                var index = GameStateComponentsLookup.ResumeGameCountdown;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resumeGameCountdownComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// No presence check is made here; test hasResumeGameCountdownListener first.
    /// </summary>
    public ResumeGameCountdownListenerComponent resumeGameCountdownListener { get { return (ResumeGameCountdownListenerComponent)GetComponent(GameStateComponentsLookup.ResumeGameCountdownListener); } }
    public bool hasResumeGameCountdownListener { get { return HasComponent(GameStateComponentsLookup.ResumeGameCountdownListener); } }

    public void AddResumeGameCountdownListener(System.Collections.Generic.List<IResumeGameCountdownListener> newValue) {
        var index = GameStateComponentsLookup.ResumeGameCountdownListener;
        var component = CreateComponent<ResumeGameCountdownListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceResumeGameCountdownListener(System.Collections.Generic.List<IResumeGameCountdownListener> newValue) {
        var index = GameStateComponentsLookup.ResumeGameCountdownListener;
        var component = CreateComponent<ResumeGameCountdownListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveResumeGameCountdownListener() {
        RemoveComponent(GameStateComponentsLookup.ResumeGameCountdownListener);
    }

    /// <summary>
    /// Adds one subscriber without checking whether it is already listed.
    /// </summary>
    public void AddResumeGameCountdownListener(IResumeGameCountdownListener value) {
        var list = hasResumeGameCountdownListener
            ? resumeGameCountdownListener.value
            : new System.Collections.Generic.List<IResumeGameCountdownListener>();
        list.Add(value);
        ReplaceResumeGameCountdownListener(list);
    }

    /// <summary>
    /// Passing false keeps the emptied list attached for later reuse by
    /// AddResumeGameCountdownListener.
    /// </summary>
    public void RemoveResumeGameCountdownListener(IResumeGameCountdownListener value, bool removeComponentWhenEmpty = true) {
        var list = resumeGameCountdownListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveResumeGameCountdownListener();
        } else {
            ReplaceResumeGameCountdownListener(list);
        }
    }

    /// <summary>
    /// Fallback flag instance for the round-started state; this flag has no listener list of its
    /// own here.
    /// </summary>
    static readonly RoundStartedComponent roundStartedComponent = new RoundStartedComponent();

    public bool isRoundStarted
    {
        get { return HasComponent(GameStateComponentsLookup.RoundStarted); }
        set
        {
            // Repeated true assignments keep one attached instance instead of adding a second.
            if (value != isRoundStarted)
            {
                var index = GameStateComponentsLookup.RoundStarted;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : roundStartedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A separate flag from isRoundStarted at its own lookup index. Setting one does not set or
    /// clear the other.
    /// </summary>
    static readonly RoundStartedFrameComponent roundStartedFrameComponent = new RoundStartedFrameComponent();

    public bool isRoundStartedFrame
    {
        get { return HasComponent(GameStateComponentsLookup.RoundStartedFrame); }
        set
        {
            // Skips the attach or detach when the flag already has the requested state.
            if (value != isRoundStartedFrame)
            {
                var index = GameStateComponentsLookup.RoundStartedFrame;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : roundStartedFrameComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Listener list stored apart from both round flags above; it must be attached before it is
    /// read.
    /// </summary>
    public RoundStartedListenerComponent roundStartedListener { get { return (RoundStartedListenerComponent)GetComponent(GameStateComponentsLookup.RoundStartedListener); } }
    public bool hasRoundStartedListener { get { return HasComponent(GameStateComponentsLookup.RoundStartedListener); } }

    public void AddRoundStartedListener(System.Collections.Generic.List<IRoundStartedListener> newValue) {
        var index = GameStateComponentsLookup.RoundStartedListener;
        var component = CreateComponent<RoundStartedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRoundStartedListener(System.Collections.Generic.List<IRoundStartedListener> newValue) {
        var index = GameStateComponentsLookup.RoundStartedListener;
        var component = CreateComponent<RoundStartedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRoundStartedListener() {
        RemoveComponent(GameStateComponentsLookup.RoundStartedListener);
    }

    /// <summary>
    /// Creates or extends the subscriber list and re-attaches it through Replace.
    /// </summary>
    public void AddRoundStartedListener(IRoundStartedListener value) {
        var list = hasRoundStartedListener
            ? roundStartedListener.value
            : new System.Collections.Generic.List<IRoundStartedListener>();
        list.Add(value);
        ReplaceRoundStartedListener(list);
    }

    /// <summary>
    /// Removes one occurrence of the listener. An empty list is dropped unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveRoundStartedListener(IRoundStartedListener value, bool removeComponentWhenEmpty = true) {
        var list = roundStartedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveRoundStartedListener();
        } else {
            ReplaceRoundStartedListener(list);
        }
    }

    /// <summary>
    /// Safe area holds four int insets plus a banner size and a BannerPosition, and all six are
    /// always set together.
    /// </summary>
    public SafeAreaComponent safeArea { get { return (SafeAreaComponent)GetComponent(GameStateComponentsLookup.SafeArea); } }
    public bool hasSafeArea { get { return HasComponent(GameStateComponentsLookup.SafeArea); } }

    /// <summary>
    /// Parameters run top, bottom, left, right, which differs from the common top, right, bottom,
    /// left order. Since all four are ints, a swapped pair compiles silently: AddSafeArea(10, 20,
    /// 0, 0, 50, pos) stores top 10 and bottom 20.
    /// </summary>
    public void AddSafeArea(int newTop, int newBottom, int newLeft, int newRight, int newBannerSize, BannerPosition newBannerPosition) {
        var index = GameStateComponentsLookup.SafeArea;
        var component = CreateComponent<SafeAreaComponent>(index);
        component.top = newTop;
        component.bottom = newBottom;
        component.left = newLeft;
        component.right = newRight;
        component.bannerSize = newBannerSize;
        component.bannerPosition = newBannerPosition;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changing just the banner size still means passing all four insets and the banner position
    /// back in; each field is overwritten.
    /// </summary>
    public void ReplaceSafeArea(int newTop, int newBottom, int newLeft, int newRight, int newBannerSize, BannerPosition newBannerPosition) {
        var index = GameStateComponentsLookup.SafeArea;
        var component = CreateComponent<SafeAreaComponent>(index);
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
    /// Guard with hasSafeAreaListener before reading the list.
    /// </summary>
    public SafeAreaListenerComponent safeAreaListener { get { return (SafeAreaListenerComponent)GetComponent(GameStateComponentsLookup.SafeAreaListener); } }
    public bool hasSafeAreaListener { get { return HasComponent(GameStateComponentsLookup.SafeAreaListener); } }

    public void AddSafeAreaListener(System.Collections.Generic.List<ISafeAreaListener> newValue) {
        var index = GameStateComponentsLookup.SafeAreaListener;
        var component = CreateComponent<SafeAreaListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSafeAreaListener(System.Collections.Generic.List<ISafeAreaListener> newValue) {
        var index = GameStateComponentsLookup.SafeAreaListener;
        var component = CreateComponent<SafeAreaListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSafeAreaListener() {
        RemoveComponent(GameStateComponentsLookup.SafeAreaListener);
    }

    /// <summary>
    /// Appends a subscriber and re-attaches the same list object through Replace.
    /// </summary>
    public void AddSafeAreaListener(ISafeAreaListener value) {
        var list = hasSafeAreaListener
            ? safeAreaListener.value
            : new System.Collections.Generic.List<ISafeAreaListener>();
        list.Add(value);
        ReplaceSafeAreaListener(list);
    }

    /// <summary>
    /// The list must be attached first. Once it empties, the default flag removes the component.
    /// </summary>
    public void RemoveSafeAreaListener(ISafeAreaListener value, bool removeComponentWhenEmpty = true) {
        var list = safeAreaListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSafeAreaListener();
        } else {
            ReplaceSafeAreaListener(list);
        }
    }

    /// <summary>
    /// Score as a BigInteger, so large totals are kept exactly instead of overflowing a fixed-width
    /// integer.
    /// </summary>
    public ScoreComponent score { get { return (ScoreComponent)GetComponent(GameStateComponentsLookup.Score); } }
    public bool hasScore { get { return HasComponent(GameStateComponentsLookup.Score); } }

    public void AddScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Score;
        var component = CreateComponent<ScoreComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores the new total exactly as given. Example: adding a link worth 150 to a score of 1000
    /// means the caller passes 1150, since no addition happens here.
    /// </summary>
    public void ReplaceScore(System.Numerics.BigInteger newValue) {
        var index = GameStateComponentsLookup.Score;
        var component = CreateComponent<ScoreComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScore() {
        RemoveComponent(GameStateComponentsLookup.Score);
    }

    /// <summary>
    /// Requires hasScoreListener to be true before it is read.
    /// </summary>
    public ScoreListenerComponent scoreListener { get { return (ScoreListenerComponent)GetComponent(GameStateComponentsLookup.ScoreListener); } }
    public bool hasScoreListener { get { return HasComponent(GameStateComponentsLookup.ScoreListener); } }

    public void AddScoreListener(System.Collections.Generic.List<IScoreListener> newValue) {
        var index = GameStateComponentsLookup.ScoreListener;
        var component = CreateComponent<ScoreListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreListener(System.Collections.Generic.List<IScoreListener> newValue) {
        var index = GameStateComponentsLookup.ScoreListener;
        var component = CreateComponent<ScoreListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreListener);
    }

    /// <summary>
    /// The first subscriber creates the list, and later ones share it.
    /// </summary>
    public void AddScoreListener(IScoreListener value) {
        var list = hasScoreListener
            ? scoreListener.value
            : new System.Collections.Generic.List<IScoreListener>();
        list.Add(value);
        ReplaceScoreListener(list);
    }

    /// <summary>
    /// Removing the last listener detaches the component unless false is passed.
    /// </summary>
    public void RemoveScoreListener(IScoreListener value, bool removeComponentWhenEmpty = true) {
        var list = scoreListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveScoreListener();
        } else {
            ReplaceScoreListener(list);
        }
    }

    /// <summary>
    /// Fallback instance for the multiplier info flag, used while the pool for its index is empty.
    /// </summary>
    static readonly ScoreMultiplierBoostInfoSeenComponent scoreMultiplierBoostInfoSeenComponent = new ScoreMultiplierBoostInfoSeenComponent();

    public bool isScoreMultiplierBoostInfoSeen
    {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen); }
        set
        {
            // Assigning the flag its present value returns at once with no component change.
            if (value != isScoreMultiplierBoostInfoSeen)
            {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostInfoSeenComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Does no presence check; test hasScoreMultiplierBoostInfoSeenListener first.
    /// </summary>
    public ScoreMultiplierBoostInfoSeenListenerComponent scoreMultiplierBoostInfoSeenListener { get { return (ScoreMultiplierBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener); } }
    public bool hasScoreMultiplierBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener); } }

    public void AddScoreMultiplierBoostInfoSeenListener(System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener;
        var component = CreateComponent<ScoreMultiplierBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostInfoSeenListener(System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener;
        var component = CreateComponent<ScoreMultiplierBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener);
    }

    /// <summary>
    /// Same append-and-replace path as the other listener lists, with no duplicate filter.
    /// </summary>
    public void AddScoreMultiplierBoostInfoSeenListener(IScoreMultiplierBoostInfoSeenListener value) {
        var list = hasScoreMultiplierBoostInfoSeenListener
            ? scoreMultiplierBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostInfoSeenListener>();
        list.Add(value);
        ReplaceScoreMultiplierBoostInfoSeenListener(list);
    }

    /// <summary>
    /// Example: [I1] becomes empty; under the default flag the component is removed and the
    /// has-check turns false.
    /// </summary>
    public void RemoveScoreMultiplierBoostInfoSeenListener(IScoreMultiplierBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var list = scoreMultiplierBoostInfoSeenListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveScoreMultiplierBoostInfoSeenListener();
        } else {
            ReplaceScoreMultiplierBoostInfoSeenListener(list);
        }
    }

    /// <summary>
    /// Shared fallback for this flag index, attached when no pooled instance exists.
    /// </summary>
    static readonly ScoreMultiplierBoostNoAdAvailableComponent scoreMultiplierBoostNoAdAvailableComponent = new ScoreMultiplierBoostNoAdAvailableComponent();

    public bool isScoreMultiplierBoostNoAdAvailable
    {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable); }
        set
        {
            // The state comparison keeps one instance attached however many times true is
            // assigned.
            if (value != isScoreMultiplierBoostNoAdAvailable)
            {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostNoAdAvailableComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Valid only when hasScoreMultiplierBoostNoAdAvailableListener is true.
    /// </summary>
    public ScoreMultiplierBoostNoAdAvailableListenerComponent scoreMultiplierBoostNoAdAvailableListener { get { return (ScoreMultiplierBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener); } }
    public bool hasScoreMultiplierBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener); } }

    public void AddScoreMultiplierBoostNoAdAvailableListener(System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener;
        var component = CreateComponent<ScoreMultiplierBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostNoAdAvailableListener(System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener;
        var component = CreateComponent<ScoreMultiplierBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Creates the list lazily and appends each new subscriber to the end.
    /// </summary>
    public void AddScoreMultiplierBoostNoAdAvailableListener(IScoreMultiplierBoostNoAdAvailableListener value) {
        var list = hasScoreMultiplierBoostNoAdAvailableListener
            ? scoreMultiplierBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener>();
        list.Add(value);
        ReplaceScoreMultiplierBoostNoAdAvailableListener(list);
    }

    /// <summary>
    /// An unknown listener leaves the list unchanged, but it is still re-attached or, if the list
    /// is empty, removed.
    /// </summary>
    public void RemoveScoreMultiplierBoostNoAdAvailableListener(IScoreMultiplierBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var list = scoreMultiplierBoostNoAdAvailableListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveScoreMultiplierBoostNoAdAvailableListener();
        } else {
            ReplaceScoreMultiplierBoostNoAdAvailableListener(list);
        }
    }

    /// <summary>
    /// Multiplier boost count as an int, stored unchecked, so zero or a negative count is kept as
    /// given.
    /// </summary>
    public ScoreMultiplierBoostsComponent scoreMultiplierBoosts { get { return (ScoreMultiplierBoostsComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoosts); } }
    public bool hasScoreMultiplierBoosts { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoosts); } }

    public void AddScoreMultiplierBoosts(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoosts;
        var component = CreateComponent<ScoreMultiplierBoostsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites the stored count. Example: granting one boost on top of 2 means the caller passes
    /// 3.
    /// </summary>
    public void ReplaceScoreMultiplierBoosts(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoosts;
        var component = CreateComponent<ScoreMultiplierBoostsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoosts() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoosts);
    }

    /// <summary>
    /// Read only after hasScoreMultiplierBoostsListener is true.
    /// </summary>
    public ScoreMultiplierBoostsListenerComponent scoreMultiplierBoostsListener { get { return (ScoreMultiplierBoostsListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener); } }
    public bool hasScoreMultiplierBoostsListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener); } }

    public void AddScoreMultiplierBoostsListener(System.Collections.Generic.List<IScoreMultiplierBoostsListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostsListener;
        var component = CreateComponent<ScoreMultiplierBoostsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostsListener(System.Collections.Generic.List<IScoreMultiplierBoostsListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostsListener;
        var component = CreateComponent<ScoreMultiplierBoostsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostsListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostsListener);
    }

    /// <summary>
    /// Subscribes one listener through Replace, which attaches the list whether or not it was
    /// already present.
    /// </summary>
    public void AddScoreMultiplierBoostsListener(IScoreMultiplierBoostsListener value) {
        var list = hasScoreMultiplierBoostsListener
            ? scoreMultiplierBoostsListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostsListener>();
        list.Add(value);
        ReplaceScoreMultiplierBoostsListener(list);
    }

    /// <summary>
    /// Removes the first occurrence, then replaces or detaches according to the list count and the
    /// flag.
    /// </summary>
    public void RemoveScoreMultiplierBoostsListener(IScoreMultiplierBoostsListener value, bool removeComponentWhenEmpty = true) {
        var list = scoreMultiplierBoostsListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveScoreMultiplierBoostsListener();
        } else {
            ReplaceScoreMultiplierBoostsListener(list);
        }
    }

    /// <summary>
    /// Fallback flag instance for the multiplier-unlocked state, shared by any entities that set it
    /// while its pool is empty.
    /// </summary>
    static readonly ScoreMultiplierBoostUnlockedComponent scoreMultiplierBoostUnlockedComponent = new ScoreMultiplierBoostUnlockedComponent();

    public bool isScoreMultiplierBoostUnlocked
    {
        get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlocked); }
        set
        {
            // Once set, the flag remains until it is explicitly set to false.
            if (value != isScoreMultiplierBoostUnlocked)
            {
                var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlocked;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : scoreMultiplierBoostUnlockedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Requires hasScoreMultiplierBoostUnlockedListener before the list is read.
    /// </summary>
    public ScoreMultiplierBoostUnlockedListenerComponent scoreMultiplierBoostUnlockedListener { get { return (ScoreMultiplierBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener); } }
    public bool hasScoreMultiplierBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener); } }

    public void AddScoreMultiplierBoostUnlockedListener(System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener;
        var component = CreateComponent<ScoreMultiplierBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierBoostUnlockedListener(System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener;
        var component = CreateComponent<ScoreMultiplierBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener);
    }

    /// <summary>
    /// Appends and re-attaches; adding a listener twice means it must be removed twice.
    /// </summary>
    public void AddScoreMultiplierBoostUnlockedListener(IScoreMultiplierBoostUnlockedListener value) {
        var list = hasScoreMultiplierBoostUnlockedListener
            ? scoreMultiplierBoostUnlockedListener.value
            : new System.Collections.Generic.List<IScoreMultiplierBoostUnlockedListener>();
        list.Add(value);
        ReplaceScoreMultiplierBoostUnlockedListener(list);
    }

    /// <summary>
    /// With removeComponentWhenEmpty false, the emptied list stays attached and the has-check stays
    /// true.
    /// </summary>
    public void RemoveScoreMultiplierBoostUnlockedListener(IScoreMultiplierBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var list = scoreMultiplierBoostUnlockedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveScoreMultiplierBoostUnlockedListener();
        } else {
            ReplaceScoreMultiplierBoostUnlockedListener(list);
        }
    }

    /// <summary>
    /// Score multiplier as an int. Nothing here stops zero or a negative value, so arithmetic using
    /// it must allow for that.
    /// </summary>
    public ScoreMultiplierComponent scoreMultiplier { get { return (ScoreMultiplierComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplier); } }
    public bool hasScoreMultiplier { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplier); } }

    public void AddScoreMultiplier(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplier;
        var component = CreateComponent<ScoreMultiplierComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace stores the new multiplier as given. Example: going from 2 to 3 is
    /// ReplaceScoreMultiplier(3); no stacking or capping happens here.
    /// </summary>
    public void ReplaceScoreMultiplier(int newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplier;
        var component = CreateComponent<ScoreMultiplierComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplier() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplier);
    }

    /// <summary>
    /// Guard with hasScoreMultiplierListener first.
    /// </summary>
    public ScoreMultiplierListenerComponent scoreMultiplierListener { get { return (ScoreMultiplierListenerComponent)GetComponent(GameStateComponentsLookup.ScoreMultiplierListener); } }
    public bool hasScoreMultiplierListener { get { return HasComponent(GameStateComponentsLookup.ScoreMultiplierListener); } }

    public void AddScoreMultiplierListener(System.Collections.Generic.List<IScoreMultiplierListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierListener;
        var component = CreateComponent<ScoreMultiplierListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScoreMultiplierListener(System.Collections.Generic.List<IScoreMultiplierListener> newValue) {
        var index = GameStateComponentsLookup.ScoreMultiplierListener;
        var component = CreateComponent<ScoreMultiplierListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreMultiplierListener() {
        RemoveComponent(GameStateComponentsLookup.ScoreMultiplierListener);
    }

    /// <summary>
    /// Creates the subscriber list on first use and extends it afterwards.
    /// </summary>
    public void AddScoreMultiplierListener(IScoreMultiplierListener value) {
        var list = hasScoreMultiplierListener
            ? scoreMultiplierListener.value
            : new System.Collections.Generic.List<IScoreMultiplierListener>();
        list.Add(value);
        ReplaceScoreMultiplierListener(list);
    }

    /// <summary>
    /// Removes one matching subscriber; an emptied list is detached unless told otherwise.
    /// </summary>
    public void RemoveScoreMultiplierListener(IScoreMultiplierListener value, bool removeComponentWhenEmpty = true) {
        var list = scoreMultiplierListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveScoreMultiplierListener();
        } else {
            ReplaceScoreMultiplierListener(list);
        }
    }

    /// <summary>
    /// Fallback instance for the ad-showing flag. No listener list for this flag appears in this
    /// class.
    /// </summary>
    static readonly ShowingAdComponent showingAdComponent = new ShowingAdComponent();

    public bool isShowingAd
    {
        get { return HasComponent(GameStateComponentsLookup.ShowingAd); }
        set
        {
            // Only a change of state attaches or detaches the component.
            if (value != isShowingAd)
            {
                var index = GameStateComponentsLookup.ShowingAd;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showingAdComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the shuffle info flag, used when the pool for its index is empty.
    /// </summary>
    static readonly ShuffleBoostInfoSeenComponent shuffleBoostInfoSeenComponent = new ShuffleBoostInfoSeenComponent();

    public bool isShuffleBoostInfoSeen
    {
        get { return HasComponent(GameStateComponentsLookup.ShuffleBoostInfoSeen); }
        set
        {
            // A repeated assignment of the same value does nothing.
            if (value != isShuffleBoostInfoSeen)
            {
                var index = GameStateComponentsLookup.ShuffleBoostInfoSeen;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shuffleBoostInfoSeenComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Does no presence check; test hasShuffleBoostInfoSeenListener first.
    /// </summary>
    public ShuffleBoostInfoSeenListenerComponent shuffleBoostInfoSeenListener { get { return (ShuffleBoostInfoSeenListenerComponent)GetComponent(GameStateComponentsLookup.ShuffleBoostInfoSeenListener); } }
    public bool hasShuffleBoostInfoSeenListener { get { return HasComponent(GameStateComponentsLookup.ShuffleBoostInfoSeenListener); } }

    public void AddShuffleBoostInfoSeenListener(System.Collections.Generic.List<IShuffleBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostInfoSeenListener;
        var component = CreateComponent<ShuffleBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleBoostInfoSeenListener(System.Collections.Generic.List<IShuffleBoostInfoSeenListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostInfoSeenListener;
        var component = CreateComponent<ShuffleBoostInfoSeenListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleBoostInfoSeenListener() {
        RemoveComponent(GameStateComponentsLookup.ShuffleBoostInfoSeenListener);
    }

    /// <summary>
    /// Appends to or creates the list, then re-attaches it through Replace.
    /// </summary>
    public void AddShuffleBoostInfoSeenListener(IShuffleBoostInfoSeenListener value) {
        var list = hasShuffleBoostInfoSeenListener
            ? shuffleBoostInfoSeenListener.value
            : new System.Collections.Generic.List<IShuffleBoostInfoSeenListener>();
        list.Add(value);
        ReplaceShuffleBoostInfoSeenListener(list);
    }

    /// <summary>
    /// Example: [X, Y] minus Z stays [X, Y], because List.Remove finds no match, and is re-attached
    /// through Replace.
    /// </summary>
    public void RemoveShuffleBoostInfoSeenListener(IShuffleBoostInfoSeenListener value, bool removeComponentWhenEmpty = true) {
        var list = shuffleBoostInfoSeenListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveShuffleBoostInfoSeenListener();
        } else {
            ReplaceShuffleBoostInfoSeenListener(list);
        }
    }

    /// <summary>
    /// Fallback flag instance attached when this index's pool is empty.
    /// </summary>
    static readonly ShuffleBoostNoAdAvailableComponent shuffleBoostNoAdAvailableComponent = new ShuffleBoostNoAdAvailableComponent();

    public bool isShuffleBoostNoAdAvailable
    {
        get { return HasComponent(GameStateComponentsLookup.ShuffleBoostNoAdAvailable); }
        set
        {
            // Skips attaching or detaching when the state already matches.
            if (value != isShuffleBoostNoAdAvailable)
            {
                var index = GameStateComponentsLookup.ShuffleBoostNoAdAvailable;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shuffleBoostNoAdAvailableComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Read only while hasShuffleBoostNoAdAvailableListener is true.
    /// </summary>
    public ShuffleBoostNoAdAvailableListenerComponent shuffleBoostNoAdAvailableListener { get { return (ShuffleBoostNoAdAvailableListenerComponent)GetComponent(GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener); } }
    public bool hasShuffleBoostNoAdAvailableListener { get { return HasComponent(GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener); } }

    public void AddShuffleBoostNoAdAvailableListener(System.Collections.Generic.List<IShuffleBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener;
        var component = CreateComponent<ShuffleBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleBoostNoAdAvailableListener(System.Collections.Generic.List<IShuffleBoostNoAdAvailableListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener;
        var component = CreateComponent<ShuffleBoostNoAdAvailableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleBoostNoAdAvailableListener() {
        RemoveComponent(GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener);
    }

    /// <summary>
    /// Adds one subscriber without a duplicate check.
    /// </summary>
    public void AddShuffleBoostNoAdAvailableListener(IShuffleBoostNoAdAvailableListener value) {
        var list = hasShuffleBoostNoAdAvailableListener
            ? shuffleBoostNoAdAvailableListener.value
            : new System.Collections.Generic.List<IShuffleBoostNoAdAvailableListener>();
        list.Add(value);
        ReplaceShuffleBoostNoAdAvailableListener(list);
    }

    /// <summary>
    /// The default flag detaches the list once its last subscriber is removed.
    /// </summary>
    public void RemoveShuffleBoostNoAdAvailableListener(IShuffleBoostNoAdAvailableListener value, bool removeComponentWhenEmpty = true) {
        var list = shuffleBoostNoAdAvailableListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveShuffleBoostNoAdAvailableListener();
        } else {
            ReplaceShuffleBoostNoAdAvailableListener(list);
        }
    }

    /// <summary>
    /// Fallback instance for the shuffle-unlocked flag, shared while the pool is empty.
    /// </summary>
    static readonly ShuffleBoostUnlockedComponent shuffleBoostUnlockedComponent = new ShuffleBoostUnlockedComponent();

    public bool isShuffleBoostUnlocked
    {
        get { return HasComponent(GameStateComponentsLookup.ShuffleBoostUnlocked); }
        set
        {
            // Unlocking twice is harmless, because the second assignment is skipped.
            if (value != isShuffleBoostUnlocked)
            {
                var index = GameStateComponentsLookup.ShuffleBoostUnlocked;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shuffleBoostUnlockedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Requires the component; check hasShuffleBoostUnlockedListener first.
    /// </summary>
    public ShuffleBoostUnlockedListenerComponent shuffleBoostUnlockedListener { get { return (ShuffleBoostUnlockedListenerComponent)GetComponent(GameStateComponentsLookup.ShuffleBoostUnlockedListener); } }
    public bool hasShuffleBoostUnlockedListener { get { return HasComponent(GameStateComponentsLookup.ShuffleBoostUnlockedListener); } }

    public void AddShuffleBoostUnlockedListener(System.Collections.Generic.List<IShuffleBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostUnlockedListener;
        var component = CreateComponent<ShuffleBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShuffleBoostUnlockedListener(System.Collections.Generic.List<IShuffleBoostUnlockedListener> newValue) {
        var index = GameStateComponentsLookup.ShuffleBoostUnlockedListener;
        var component = CreateComponent<ShuffleBoostUnlockedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShuffleBoostUnlockedListener() {
        RemoveComponent(GameStateComponentsLookup.ShuffleBoostUnlockedListener);
    }

    /// <summary>
    /// Starts the list on the first subscription and appends afterwards.
    /// </summary>
    public void AddShuffleBoostUnlockedListener(IShuffleBoostUnlockedListener value) {
        var list = hasShuffleBoostUnlockedListener
            ? shuffleBoostUnlockedListener.value
            : new System.Collections.Generic.List<IShuffleBoostUnlockedListener>();
        list.Add(value);
        ReplaceShuffleBoostUnlockedListener(list);
    }

    /// <summary>
    /// Removes the first matching entry and then replaces the component or detaches it.
    /// </summary>
    public void RemoveShuffleBoostUnlockedListener(IShuffleBoostUnlockedListener value, bool removeComponentWhenEmpty = true) {
        var list = shuffleBoostUnlockedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveShuffleBoostUnlockedListener();
        } else {
            ReplaceShuffleBoostUnlockedListener(list);
        }
    }

    /// <summary>
    /// Tick counter as an int with no listener list here. Add and Replace store it without bounds.
    /// </summary>
    public TickComponent tick { get { return (TickComponent)GetComponent(GameStateComponentsLookup.Tick); } }
    public bool hasTick { get { return HasComponent(GameStateComponentsLookup.Tick); } }

    public void AddTick(int newValue) {
        var index = GameStateComponentsLookup.Tick;
        var component = CreateComponent<TickComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores the value it is given. Stepping the counter means the caller passes tick.value plus
    /// one.
    /// </summary>
    public void ReplaceTick(int newValue) {
        var index = GameStateComponentsLookup.Tick;
        var component = CreateComponent<TickComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTick() {
        RemoveComponent(GameStateComponentsLookup.Tick);
    }

    /// <summary>
    /// Timer value as an int. Nothing here decides whether it counts up or down or clamps it at
    /// zero.
    /// </summary>
    public TimerComponent timer { get { return (TimerComponent)GetComponent(GameStateComponentsLookup.Timer); } }
    public bool hasTimer { get { return HasComponent(GameStateComponentsLookup.Timer); } }

    public void AddTimer(int newValue) {
        var index = GameStateComponentsLookup.Timer;
        var component = CreateComponent<TimerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplaceTimer(59) after a value of 60 records one unit less. This method does no
    /// arithmetic itself.
    /// </summary>
    public void ReplaceTimer(int newValue) {
        var index = GameStateComponentsLookup.Timer;
        var component = CreateComponent<TimerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimer() {
        RemoveComponent(GameStateComponentsLookup.Timer);
    }

    /// <summary>
    /// Check hasTimerListener before reading this.
    /// </summary>
    public TimerListenerComponent timerListener { get { return (TimerListenerComponent)GetComponent(GameStateComponentsLookup.TimerListener); } }
    public bool hasTimerListener { get { return HasComponent(GameStateComponentsLookup.TimerListener); } }

    public void AddTimerListener(System.Collections.Generic.List<ITimerListener> newValue) {
        var index = GameStateComponentsLookup.TimerListener;
        var component = CreateComponent<TimerListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimerListener(System.Collections.Generic.List<ITimerListener> newValue) {
        var index = GameStateComponentsLookup.TimerListener;
        var component = CreateComponent<TimerListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimerListener() {
        RemoveComponent(GameStateComponentsLookup.TimerListener);
    }

    /// <summary>
    /// Creates or extends the subscriber list and re-attaches it.
    /// </summary>
    public void AddTimerListener(ITimerListener value) {
        var list = hasTimerListener
            ? timerListener.value
            : new System.Collections.Generic.List<ITimerListener>();
        list.Add(value);
        ReplaceTimerListener(list);
    }

    /// <summary>
    /// Removes one occurrence; under the default flag an empty list also removes the component.
    /// </summary>
    public void RemoveTimerListener(ITimerListener value, bool removeComponentWhenEmpty = true) {
        var list = timerListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveTimerListener();
        } else {
            ReplaceTimerListener(list);
        }
    }

    /// <summary>
    /// Count of XP events as an int, stored as given with no range check.
    /// </summary>
    public TotalXpEventsComponent totalXpEvents { get { return (TotalXpEventsComponent)GetComponent(GameStateComponentsLookup.TotalXpEvents); } }
    public bool hasTotalXpEvents { get { return HasComponent(GameStateComponentsLookup.TotalXpEvents); } }

    public void AddTotalXpEvents(int newValue) {
        var index = GameStateComponentsLookup.TotalXpEvents;
        var component = CreateComponent<TotalXpEventsComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites the stored count. Increments are computed by the caller from totalXpEvents.value.
    /// </summary>
    public void ReplaceTotalXpEvents(int newValue) {
        var index = GameStateComponentsLookup.TotalXpEvents;
        var component = CreateComponent<TotalXpEventsComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTotalXpEvents() {
        RemoveComponent(GameStateComponentsLookup.TotalXpEvents);
    }

    /// <summary>
    /// Valid only while hasTotalXpEventsListener is true.
    /// </summary>
    public TotalXpEventsListenerComponent totalXpEventsListener { get { return (TotalXpEventsListenerComponent)GetComponent(GameStateComponentsLookup.TotalXpEventsListener); } }
    public bool hasTotalXpEventsListener { get { return HasComponent(GameStateComponentsLookup.TotalXpEventsListener); } }

    public void AddTotalXpEventsListener(System.Collections.Generic.List<ITotalXpEventsListener> newValue) {
        var index = GameStateComponentsLookup.TotalXpEventsListener;
        var component = CreateComponent<TotalXpEventsListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTotalXpEventsListener(System.Collections.Generic.List<ITotalXpEventsListener> newValue) {
        var index = GameStateComponentsLookup.TotalXpEventsListener;
        var component = CreateComponent<TotalXpEventsListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTotalXpEventsListener() {
        RemoveComponent(GameStateComponentsLookup.TotalXpEventsListener);
    }

    /// <summary>
    /// Appends a subscriber to the existing list, or a new one, and re-attaches through Replace.
    /// </summary>
    public void AddTotalXpEventsListener(ITotalXpEventsListener value) {
        var list = hasTotalXpEventsListener
            ? totalXpEventsListener.value
            : new System.Collections.Generic.List<ITotalXpEventsListener>();
        list.Add(value);
        ReplaceTotalXpEventsListener(list);
    }

    /// <summary>
    /// Example: [T1, T2, T1] minus T1 gives [T2, T1], because only the first match is removed.
    /// </summary>
    public void RemoveTotalXpEventsListener(ITotalXpEventsListener value, bool removeComponentWhenEmpty = true) {
        var list = totalXpEventsListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveTotalXpEventsListener();
        } else {
            ReplaceTotalXpEventsListener(list);
        }
    }

    /// <summary>
    /// Fallback flag instance for tutorial completion, attached when no pooled instance is
    /// available.
    /// </summary>
    static readonly TutorialCompleteComponent tutorialCompleteComponent = new TutorialCompleteComponent();

    public bool isTutorialComplete
    {
        get { return HasComponent(GameStateComponentsLookup.TutorialComplete); }
        set
        {
            // Marking the tutorial complete more than once attaches only a single instance.
            if (value != isTutorialComplete)
            {
                var index = GameStateComponentsLookup.TutorialComplete;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tutorialCompleteComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Requires hasTutorialCompleteListener to be true before it is read.
    /// </summary>
    public TutorialCompleteListenerComponent tutorialCompleteListener { get { return (TutorialCompleteListenerComponent)GetComponent(GameStateComponentsLookup.TutorialCompleteListener); } }
    public bool hasTutorialCompleteListener { get { return HasComponent(GameStateComponentsLookup.TutorialCompleteListener); } }

    public void AddTutorialCompleteListener(System.Collections.Generic.List<ITutorialCompleteListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteListener;
        var component = CreateComponent<TutorialCompleteListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTutorialCompleteListener(System.Collections.Generic.List<ITutorialCompleteListener> newValue) {
        var index = GameStateComponentsLookup.TutorialCompleteListener;
        var component = CreateComponent<TutorialCompleteListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialCompleteListener() {
        RemoveComponent(GameStateComponentsLookup.TutorialCompleteListener);
    }

    /// <summary>
    /// Adds one subscriber through the same append-and-replace path as the other lists.
    /// </summary>
    public void AddTutorialCompleteListener(ITutorialCompleteListener value) {
        var list = hasTutorialCompleteListener
            ? tutorialCompleteListener.value
            : new System.Collections.Generic.List<ITutorialCompleteListener>();
        list.Add(value);
        ReplaceTutorialCompleteListener(list);
    }

    /// <summary>
    /// Passing false keeps the emptied list attached instead of removing the component.
    /// </summary>
    public void RemoveTutorialCompleteListener(ITutorialCompleteListener value, bool removeComponentWhenEmpty = true) {
        var list = tutorialCompleteListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveTutorialCompleteListener();
        } else {
            ReplaceTutorialCompleteListener(list);
        }
    }

    /// <summary>
    /// Fallback instance for the waiting-for-input flag; this flag has no listener list in this
    /// class.
    /// </summary>
    static readonly WaitingForUserInputComponent waitingForUserInputComponent = new WaitingForUserInputComponent();

    public bool isWaitingForUserInput
    {
        get { return HasComponent(GameStateComponentsLookup.WaitingForUserInput); }
        set
        {
            // Only a real change of state calls AddComponent or RemoveComponent.
            if (value != isWaitingForUserInput)
            {
                var index = GameStateComponentsLookup.WaitingForUserInput;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : waitingForUserInputComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// XP level as an int, stored unchecked, so the level can move down or below zero if callers
    /// pass such values.
    /// </summary>
    public XpLevelComponent xpLevel { get { return (XpLevelComponent)GetComponent(GameStateComponentsLookup.XpLevel); } }
    public bool hasXpLevel { get { return HasComponent(GameStateComponentsLookup.XpLevel); } }

    public void AddXpLevel(int newValue) {
        var index = GameStateComponentsLookup.XpLevel;
        var component = CreateComponent<XpLevelComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the stored level with the given number. Example: levelling up from 4 means passing
    /// 5, and no skipping check is made.
    /// </summary>
    public void ReplaceXpLevel(int newValue) {
        var index = GameStateComponentsLookup.XpLevel;
        var component = CreateComponent<XpLevelComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveXpLevel() {
        RemoveComponent(GameStateComponentsLookup.XpLevel);
    }

    /// <summary>
    /// Guard with hasXpLevelListener before reading.
    /// </summary>
    public XpLevelListenerComponent xpLevelListener { get { return (XpLevelListenerComponent)GetComponent(GameStateComponentsLookup.XpLevelListener); } }
    public bool hasXpLevelListener { get { return HasComponent(GameStateComponentsLookup.XpLevelListener); } }

    public void AddXpLevelListener(System.Collections.Generic.List<IXpLevelListener> newValue) {
        var index = GameStateComponentsLookup.XpLevelListener;
        var component = CreateComponent<XpLevelListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceXpLevelListener(System.Collections.Generic.List<IXpLevelListener> newValue) {
        var index = GameStateComponentsLookup.XpLevelListener;
        var component = CreateComponent<XpLevelListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveXpLevelListener() {
        RemoveComponent(GameStateComponentsLookup.XpLevelListener);
    }

    /// <summary>
    /// Creates the subscriber list on first use and appends later subscribers to it.
    /// </summary>
    public void AddXpLevelListener(IXpLevelListener value) {
        var list = hasXpLevelListener
            ? xpLevelListener.value
            : new System.Collections.Generic.List<IXpLevelListener>();
        list.Add(value);
        ReplaceXpLevelListener(list);
    }

    /// <summary>
    /// Removes one matching subscriber, then replaces the list or detaches it when it is empty
    /// under the default flag.
    /// </summary>
    public void RemoveXpLevelListener(IXpLevelListener value, bool removeComponentWhenEmpty = true) {
        var list = xpLevelListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveXpLevelListener();
        } else {
            ReplaceXpLevelListener(list);
        }
    }

    /// <summary>
    /// Fallback flag instance for game over, shared by any entities that set the flag while its
    /// pool is empty.
    /// </summary>
    static readonly GameOverComponent gameOverComponent = new GameOverComponent();

    public bool isGameOver
    {
        get { return HasComponent(GameStateComponentsLookup.GameOver); }
        set
        {
            // Setting game over a second time is skipped because the flag is already attached.
            if (value != isGameOver)
            {
                var index = GameStateComponentsLookup.GameOver;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameOverComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Null when absent; check hasGameOverListener first.
    /// </summary>
    public GameOverListenerComponent gameOverListener { get { return (GameOverListenerComponent)GetComponent(GameStateComponentsLookup.GameOverListener); } }
    /// <summary>
    /// Presence test for the game-over subscriber list, to be checked before gameOverListener is
    /// read.
    /// </summary>
    public bool hasGameOverListener { get { return HasComponent(GameStateComponentsLookup.GameOverListener); } }

    public void AddGameOverListener(System.Collections.Generic.List<IGameOverListener> newValue) {
        var index = GameStateComponentsLookup.GameOverListener;
        var component = CreateComponent<GameOverListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameOverListener(System.Collections.Generic.List<IGameOverListener> newValue) {
        var index = GameStateComponentsLookup.GameOverListener;
        var component = CreateComponent<GameOverListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameOverListener() {
        RemoveComponent(GameStateComponentsLookup.GameOverListener);
    }

    /// <summary>
    /// Appends a subscriber, creating the list if needed, and re-attaches the same list object
    /// through Replace.
    /// </summary>
    public void AddGameOverListener(IGameOverListener value) {
        var list = hasGameOverListener
            ? gameOverListener.value
            : new System.Collections.Generic.List<IGameOverListener>();
        list.Add(value);
        ReplaceGameOverListener(list);
    }

    /// <summary>
    /// Example: [G1] minus G1 empties the list and, under the default flag, removes the component,
    /// so hasGameOverListener reads false afterwards.
    /// </summary>
    public void RemoveGameOverListener(IGameOverListener value, bool removeComponentWhenEmpty = true) {
        var list = gameOverListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveGameOverListener();
        } else {
            ReplaceGameOverListener(list);
        }
    }
}
