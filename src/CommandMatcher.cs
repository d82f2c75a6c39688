public sealed partial class CommandMatcher {

    /// <summary>
    /// Stays null until the BoostPieceScore getter first runs, then holds the single matcher that
    /// getter returns from then on.
    /// </summary>
    static Entitas.IMatcher<CommandEntity> _matcherBoostPieceScore;

    /// <summary>
    /// Built lazily on first read and cached, so every trigger or group that asks for this matcher
    /// receives the same instance.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> BoostPieceScore {
        get {
            if (_matcherBoostPieceScore == null) {
                // AllOf with a single index matches any entity that has the BoostPieceScore
                // component, whatever else it carries. The cast to the concrete Matcher is needed
                // to set componentNames, which the interface does not expose.
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostPieceScore);
                // Gives the matcher the component names, so its string form lists names instead of
                // bare numeric indices.
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostPieceScore = matcher;
            }

            return _matcherBoostPieceScore;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherBoostScoreMultiplier;

    /// <summary>
    /// Same lazily built, cached single-component matcher, here matching entities with the
    /// BoostScoreMultiplier flag set by CreateBoostScoreMultiplier.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> BoostScoreMultiplier {
        get {
            if (_matcherBoostScoreMultiplier == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostScoreMultiplier);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostScoreMultiplier = matcher;
            }

            return _matcherBoostScoreMultiplier;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherBoostShuffle;

    /// <summary>
    /// Same lazily built, cached single-component matcher, here matching entities with the
    /// BoostShuffle flag set by CreateBoostShuffle.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> BoostShuffle {
        get {
            if (_matcherBoostShuffle == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.BoostShuffle);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherBoostShuffle = matcher;
            }

            return _matcherBoostShuffle;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherCleanupPreviousRound;

    /// <summary>
    /// Same lazily built, cached matcher for the CleanupPreviousRound flag;
    /// CleanupPreviousRoundCommandSystem uses it as its collector trigger.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> CleanupPreviousRound {
        get {
            if (_matcherCleanupPreviousRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CleanupPreviousRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCleanupPreviousRound = matcher;
            }

            return _matcherCleanupPreviousRound;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherCommand;

    /// <summary>
    /// Same lazily built, cached matcher; it matches every entity with the Command marker, which
    /// each Create extension here sets.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Command {
        get {
            if (_matcherCommand == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Command);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommand = matcher;
            }

            return _matcherCommand;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherCommandLinkListener;

    /// <summary>
    /// Same lazily built, cached matcher; it matches entities that hold a CommandLinkListener list,
    /// whatever listeners the list contains.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> CommandLinkListener {
        get {
            if (_matcherCommandLinkListener == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.CommandLinkListener);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherCommandLinkListener = matcher;
            }

            return _matcherCommandLinkListener;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherLink;

    /// <summary>
    /// Same lazily built, cached matcher for the Link component; LinkCommandSystem builds its
    /// collector from it to catch tapped cells.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Link {
        get {
            if (_matcherLink == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Link);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherLink = matcher;
            }

            return _matcherLink;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherPauseGame;

    /// <summary>
    /// Same lazily built, cached matcher for PauseGame; PauseGameCommandSystem triggers on it when
    /// a pause command is created.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> PauseGame {
        get {
            if (_matcherPauseGame == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.PauseGame);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherPauseGame = matcher;
            }

            return _matcherPauseGame;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherProcessed;

    /// <summary>
    /// Same lazily built, cached matcher for the Processed flag; DestroyProcessedCommandSystem
    /// builds its group from it.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> Processed {
        get {
            if (_matcherProcessed == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.Processed);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherProcessed = matcher;
            }

            return _matcherProcessed;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherResolveBoard;

    /// <summary>
    /// Same lazily built, cached matcher for the ResolveBoard flag; ResolveBoardCommandSystem uses
    /// it as its collector trigger.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> ResolveBoard {
        get {
            if (_matcherResolveBoard == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResolveBoard);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResolveBoard = matcher;
            }

            return _matcherResolveBoard;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherResolveTutorial;

    /// <summary>
    /// Same lazily built, cached matcher, here for the ResolveTutorial flag set by
    /// CreateResolveTutorial.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> ResolveTutorial {
        get {
            if (_matcherResolveTutorial == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResolveTutorial);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResolveTutorial = matcher;
            }

            return _matcherResolveTutorial;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherRestartRound;

    /// <summary>
    /// Same lazily built, cached matcher, here for the RestartRound flag set by CreateRestartRound.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> RestartRound {
        get {
            if (_matcherRestartRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.RestartRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherRestartRound = matcher;
            }

            return _matcherRestartRound;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherResumeGame;

    /// <summary>
    /// Same lazily built, cached matcher, here for the ResumeGame flag set by CreateResumeGame.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> ResumeGame {
        get {
            if (_matcherResumeGame == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.ResumeGame);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherResumeGame = matcher;
            }

            return _matcherResumeGame;
        }
    }
}

public sealed partial class CommandMatcher {

    static Entitas.IMatcher<CommandEntity> _matcherStartRound;

    /// <summary>
    /// Same lazily built, cached matcher, here for the StartRound flag set by CreateStartRound.
    /// </summary>
    public static Entitas.IMatcher<CommandEntity> StartRound {
        get {
            if (_matcherStartRound == null) {
                var matcher = (Entitas.Matcher<CommandEntity>)Entitas.Matcher<CommandEntity>.AllOf(CommandComponentsLookup.StartRound);
                matcher.componentNames = CommandComponentsLookup.componentNames;
                _matcherStartRound = matcher;
            }

            return _matcherStartRound;
        }
    }
}

public sealed partial class CommandMatcher {

    /// <summary>AllOf matcher for CommandEntity based on the passed indices.</summary>
    public static Entitas.IAllOfMatcher<CommandEntity> AllOf(params int[] indices) {
        // Unlike the cached properties, this builds a fresh matcher on every call and leaves
        // componentNames unset; an entity matches only if it has every given component.
        return Entitas.Matcher<CommandEntity>.AllOf(indices);
    }

    /// <summary>AllOf matcher for CommandEntity based on the passed matchers.</summary>
    public static Entitas.IAllOfMatcher<CommandEntity> AllOf(params Entitas.IMatcher<CommandEntity>[] matchers) {
        // Merges the component indices of the given matchers, so AllOf(Link, Processed) needs both
        // components present on one entity.
        return Entitas.Matcher<CommandEntity>.AllOf(matchers);
    }

    /// <summary>AnyOf matcher for CommandEntity based on the passed indices.</summary>
    public static Entitas.IAnyOfMatcher<CommandEntity> AnyOf(params int[] indices) {
        // Builds a fresh matcher on each call that accepts an entity having at least one of the
        // given components.
        return Entitas.Matcher<CommandEntity>.AnyOf(indices);
    }

    /// <summary>AnyOf matcher for CommandEntity based on the passed matchers.</summary>
    public static Entitas.IAnyOfMatcher<CommandEntity> AnyOf(params Entitas.IMatcher<CommandEntity>[] matchers) {
        // Merges the indices of the given matchers into one AnyOf set; any single match is enough.
        return Entitas.Matcher<CommandEntity>.AnyOf(matchers);
    }
}
