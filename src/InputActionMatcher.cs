/*
 * Provides one cached matcher per InputAction component, plus shortcuts for composing matchers.
 * Each property builds its AllOf matcher on first read, stores it in a static field and returns
 * that same instance on every later read, so repeated reads allocate nothing. componentNames is
 * copied onto each cached matcher so that it prints component names instead of bare indices.
 */
using Entitas;

public sealed class InputActionMatcher {

    /// <summary>
    /// Static caches, null until the matching property is first read and never reset afterwards.
    /// </summary>
    static IMatcher<InputActionEntity> _matcherBoostPieceScore;
    static IMatcher<InputActionEntity> _matcherBoostScoreMultiplier;
    static IMatcher<InputActionEntity> _matcherBoostShuffle;
    static IMatcher<InputActionEntity> _matcherCleanupPreviousRound;
    static IMatcher<InputActionEntity> _matcherInputAction;
    static IMatcher<InputActionEntity> _matcherInputActionLinkListener;
    static IMatcher<InputActionEntity> _matcherLink;
    static IMatcher<InputActionEntity> _matcherPauseGame;
    static IMatcher<InputActionEntity> _matcherProcessed;
    static IMatcher<InputActionEntity> _matcherResolveBoard;
    static IMatcher<InputActionEntity> _matcherResolveTutorial;
    static IMatcher<InputActionEntity> _matcherRestartRound;
    static IMatcher<InputActionEntity> _matcherResumeGame;
    static IMatcher<InputActionEntity> _matcherStartRound;

    public static IMatcher<InputActionEntity> BoostPieceScore {
        get {
            // Lazy creation: only the first read builds the matcher, and later reads skip this
            // block.
            if (_matcherBoostPieceScore == null) {
                // The cast exposes the concrete Matcher so that componentNames can be assigned.
                // AllOf with one index matches any entity that has that component, whatever else
                // it carries.
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.BoostPieceScore);
                // Affects only how the matcher prints (names rather than numbers such as 0), not
                // what it matches.
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherBoostPieceScore = matcher;
            }

            return _matcherBoostPieceScore;
        }
    }

    /// <summary>
    /// Same cached pattern as BoostPieceScore, for index 1.
    /// </summary>
    public static IMatcher<InputActionEntity> BoostScoreMultiplier {
        get {
            if (_matcherBoostScoreMultiplier == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.BoostScoreMultiplier);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherBoostScoreMultiplier = matcher;
            }

            return _matcherBoostScoreMultiplier;
        }
    }

    /// <summary>
    /// Same cached pattern, for index 2.
    /// </summary>
    public static IMatcher<InputActionEntity> BoostShuffle {
        get {
            if (_matcherBoostShuffle == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.BoostShuffle);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherBoostShuffle = matcher;
            }

            return _matcherBoostShuffle;
        }
    }

    /// <summary>
    /// Same lazy pattern; used as the trigger of CleanupPreviousRoundInputActionSystem.
    /// </summary>
    public static IMatcher<InputActionEntity> CleanupPreviousRound {
        get {
            if (_matcherCleanupPreviousRound == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.CleanupPreviousRound);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherCleanupPreviousRound = matcher;
            }

            return _matcherCleanupPreviousRound;
        }
    }

    /// <summary>
    /// Matches the tag that every factory in InputActionExtension adds, so it selects all requests
    /// regardless of kind.
    /// </summary>
    public static IMatcher<InputActionEntity> InputAction {
        get {
            if (_matcherInputAction == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.InputAction);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherInputAction = matcher;
            }

            return _matcherInputAction;
        }
    }

    public static IMatcher<InputActionEntity> InputActionLinkListener {
        get {
            if (_matcherInputActionLinkListener == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.InputActionLinkListener);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherInputActionLinkListener = matcher;
            }

            return _matcherInputActionLinkListener;
        }
    }

    /// <summary>
    /// Trigger for LinkInputActionSystem; it matches by the presence of Link, not by its x and y
    /// values.
    /// </summary>
    public static IMatcher<InputActionEntity> Link {
        get {
            if (_matcherLink == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.Link);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherLink = matcher;
            }

            return _matcherLink;
        }
    }

    /// <summary>
    /// Trigger for PauseGameInputActionSystem; it matches regardless of the silent value.
    /// </summary>
    public static IMatcher<InputActionEntity> PauseGame {
        get {
            if (_matcherPauseGame == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.PauseGame);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherPauseGame = matcher;
            }

            return _matcherPauseGame;
        }
    }

    /// <summary>
    /// Used by DestroyProcessedInputActionSystem to gather the entities it destroys.
    /// </summary>
    public static IMatcher<InputActionEntity> Processed {
        get {
            if (_matcherProcessed == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.Processed);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherProcessed = matcher;
            }

            return _matcherProcessed;
        }
    }

    public static IMatcher<InputActionEntity> ResolveBoard {
        get {
            if (_matcherResolveBoard == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.ResolveBoard);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherResolveBoard = matcher;
            }

            return _matcherResolveBoard;
        }
    }

    /// <summary>
    /// Same cached pattern, for index 10.
    /// </summary>
    public static IMatcher<InputActionEntity> ResolveTutorial {
        get {
            if (_matcherResolveTutorial == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.ResolveTutorial);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherResolveTutorial = matcher;
            }

            return _matcherResolveTutorial;
        }
    }

    /// <summary>
    /// Trigger for RestartRoundInputActionSystem.
    /// </summary>
    public static IMatcher<InputActionEntity> RestartRound {
        get {
            if (_matcherRestartRound == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.RestartRound);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherRestartRound = matcher;
            }

            return _matcherRestartRound;
        }
    }

    /// <summary>
    /// Serves both as the ResumeGame trigger and, through a group, as the check in
    /// PauseGameInputActionSystem that blocks pausing while a resume request exists.
    /// </summary>
    public static IMatcher<InputActionEntity> ResumeGame {
        get {
            if (_matcherResumeGame == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.ResumeGame);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherResumeGame = matcher;
            }

            return _matcherResumeGame;
        }
    }

    /// <summary>
    /// Trigger for StartRoundInputActionSystem.
    /// </summary>
    public static IMatcher<InputActionEntity> StartRound {
        get {
            if (_matcherStartRound == null) {
                var matcher = (Matcher<InputActionEntity>)Matcher<InputActionEntity>.AllOf(InputActionComponentsLookup.StartRound);
                matcher.componentNames = InputActionComponentsLookup.componentNames;
                _matcherStartRound = matcher;
            }

            return _matcherStartRound;
        }
    }

    /// <summary>
    /// These composite helpers forward to Matcher&lt;InputActionEntity&gt; so callers need not
    /// spell out the generic type. Unlike the properties above, each call builds a new, uncached
    /// matcher.
    /// </summary>
    public static IAllOfMatcher<InputActionEntity> AllOf(params int[] indices) {
        return Matcher<InputActionEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines several matchers into one that requires every component any of them lists; for
    /// example, AllOf(Link, InputAction) needs both.
    /// </summary>
    public static IAllOfMatcher<InputActionEntity> AllOf(params IMatcher<InputActionEntity>[] matchers) {
        return Matcher<InputActionEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities that have at least one of the given indices; for example, AnyOf(11, 12)
    /// matches RestartRound or ResumeGame.
    /// </summary>
    public static IAnyOfMatcher<InputActionEntity> AnyOf(params int[] indices) {
        return Matcher<InputActionEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher-based form of AnyOf that merges the indices of the given matchers.
    /// </summary>
    public static IAnyOfMatcher<InputActionEntity> AnyOf(params IMatcher<InputActionEntity>[] matchers) {
        return Matcher<InputActionEntity>.AnyOf(matchers);
    }
}
