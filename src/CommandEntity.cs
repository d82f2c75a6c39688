public sealed partial class CommandEntity : Entitas.Entity {

    /// <summary>
    /// Flag components carry no data, so this one shared instance can be attached to any entity
    /// whenever the component pool is empty.
    /// </summary>
    static readonly BoostPieceScoreComponent boostPieceScoreComponent = new BoostPieceScoreComponent();

    /// <summary>
    /// Reading checks for the BoostPieceScore component, and writing adds or removes it; this is
    /// how CreateBoostPieceScore tags a command.
    /// </summary>
    public bool isBoostPieceScore {
        get { return HasComponent(CommandComponentsLookup.BoostPieceScore); }
        set {
            // Setting the current value does nothing; without this guard, adding a component that
            // is already present or removing a missing one would throw in Entitas.
            if (value != isBoostPieceScore) {
                var index = CommandComponentsLookup.BoostPieceScore;
                if (value) {
                    // A pooled instance, if one is available, is reused before falling back to the
                    // shared static one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boostPieceScoreComponent;
                    // Adding the component raises the entity's component-added event, which
                    // reactive collectors built on this flag's matcher pick up.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class CommandEntity {

    static readonly BoostScoreMultiplierComponent boostScoreMultiplierComponent = new BoostScoreMultiplierComponent();

    /// <summary>
    /// Same pooled flag pattern as isBoostPieceScore; CreateBoostScoreMultiplier sets it together
    /// with isCommand.
    /// </summary>
    public bool isBoostScoreMultiplier {
        get { return HasComponent(CommandComponentsLookup.BoostScoreMultiplier); }
        set {
            if (value != isBoostScoreMultiplier) {
                var index = CommandComponentsLookup.BoostScoreMultiplier;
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
}

public sealed partial class CommandEntity {

    static readonly BoostShuffleComponent boostShuffleComponent = new BoostShuffleComponent();

    /// <summary>
    /// Same pooled flag pattern as isBoostPieceScore; CreateBoostShuffle sets it together with
    /// isCommand.
    /// </summary>
    public bool isBoostShuffle {
        get { return HasComponent(CommandComponentsLookup.BoostShuffle); }
        set {
            if (value != isBoostShuffle) {
                var index = CommandComponentsLookup.BoostShuffle;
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
}

public sealed partial class CommandEntity {

    static readonly CleanupPreviousRoundComponent cleanupPreviousRoundComponent = new CleanupPreviousRoundComponent();

    /// <summary>
    /// Same pooled flag pattern; CleanupPreviousRoundCommandSystem filters on it, so an entity
    /// whose flag is cleared before that system runs is skipped.
    /// </summary>
    public bool isCleanupPreviousRound {
        get { return HasComponent(CommandComponentsLookup.CleanupPreviousRound); }
        set {
            if (value != isCleanupPreviousRound) {
                var index = CommandComponentsLookup.CleanupPreviousRound;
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
}

public sealed partial class CommandEntity {

    static readonly CommandComponent commandComponent = new CommandComponent();

    /// <summary>
    /// Marker that every Create command extension in this code sets, next to the specific command
    /// flag or data component.
    /// </summary>
    public bool isCommand {
        get { return HasComponent(CommandComponentsLookup.Command); }
        set {
            if (value != isCommand) {
                var index = CommandComponentsLookup.Command;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : commandComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class CommandEntity {

    /// <summary>
    /// Casts the stored component; call this only when hasCommandLinkListener is true.
    /// </summary>
    public CommandLinkListenerComponent commandLinkListener { get { return (CommandLinkListenerComponent)GetComponent(CommandComponentsLookup.CommandLinkListener); } }
    public bool hasCommandLinkListener { get { return HasComponent(CommandComponentsLookup.CommandLinkListener); } }

    /// <summary>
    /// Takes a component from the pool or creates one, fills in the list and adds it; the entity
    /// must not already have this component.
    /// </summary>
    public void AddCommandLinkListener(System.Collections.Generic.List<ICommandLinkListener> newValue) {
        var index = CommandComponentsLookup.CommandLinkListener;
        var component = CreateComponent<CommandLinkListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Unlike Add, this works whether or not the component exists, and it raises the entity's
    /// component-replaced event with the new instance.
    /// </summary>
    public void ReplaceCommandLinkListener(System.Collections.Generic.List<ICommandLinkListener> newValue) {
        var index = CommandComponentsLookup.CommandLinkListener;
        var component = CreateComponent<CommandLinkListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCommandLinkListener() {
        RemoveComponent(CommandComponentsLookup.CommandLinkListener);
    }
}

public sealed partial class CommandEntity {

    /// <summary>
    /// Reuses the existing listener list when there is one, so that list instance is changed in
    /// place, and then calls Replace to announce the change. Example: with no component yet, a new
    /// one-item list is created and Replace adds the component.
    /// </summary>
    public void AddCommandLinkListener(ICommandLinkListener value) {
        var list = hasCommandLinkListener ? commandLinkListener.value : new System.Collections.Generic.List<ICommandLinkListener>();
        list.Add(value);
        ReplaceCommandLinkListener(list);
    }

    /// <summary>
    /// The component must be present. Removing the last listener removes the whole component,
    /// unless removeComponentWhenEmpty is false; in that case the empty list is kept and replaced.
    /// </summary>
    public void RemoveCommandLinkListener(ICommandLinkListener value, bool removeComponentWhenEmpty = true) {
        var list = commandLinkListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCommandLinkListener();
        } else {
            ReplaceCommandLinkListener(list);
        }
    }
}

public sealed partial class CommandEntity {

    /// <summary>
    /// These are the grid coordinates of the tapped cell; LinkCommandSystem passes x and y to
    /// game.GetEntityWithPosition.
    /// </summary>
    public LinkComponent link { get { return (LinkComponent)GetComponent(CommandComponentsLookup.Link); } }
    public bool hasLink { get { return HasComponent(CommandComponentsLookup.Link); } }

    /// <summary>
    /// Entitas Add throws if a Link component is already present, so each command entity gets its
    /// coordinates once, through CreateLink.
    /// </summary>
    public void AddLink(int newX, int newY) {
        var index = CommandComponentsLookup.Link;
        var component = CreateComponent<LinkComponent>(index);
        component.x = newX;
        component.y = newY;
        AddComponent(index, component);
    }

    public void ReplaceLink(int newX, int newY) {
        var index = CommandComponentsLookup.Link;
        var component = CreateComponent<LinkComponent>(index);
        component.x = newX;
        component.y = newY;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The Link component must be present when this is called.
    /// </summary>
    public void RemoveLink() {
        RemoveComponent(CommandComponentsLookup.Link);
    }
}

public sealed partial class CommandEntity {

    /// <summary>
    /// PauseGameCommandSystem reads silent and passes it to gameState.ReplaceGamePaused.
    /// </summary>
    public PauseGameComponent pauseGame { get { return (PauseGameComponent)GetComponent(CommandComponentsLookup.PauseGame); } }
    public bool hasPauseGame { get { return HasComponent(CommandComponentsLookup.PauseGame); } }

    /// <summary>
    /// The pooled component is filled before it is added, so observers of the add event already see
    /// its final silent value.
    /// </summary>
    public void AddPauseGame(bool newSilent) {
        var index = CommandComponentsLookup.PauseGame;
        var component = CreateComponent<PauseGameComponent>(index);
        component.silent = newSilent;
        AddComponent(index, component);
    }

    public void ReplacePauseGame(bool newSilent) {
        var index = CommandComponentsLookup.PauseGame;
        var component = CreateComponent<PauseGameComponent>(index);
        component.silent = newSilent;
        ReplaceComponent(index, component);
    }

    public void RemovePauseGame() {
        RemoveComponent(CommandComponentsLookup.PauseGame);
    }
}

public sealed partial class CommandEntity {

    static readonly ProcessedComponent processedComponent = new ProcessedComponent();

    /// <summary>
    /// Systems set this after handling a command; DestroyProcessedCommandSystem then destroys every
    /// entity that carries it during cleanup.
    /// </summary>
    public bool isProcessed {
        get { return HasComponent(CommandComponentsLookup.Processed); }
        set {
            if (value != isProcessed) {
                var index = CommandComponentsLookup.Processed;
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
}

public sealed partial class CommandEntity {

    static readonly ResolveBoardComponent resolveBoardComponent = new ResolveBoardComponent();

    /// <summary>
    /// Same pooled flag pattern; ResolveBoardCommandSystem filters on it and only runs its merge
    /// when the flag is still present.
    /// </summary>
    public bool isResolveBoard {
        get { return HasComponent(CommandComponentsLookup.ResolveBoard); }
        set {
            if (value != isResolveBoard) {
                var index = CommandComponentsLookup.ResolveBoard;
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
}

public sealed partial class CommandEntity {

    static readonly ResolveTutorialComponent resolveTutorialComponent = new ResolveTutorialComponent();

    /// <summary>
    /// Same pooled flag pattern; CreateResolveTutorial sets it together with isCommand.
    /// </summary>
    public bool isResolveTutorial {
        get { return HasComponent(CommandComponentsLookup.ResolveTutorial); }
        set {
            if (value != isResolveTutorial) {
                var index = CommandComponentsLookup.ResolveTutorial;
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
}

public sealed partial class CommandEntity {

    static readonly RestartRoundComponent restartRoundComponent = new RestartRoundComponent();

    /// <summary>
    /// Same pooled flag pattern; CreateRestartRound sets it together with isCommand.
    /// </summary>
    public bool isRestartRound {
        get { return HasComponent(CommandComponentsLookup.RestartRound); }
        set {
            if (value != isRestartRound) {
                var index = CommandComponentsLookup.RestartRound;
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
}

public sealed partial class CommandEntity {

    static readonly ResumeGameComponent resumeGameComponent = new ResumeGameComponent();

    /// <summary>
    /// Same pooled flag pattern; CreateResumeGame sets it together with isCommand.
    /// </summary>
    public bool isResumeGame {
        get { return HasComponent(CommandComponentsLookup.ResumeGame); }
        set {
            if (value != isResumeGame) {
                var index = CommandComponentsLookup.ResumeGame;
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
}

public sealed partial class CommandEntity {

    static readonly StartRoundComponent startRoundComponent = new StartRoundComponent();

    /// <summary>
    /// Same pooled flag pattern; CreateStartRound sets it together with isCommand.
    /// </summary>
    public bool isStartRound {
        get { return HasComponent(CommandComponentsLookup.StartRound); }
        set {
            if (value != isStartRound) {
                var index = CommandComponentsLookup.StartRound;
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
