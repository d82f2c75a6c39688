/*
 * Gives input-action entities typed access to components kept in Entitas' index-based storage.
 * Each member maps a name to an InputActionComponentsLookup index, then calls the base Entity's
 * HasComponent, GetComponent, AddComponent, ReplaceComponent or RemoveComponent. Markers with no
 * data appear as bool properties whose setter adds or removes the component. Components carrying
 * data get Add, Replace and Remove methods that fill an instance taken from the entity's pool. The
 * listener list lives in one component: it is changed by mutating the list and then replacing the
 * component, so watchers of that index hear about each change.
 */
using System.Collections.Generic;

public sealed class InputActionEntity : Entitas.Entity {
    /// <summary>
    /// This one instance is shared by every entity of this type. BoostPieceScoreComponent has no
    /// fields, so sharing it carries no per-entity state. It is used only when the pool at this
    /// index is empty.
    /// </summary>
    static readonly BoostPieceScoreComponent boostPieceScoreComponent = new BoostPieceScoreComponent();

    /// <summary>
    /// The getter reports presence only. Setting the value the entity already has does nothing, so
    /// AddComponent never sees a duplicate and RemoveComponent never sees a missing component, both
    /// of which Entitas rejects with an exception.
    /// </summary>
    public bool isBoostPieceScore {
        get { return HasComponent(InputActionComponentsLookup.BoostPieceScore); }
        set {
            if (value != isBoostPieceScore) {
                var index = InputActionComponentsLookup.BoostPieceScore;
                if (value) {
                    // A pooled instance is reused when one exists, so a pool of 2 pops one and
                    // leaves 1. Otherwise the shared static instance is used.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostPieceScoreComponent;

                    // Adding raises the entity's component-added event, which lets groups matching
                    // this index pick the entity up.
                    AddComponent(index, component);
                } else {
                    // Removal returns the instance to this entity's pool, where the next Add at
                    // this index can find it.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the BoostScoreMultiplier flag. The class has no fields, so one instance
    /// can serve every entity.
    /// </summary>
    static readonly BoostScoreMultiplierComponent boostScoreMultiplierComponent = new BoostScoreMultiplierComponent();

    /// <summary>
    /// Follows the isBoostPieceScore pattern: it changes state only on a real change and prefers a
    /// pooled instance over the shared one.
    /// </summary>
    public bool isBoostScoreMultiplier {
        get { return HasComponent(InputActionComponentsLookup.BoostScoreMultiplier); }
        set {
            if (value != isBoostScoreMultiplier) {
                var index = InputActionComponentsLookup.BoostScoreMultiplier;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostScoreMultiplierComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// BoostShuffleComponent has no fields either, so this single instance is safe to hand to any
    /// entity when the pool is empty.
    /// </summary>
    static readonly BoostShuffleComponent boostShuffleComponent = new BoostShuffleComponent();

    /// <summary>
    /// Setting this to true on an entity that already has the flag, or to false on one that lacks
    /// it, leaves the entity untouched.
    /// </summary>
    public bool isBoostShuffle {
        get { return HasComponent(InputActionComponentsLookup.BoostShuffle); }
        set {
            if (value != isBoostShuffle) {
                var index = InputActionComponentsLookup.BoostShuffle;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostShuffleComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the CleanupPreviousRound flag. The component is an empty class, so
    /// sharing it is harmless.
    /// </summary>
    static readonly CleanupPreviousRoundComponent cleanupPreviousRoundComponent = new CleanupPreviousRoundComponent();

    /// <summary>
    /// The add and remove paths mirror the other flags. Only the lookup index and the fallback
    /// instance differ.
    /// </summary>
    public bool isCleanupPreviousRound {
        get { return HasComponent(InputActionComponentsLookup.CleanupPreviousRound); }
        set {
            if (value != isCleanupPreviousRound) {
                var index = InputActionComponentsLookup.CleanupPreviousRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : cleanupPreviousRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback instance for the InputAction flag, used only when the pool at its index is empty.
    /// </summary>
    static readonly InputActionComponent inputActionComponent = new InputActionComponent();

    /// <summary>
    /// True while the entity carries the InputAction marker. Toggling follows the same
    /// add-or-remove-only-on-change rule.
    /// </summary>
    public bool isInputAction {
        get { return HasComponent(InputActionComponentsLookup.InputAction); }
        set {
            if (value != isInputAction) {
                var index = InputActionComponentsLookup.InputAction;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : inputActionComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Casts the stored component. Entitas' GetComponent throws when the component is absent, so
    /// check hasInputActionLinkListener first.
    /// </summary>
    public InputActionLinkListenerComponent inputActionLinkListener { get { return (InputActionLinkListenerComponent)GetComponent(InputActionComponentsLookup.InputActionLinkListener); } }
    public bool hasInputActionLinkListener { get { return HasComponent(InputActionComponentsLookup.InputActionLinkListener); } }

    /// <summary>
    /// Stores the given list itself, so later edits to that list show through the component. Throws
    /// if the entity already has a listener component; use Replace or the single-listener overload
    /// in that case.
    /// </summary>
    public void AddInputActionLinkListener(System.Collections.Generic.List<IInputActionLinkListener> newValue) {
        var index = InputActionComponentsLookup.InputActionLinkListener;
        // CreateComponent may return a pooled instance still holding an old list, so value must be
        // set before the component is added.
        var component = CreateComponent<InputActionLinkListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not the component exists: Entitas adds it when absent, and otherwise swaps
    /// it in, pools the old instance and fires a replaced event.
    /// </summary>
    public void ReplaceInputActionLinkListener(System.Collections.Generic.List<IInputActionLinkListener> newValue) {
        var index = InputActionComponentsLookup.InputActionLinkListener;
        var component = CreateComponent<InputActionLinkListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveInputActionLinkListener() {
        RemoveComponent(InputActionComponentsLookup.InputActionLinkListener);
    }

    /// <summary>
    /// Appends one listener and creates the list on first use. The existing list is changed in
    /// place and then set again through Replace so the change is announced. For example, with [a]
    /// present, adding b leaves [a, b] in the same list object.
    /// </summary>
    public void AddInputActionLinkListener(IInputActionLinkListener value) {
        var listeners = hasInputActionLinkListener
            ? inputActionLinkListener.value
            : new System.Collections.Generic.List<IInputActionLinkListener>();
        listeners.Add(value);
        ReplaceInputActionLinkListener(listeners);
    }

    /// <summary>
    /// The listener component must already be present, because its list is read with no check. For
    /// example, [a, b] minus a leaves [b] and the component is replaced. Removing b then empties
    /// the list, so the component is removed, or, when removeComponentWhenEmpty is false, kept
    /// holding an empty list.
    /// </summary>
    public void RemoveInputActionLinkListener(IInputActionLinkListener value, bool removeComponentWhenEmpty = true) {
        var listeners = inputActionLinkListener.value;
        // List.Remove drops the first equal entry and changes nothing if value is not there. In
        // that case a non-empty list is still replaced, which announces a change anyway.
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveInputActionLinkListener();
        } else {
            ReplaceInputActionLinkListener(listeners);
        }
    }

    /// <summary>
    /// Holds an x and y pair. Like the listener getter, reading it without hasLink first throws
    /// when the component is absent.
    /// </summary>
    public LinkComponent link { get { return (LinkComponent)GetComponent(InputActionComponentsLookup.Link); } }
    public bool hasLink { get { return HasComponent(InputActionComponentsLookup.Link); } }

    /// <summary>
    /// Throws if the entity already has a Link. Callers that may set it again should use
    /// ReplaceLink.
    /// </summary>
    public void AddLink(int newX, int newY) {
        var index = InputActionComponentsLookup.Link;
        var component = CreateComponent<LinkComponent>(index);
        component.x = newX;
        component.y = newY;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or overwrites the pair. Both coordinates are written every time because the instance
    /// may come from the pool with old values.
    /// </summary>
    public void ReplaceLink(int newX, int newY) {
        var index = InputActionComponentsLookup.Link;
        var component = CreateComponent<LinkComponent>(index);
        component.x = newX;
        component.y = newY;
        ReplaceComponent(index, component);
    }

    public void RemoveLink() {
        RemoveComponent(InputActionComponentsLookup.Link);
    }

    /// <summary>
    /// PauseGame carries a single bool, silent. Reading it follows the same check-first rule as the
    /// other data components.
    /// </summary>
    public PauseGameComponent pauseGame { get { return (PauseGameComponent)GetComponent(InputActionComponentsLookup.PauseGame); } }
    public bool hasPauseGame { get { return HasComponent(InputActionComponentsLookup.PauseGame); } }

    /// <summary>
    /// Throws on an entity that already has PauseGame; ReplacePauseGame does not.
    /// </summary>
    public void AddPauseGame(bool newSilent) {
        var index = InputActionComponentsLookup.PauseGame;
        var component = CreateComponent<PauseGameComponent>(index);
        component.silent = newSilent;
        AddComponent(index, component);
    }

    public void ReplacePauseGame(bool newSilent) {
        var index = InputActionComponentsLookup.PauseGame;
        var component = CreateComponent<PauseGameComponent>(index);
        component.silent = newSilent;
        ReplaceComponent(index, component);
    }

    public void RemovePauseGame() {
        RemoveComponent(InputActionComponentsLookup.PauseGame);
    }

    /// <summary>
    /// Shared fallback for the Processed flag, used only when the pool at its index is empty.
    /// </summary>
    static readonly ProcessedComponent processedComponent = new ProcessedComponent();

    /// <summary>
    /// Assigning the current state is a no-op, which keeps repeated marking from throwing in
    /// AddComponent.
    /// </summary>
    public bool isProcessed {
        get { return HasComponent(InputActionComponentsLookup.Processed); }
        set {
            if (value != isProcessed) {
                var index = InputActionComponentsLookup.Processed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : processedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the ResolveBoard flag, handed out when no pooled instance is left.
    /// </summary>
    static readonly ResolveBoardComponent resolveBoardComponent = new ResolveBoardComponent();

    /// <summary>
    /// Same toggle rule as the other flags. Only a change in value adds or removes the component.
    /// </summary>
    public bool isResolveBoard {
        get { return HasComponent(InputActionComponentsLookup.ResolveBoard); }
        set {
            if (value != isResolveBoard) {
                var index = InputActionComponentsLookup.ResolveBoard;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resolveBoardComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the ResolveTutorial flag.
    /// </summary>
    static readonly ResolveTutorialComponent resolveTutorialComponent = new ResolveTutorialComponent();

    /// <summary>
    /// Adds on a false-to-true change and removes on a true-to-false change. Any other assignment
    /// does nothing.
    /// </summary>
    public bool isResolveTutorial {
        get { return HasComponent(InputActionComponentsLookup.ResolveTutorial); }
        set {
            if (value != isResolveTutorial) {
                var index = InputActionComponentsLookup.ResolveTutorial;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resolveTutorialComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the RestartRound flag.
    /// </summary>
    static readonly RestartRoundComponent restartRoundComponent = new RestartRoundComponent();

    /// <summary>
    /// Follows the same pooled-or-shared add and the same pool-returning remove as the flags above.
    /// </summary>
    public bool isRestartRound {
        get { return HasComponent(InputActionComponentsLookup.RestartRound); }
        set {
            if (value != isRestartRound) {
                var index = InputActionComponentsLookup.RestartRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : restartRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the ResumeGame flag.
    /// </summary>
    static readonly ResumeGameComponent resumeGameComponent = new ResumeGameComponent();

    /// <summary>
    /// An unchanged assignment is ignored, so setting true twice adds the component once.
    /// </summary>
    public bool isResumeGame {
        get { return HasComponent(InputActionComponentsLookup.ResumeGame); }
        set {
            if (value != isResumeGame) {
                var index = InputActionComponentsLookup.ResumeGame;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : resumeGameComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the StartRound flag, the last marker on this entity.
    /// </summary>
    static readonly StartRoundComponent startRoundComponent = new StartRoundComponent();

    /// <summary>
    /// Same guarded toggle as every other flag property in this class.
    /// </summary>
    public bool isStartRound {
        get { return HasComponent(InputActionComponentsLookup.StartRound); }
        set {
            if (value != isStartRound) {
                var index = InputActionComponentsLookup.StartRound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : startRoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
