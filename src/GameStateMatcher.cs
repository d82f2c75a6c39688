/// <summary>
/// Supplies Entitas matchers over GameStateEntity, one static property for each component index it
/// names from GameStateComponentsLookup, plus pass-through factories for building combined
/// matchers. Each property builds an all-of matcher for its single index on the first read. It
/// attaches the lookup's component name table so the matcher can describe itself by name, then
/// stores the matcher in a private static field that later reads return unchanged. Each backing
/// field starts null and is written only inside its own getter, so the first read of a property is
/// the one that allocates. The AllOf and AnyOf helpers forward to Entitas without caching, so
/// callers can combine the single-component properties into wider group filters.
/// </summary>
public sealed class GameStateMatcher {

    /// <summary>
    /// Single-index matcher for GameStateComponentsLookup.BlockPieceScoreBoost. An entity matches
    /// as long as it has that component, whatever other components it also carries, and stops
    /// matching once the component is removed.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockPieceScoreBoost {
        get {
            // The null test makes construction happen once. The first read finds the field empty
            // and builds the matcher; every later read skips straight to the return and gets the
            // same instance.
            if (_matcherBlockPieceScoreBoost == null) {
                // Entitas.Matcher.AllOf is declared to return an IAllOfMatcher, so the result is
                // cast to the concrete Matcher to reach its componentNames field. With one index,
                // the matcher accepts any entity that has that component.
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.BlockPieceScoreBoost
                );
                // The shared name table lets the matcher print component names instead of raw
                // indices. It is assigned before the matcher is published to the field, so no read
                // ever returns an unnamed instance.
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                // Storing the matcher here is what later reads test against null; without this
                // line every read would allocate a new matcher.
                _matcherBlockPieceScoreBoost = matcher;
            }

            // Returns the cached matcher. For example, the first read allocates it and the tenth
            // read returns that same reference.
            return _matcherBlockPieceScoreBoost;
        }
    }

    /// <summary>
    /// Built from GameStateComponentsLookup.BlockPieceScoreBoostListener alone, so it is
    /// independent of the matcher above. An entity holding only this component matches here but not
    /// there, and an entity with both components matches both.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockPieceScoreBoostListener {
        get {
            if (_matcherBlockPieceScoreBoostListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.BlockPieceScoreBoostListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockPieceScoreBoostListener = matcher;
            }

            return _matcherBlockPieceScoreBoostListener;
        }
    }

    /// <summary>
    /// Caches its matcher in _matcherBlockScoreMultiplierBoost. That field is written only inside
    /// this getter, so the matcher is built at most once and then reused for as long as the class
    /// is loaded.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockScoreMultiplierBoost {
        get {
            if (_matcherBlockScoreMultiplierBoost == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.BlockScoreMultiplierBoost
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockScoreMultiplierBoost = matcher;
            }

            return _matcherBlockScoreMultiplierBoost;
        }
    }

    /// <summary>
    /// Matches on GameStateComponentsLookup.BlockScoreMultiplierBoostListener only. To require both
    /// this component and BlockScoreMultiplierBoost, combine the two properties through the
    /// AllOf(params IMatcher) helper further down rather than editing this getter.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockScoreMultiplierBoostListener {
        get {
            if (_matcherBlockScoreMultiplierBoostListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.BlockScoreMultiplierBoostListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockScoreMultiplierBoostListener = matcher;
            }

            return _matcherBlockScoreMultiplierBoostListener;
        }
    }

    /// <summary>
    /// Built on first read from GameStateComponentsLookup.BlockShuffleBoost. Until some code reads
    /// it, _matcherBlockShuffleBoost stays null and nothing is allocated.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockShuffleBoost {
        get {
            if (_matcherBlockShuffleBoost == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.BlockShuffleBoost
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockShuffleBoost = matcher;
            }

            return _matcherBlockShuffleBoost;
        }
    }

    /// <summary>
    /// Follows the same build-once steps as the other getters, keyed to
    /// GameStateComponentsLookup.BlockShuffleBoostListener and stored in its own field, so it never
    /// shares an instance with BlockShuffleBoost.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> BlockShuffleBoostListener {
        get {
            if (_matcherBlockShuffleBoostListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.BlockShuffleBoostListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBlockShuffleBoostListener = matcher;
            }

            return _matcherBlockShuffleBoostListener;
        }
    }

    /// <summary>
    /// Matcher for the Board index. For example, an entity with Board and Score components matches
    /// both the Board and Score matchers, while AllOf(Board, Score) matches only entities that have
    /// both.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Board {
        get {
            if (_matcherBoard == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.Board
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherBoard = matcher;
            }

            return _matcherBoard;
        }
    }

    /// <summary>
    /// The cast inside relies on Entitas.Matcher.AllOf returning the concrete Matcher class. If it
    /// returned another IAllOfMatcher, the first read would throw InvalidCastException instead of
    /// caching a matcher for GameStateComponentsLookup.CheckGameOver.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CheckGameOver {
        get {
            if (_matcherCheckGameOver == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.CheckGameOver
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCheckGameOver = matcher;
            }

            return _matcherCheckGameOver;
        }
    }

    /// <summary>
    /// Requires only GameStateComponentsLookup.Cooldown. Calling Matches on an entity without that
    /// index yields false, and the cached instance can be passed wherever an IMatcher over
    /// GameStateEntity is expected.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Cooldown {
        get {
            if (_matcherCooldown == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.Cooldown
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCooldown = matcher;
            }

            return _matcherCooldown;
        }
    }

    /// <summary>
    /// Counterpart keyed to GameStateComponentsLookup.CooldownListener. This matcher and Cooldown
    /// are independent single-index matchers, each allocated at most once through its own null
    /// check.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CooldownListener {
        get {
            if (_matcherCooldownListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.CooldownListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCooldownListener = matcher;
            }

            return _matcherCooldownListener;
        }
    }

    /// <summary>
    /// First of three matchers around the link score indices. Each of the three tests a different
    /// index, so an entity can match any subset of them.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CurrentLinkScore {
        get {
            if (_matcherCurrentLinkScore == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.CurrentLinkScore
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentLinkScore = matcher;
            }

            return _matcherCurrentLinkScore;
        }
    }

    /// <summary>
    /// Tests GameStateComponentsLookup.CurrentLinkScoreListener only and does not look at the
    /// CurrentLinkScore component itself. An entity with this component but no CurrentLinkScore
    /// still matches.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CurrentLinkScoreListener {
        get {
            if (_matcherCurrentLinkScoreListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.CurrentLinkScoreListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentLinkScoreListener = matcher;
            }

            return _matcherCurrentLinkScoreListener;
        }
    }

    /// <summary>
    /// Tests GameStateComponentsLookup.CurrentLinkScoreRemovedListener, a third separate index.
    /// Matching it says nothing about the other two link score matchers, which keep their own
    /// cached instances.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CurrentLinkScoreRemovedListener {
        get {
            if (_matcherCurrentLinkScoreRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.CurrentLinkScoreRemovedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentLinkScoreRemovedListener = matcher;
            }

            return _matcherCurrentLinkScoreRemovedListener;
        }
    }

    /// <summary>
    /// Built from GameStateComponentsLookup.CurrentTutorialStep and labelled with the full name
    /// table, so printing the matcher shows the component name rather than the numeric index held
    /// in the lookup.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CurrentTutorialStep {
        get {
            if (_matcherCurrentTutorialStep == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.CurrentTutorialStep
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentTutorialStep = matcher;
            }

            return _matcherCurrentTutorialStep;
        }
    }

    /// <summary>
    /// Matcher for the CurrentTutorialStepListener index. As with every getter here, the second and
    /// later reads cost one null check and a field load, with no allocation.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CurrentTutorialStepListener {
        get {
            if (_matcherCurrentTutorialStepListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.CurrentTutorialStepListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentTutorialStepListener = matcher;
            }

            return _matcherCurrentTutorialStepListener;
        }
    }

    /// <summary>
    /// Matches entities that carry GameStateComponentsLookup.Destroyed. It can be combined through
    /// the AllOf or AnyOf helpers to gate a wider filter on the presence of that component.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.Destroyed
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Single-index matcher on GameStateComponentsLookup.GamePaused. Adding the component makes an
    /// entity match and removing it makes the entity drop out, which lets groups built on this
    /// matcher follow the component's presence.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GamePaused {
        get {
            if (_matcherGamePaused == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.GamePaused
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePaused = matcher;
            }

            return _matcherGamePaused;
        }
    }

    /// <summary>
    /// Keyed to the GamePausedListener index, which is distinct from both GamePaused and
    /// GamePausedRemovedListener, so three separate cached matchers cover the three indices.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GamePausedListener {
        get {
            if (_matcherGamePausedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.GamePausedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePausedListener = matcher;
            }

            return _matcherGamePausedListener;
        }
    }

    /// <summary>
    /// Keyed to GameStateComponentsLookup.GamePausedRemovedListener. Like the others, it is created
    /// on demand and then reused, because this class never clears its static fields.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GamePausedRemovedListener {
        get {
            if (_matcherGamePausedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.GamePausedRemovedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGamePausedRemovedListener = matcher;
            }

            return _matcherGamePausedRemovedListener;
        }
    }

    /// <summary>
    /// Uses GameStateComponentsLookup.GameStateDestroyedListener, an index separate from Destroyed.
    /// An entity with Destroyed but without this component matches only the Destroyed matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameStateDestroyedListener {
        get {
            if (_matcherGameStateDestroyedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.GameStateDestroyedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameStateDestroyedListener = matcher;
            }

            return _matcherGameStateDestroyedListener;
        }
    }

    /// <summary>
    /// Matcher for the Highscore index. Once built, the same object is handed to every caller, so
    /// code comparing matchers by reference sees one Highscore matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Highscore {
        get {
            if (_matcherHighscore == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.Highscore
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHighscore = matcher;
            }

            return _matcherHighscore;
        }
    }

    /// <summary>
    /// Tests the HighscoreListener index alone. To find entities holding both highscore components,
    /// pass Highscore and HighscoreListener to the AllOf(params IMatcher) helper.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> HighscoreListener {
        get {
            if (_matcherHighscoreListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.HighscoreListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHighscoreListener = matcher;
            }

            return _matcherHighscoreListener;
        }
    }

    /// <summary>
    /// Built on first access from GameStateComponentsLookup.HintActivated. It can be read as often
    /// as needed, since only the first read does work beyond returning _matcherHintActivated.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> HintActivated {
        get {
            if (_matcherHintActivated == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.HintActivated
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHintActivated = matcher;
            }

            return _matcherHintActivated;
        }
    }

    /// <summary>
    /// Tests the HintActivatedListener index only and is independent of HintActivated. An entity
    /// holding just one of the two components matches exactly one of the two matchers.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> HintActivatedListener {
        get {
            if (_matcherHintActivatedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.HintActivatedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHintActivatedListener = matcher;
            }

            return _matcherHintActivatedListener;
        }
    }

    /// <summary>
    /// All-of matcher over the single LevelUpTimeInterval index. It checks presence only, not any
    /// data the component holds, so two entities with different stored values match alike.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> LevelUpTimeInterval {
        get {
            if (_matcherLevelUpTimeInterval == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.LevelUpTimeInterval
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherLevelUpTimeInterval = matcher;
            }

            return _matcherLevelUpTimeInterval;
        }
    }

    /// <summary>
    /// Cached matcher for GameStateComponentsLookup.MatchProxy. Its cache is the static field
    /// _matcherMatchProxy, declared with the other backing fields below the properties.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> MatchProxy {
        get {
            if (_matcherMatchProxy == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.MatchProxy
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMatchProxy = matcher;
            }

            return _matcherMatchProxy;
        }
    }

    /// <summary>
    /// Matcher for the MatchProxyListener index. It runs the same sequence of null check, build,
    /// name, store and return, and yields the same object on every read after the first.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> MatchProxyListener {
        get {
            if (_matcherMatchProxyListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.MatchProxyListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMatchProxyListener = matcher;
            }

            return _matcherMatchProxyListener;
        }
    }

    /// <summary>
    /// Presence test for the MovesCount index. Entities match whatever value that component holds,
    /// so filtering by a particular count has to happen after the matcher or group selects them.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> MovesCount {
        get {
            if (_matcherMovesCount == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.MovesCount
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMovesCount = matcher;
            }

            return _matcherMovesCount;
        }
    }

    /// <summary>
    /// Single-index matcher for PendingDisappear. To select entities holding any of the pending
    /// components at once, pass PendingDisappear, PendingMerge and PendingMove to the AnyOf(params
    /// IMatcher) helper.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PendingDisappear {
        get {
            if (_matcherPendingDisappear == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PendingDisappear
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPendingDisappear = matcher;
            }

            return _matcherPendingDisappear;
        }
    }

    /// <summary>
    /// Matcher for the PendingMerge index only. An entity holding both PendingMerge and PendingMove
    /// matches this matcher and the PendingMove matcher, since each single-index matcher ignores
    /// the other components.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PendingMerge {
        get {
            if (_matcherPendingMerge == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PendingMerge
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPendingMerge = matcher;
            }

            return _matcherPendingMerge;
        }
    }

    /// <summary>
    /// Matcher for the PendingMove index. The cast and name assignment make the first read costlier
    /// than later ones, which return _matcherPendingMove directly.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PendingMove {
        get {
            if (_matcherPendingMove == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PendingMove
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPendingMove = matcher;
            }

            return _matcherPendingMove;
        }
    }

    /// <summary>
    /// Matcher keyed to GameStateComponentsLookup.PieceScoreBoostInfoSeen. Like every matcher here,
    /// it receives the whole lookup name table rather than a single name, because the table is
    /// indexed by component index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostInfoSeen {
        get {
            if (_matcherPieceScoreBoostInfoSeen == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PieceScoreBoostInfoSeen
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostInfoSeen = matcher;
            }

            return _matcherPieceScoreBoostInfoSeen;
        }
    }

    /// <summary>
    /// Matcher for the PieceScoreBoostInfoSeenListener index, with a separate field and a separate
    /// instance from PieceScoreBoostInfoSeen.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostInfoSeenListener {
        get {
            if (_matcherPieceScoreBoostInfoSeenListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PieceScoreBoostInfoSeenListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostInfoSeenListener = matcher;
            }

            return _matcherPieceScoreBoostInfoSeenListener;
        }
    }

    /// <summary>
    /// Presence matcher for PieceScoreBoostNoAdAvailable. It is built lazily, so reading other
    /// properties never creates this one.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostNoAdAvailable {
        get {
            if (_matcherPieceScoreBoostNoAdAvailable == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PieceScoreBoostNoAdAvailable
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostNoAdAvailable = matcher;
            }

            return _matcherPieceScoreBoostNoAdAvailable;
        }
    }

    /// <summary>
    /// Matcher for the PieceScoreBoostNoAdAvailableListener index. With
    /// PieceScoreBoostNoAdAvailable it can be passed to AllOf to require both components, or to
    /// AnyOf to accept either.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostNoAdAvailableListener {
        get {
            if (_matcherPieceScoreBoostNoAdAvailableListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PieceScoreBoostNoAdAvailableListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostNoAdAvailableListener = matcher;
            }

            return _matcherPieceScoreBoostNoAdAvailableListener;
        }
    }

    /// <summary>
    /// Matches on the PieceScoreBoosts index, which is distinct from PieceScoreBoostUnlocked,
    /// PieceScoreBoostInfoSeen and PieceScoreBoostNoAdAvailable; each of those has its own matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoosts {
        get {
            if (_matcherPieceScoreBoosts == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PieceScoreBoosts
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoosts = matcher;
            }

            return _matcherPieceScoreBoosts;
        }
    }

    /// <summary>
    /// Matcher for the PieceScoreBoostsListener index alone. Reads after the first return the
    /// instance stored in _matcherPieceScoreBoostsListener.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostsListener {
        get {
            if (_matcherPieceScoreBoostsListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PieceScoreBoostsListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostsListener = matcher;
            }

            return _matcherPieceScoreBoostsListener;
        }
    }

    /// <summary>
    /// Presence test for PieceScoreBoostUnlocked. An entity that gains this component starts
    /// matching, while its match against BlockPieceScoreBoost, a different index, is unaffected.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostUnlocked {
        get {
            if (_matcherPieceScoreBoostUnlocked == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PieceScoreBoostUnlocked
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostUnlocked = matcher;
            }

            return _matcherPieceScoreBoostUnlocked;
        }
    }

    /// <summary>
    /// Matcher for the PieceScoreBoostUnlockedListener index, built and cached by the same steps as
    /// its neighbours and never shared with PieceScoreBoostUnlocked.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PieceScoreBoostUnlockedListener {
        get {
            if (_matcherPieceScoreBoostUnlockedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PieceScoreBoostUnlockedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPieceScoreBoostUnlockedListener = matcher;
            }

            return _matcherPieceScoreBoostUnlockedListener;
        }
    }

    /// <summary>
    /// Matcher for GameStateComponentsLookup.PurchasedBoosts. It is exposed as IMatcher, so callers
    /// cannot reach componentNames without the same cast used inside the getter.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PurchasedBoosts {
        get {
            if (_matcherPurchasedBoosts == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PurchasedBoosts
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPurchasedBoosts = matcher;
            }

            return _matcherPurchasedBoosts;
        }
    }

    /// <summary>
    /// Matcher for the PurchasedBoostsListener index only. It is independent of PurchasedBoosts, so
    /// matching one says nothing about matching the other.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> PurchasedBoostsListener {
        get {
            if (_matcherPurchasedBoostsListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.PurchasedBoostsListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPurchasedBoostsListener = matcher;
            }

            return _matcherPurchasedBoostsListener;
        }
    }

    /// <summary>
    /// Presence test for RequestNextTutorialStep. This class has no listener matcher for this
    /// index, only this one.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RequestNextTutorialStep {
        get {
            if (_matcherRequestNextTutorialStep == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.RequestNextTutorialStep
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRequestNextTutorialStep = matcher;
            }

            return _matcherRequestNextTutorialStep;
        }
    }

    /// <summary>
    /// Matcher for the Resolving index only. Its paired matcher below tests
    /// ResolvingRemovedListener, and this class has no plain listener matcher for this index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Resolving {
        get {
            if (_matcherResolving == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.Resolving
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResolving = matcher;
            }

            return _matcherResolving;
        }
    }

    /// <summary>
    /// Matcher for the ResolvingRemovedListener index, cached in its own field and returned
    /// unchanged after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ResolvingRemovedListener {
        get {
            if (_matcherResolvingRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ResolvingRemovedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResolvingRemovedListener = matcher;
            }

            return _matcherResolvingRemovedListener;
        }
    }

    /// <summary>
    /// Presence matcher for ResumeGameCountdown. The getter never inspects an entity; it only
    /// builds and hands out the filter that groups or checks apply later.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ResumeGameCountdown {
        get {
            if (_matcherResumeGameCountdown == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ResumeGameCountdown
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResumeGameCountdown = matcher;
            }

            return _matcherResumeGameCountdown;
        }
    }

    /// <summary>
    /// Matcher for the ResumeGameCountdownListener index, created lazily and independent of
    /// ResumeGameCountdown.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ResumeGameCountdownListener {
        get {
            if (_matcherResumeGameCountdownListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ResumeGameCountdownListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherResumeGameCountdownListener = matcher;
            }

            return _matcherResumeGameCountdownListener;
        }
    }

    /// <summary>
    /// Matcher for the RoundStarted index, one of three round matchers. Each is tied to a different
    /// lookup index, so they can match different entities.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RoundStarted {
        get {
            if (_matcherRoundStarted == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.RoundStarted
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStarted = matcher;
            }

            return _matcherRoundStarted;
        }
    }

    /// <summary>
    /// RoundStartedFrame is a separate index from RoundStarted. An entity with RoundStarted but not
    /// RoundStartedFrame matches only the former.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RoundStartedFrame {
        get {
            if (_matcherRoundStartedFrame == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.RoundStartedFrame
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStartedFrame = matcher;
            }

            return _matcherRoundStartedFrame;
        }
    }

    /// <summary>
    /// Matcher for the RoundStartedListener index. It is built the same way and never shares its
    /// cached instance with the two round matchers above.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> RoundStartedListener {
        get {
            if (_matcherRoundStartedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.RoundStartedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStartedListener = matcher;
            }

            return _matcherRoundStartedListener;
        }
    }

    /// <summary>
    /// Presence matcher for SafeArea. Entities match regardless of any data the component carries.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> SafeArea {
        get {
            if (_matcherSafeArea == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.SafeArea
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherSafeArea = matcher;
            }

            return _matcherSafeArea;
        }
    }

    /// <summary>
    /// Matcher for the SafeAreaListener index only. Combine it with SafeArea through the AllOf
    /// helper when both components are required.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> SafeAreaListener {
        get {
            if (_matcherSafeAreaListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.SafeAreaListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherSafeAreaListener = matcher;
            }

            return _matcherSafeAreaListener;
        }
    }

    /// <summary>
    /// Trace of a first read: _matcherScore is null, so AllOf(GameStateComponentsLookup.Score)
    /// builds a one-index matcher, the name table is attached, the field is set and that reference
    /// is returned. A second read returns the same reference with no allocation.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Score {
        get {
            if (_matcherScore == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.Score
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScore = matcher;
            }

            return _matcherScore;
        }
    }

    /// <summary>
    /// Matcher for the ScoreListener index only. An entity with Score but no ScoreListener fails
    /// this matcher while still matching Score.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreListener {
        get {
            if (_matcherScoreListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreListener = matcher;
            }

            return _matcherScoreListener;
        }
    }

    /// <summary>
    /// Presence test on the ScoreMultiplierBoostInfoSeen index, allocated on first read like the
    /// rest and cached in its own field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostInfoSeen {
        get {
            if (_matcherScoreMultiplierBoostInfoSeen == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierBoostInfoSeen
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostInfoSeen = matcher;
            }

            return _matcherScoreMultiplierBoostInfoSeen;
        }
    }

    /// <summary>
    /// Matcher for the ScoreMultiplierBoostInfoSeenListener index, held in
    /// _matcherScoreMultiplierBoostInfoSeenListener once built.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostInfoSeenListener {
        get {
            if (_matcherScoreMultiplierBoostInfoSeenListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierBoostInfoSeenListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostInfoSeenListener = matcher;
            }

            return _matcherScoreMultiplierBoostInfoSeenListener;
        }
    }

    /// <summary>
    /// Matcher for the ScoreMultiplierBoostNoAdAvailable index. For example,
    /// AnyOf(PieceScoreBoostNoAdAvailable, ScoreMultiplierBoostNoAdAvailable,
    /// ShuffleBoostNoAdAvailable) matches an entity holding at least one of the three components.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostNoAdAvailable {
        get {
            if (_matcherScoreMultiplierBoostNoAdAvailable == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailable
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostNoAdAvailable = matcher;
            }

            return _matcherScoreMultiplierBoostNoAdAvailable;
        }
    }

    /// <summary>
    /// Matcher for the ScoreMultiplierBoostNoAdAvailableListener index, an independent single-index
    /// matcher with its own cache field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostNoAdAvailableListener {
        get {
            if (_matcherScoreMultiplierBoostNoAdAvailableListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierBoostNoAdAvailableListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostNoAdAvailableListener = matcher;
            }

            return _matcherScoreMultiplierBoostNoAdAvailableListener;
        }
    }

    /// <summary>
    /// Matcher for the ScoreMultiplierBoosts index, which is distinct from ScoreMultiplier; that
    /// index has its own matcher further down.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoosts {
        get {
            if (_matcherScoreMultiplierBoosts == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierBoosts
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoosts = matcher;
            }

            return _matcherScoreMultiplierBoosts;
        }
    }

    /// <summary>
    /// Matcher for the ScoreMultiplierBoostsListener index. The first read allocates it, and later
    /// reads return the cached field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostsListener {
        get {
            if (_matcherScoreMultiplierBoostsListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierBoostsListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostsListener = matcher;
            }

            return _matcherScoreMultiplierBoostsListener;
        }
    }

    /// <summary>
    /// Presence test on the ScoreMultiplierBoostUnlocked index. It matches regardless of the
    /// multiplier boost matchers around it.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostUnlocked {
        get {
            if (_matcherScoreMultiplierBoostUnlocked == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierBoostUnlocked
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostUnlocked = matcher;
            }

            return _matcherScoreMultiplierBoostUnlocked;
        }
    }

    /// <summary>
    /// Matcher for the ScoreMultiplierBoostUnlockedListener index, built with the full name table
    /// attached like every cached matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierBoostUnlockedListener {
        get {
            if (_matcherScoreMultiplierBoostUnlockedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierBoostUnlockedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierBoostUnlockedListener = matcher;
            }

            return _matcherScoreMultiplierBoostUnlockedListener;
        }
    }

    /// <summary>
    /// Matcher for ScoreMultiplier. Its position after the boost matchers has no effect, since each
    /// getter touches only its own field.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplier {
        get {
            if (_matcherScoreMultiplier == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplier
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplier = matcher;
            }

            return _matcherScoreMultiplier;
        }
    }

    /// <summary>
    /// Matcher for the ScoreMultiplierListener index only. An entity needs that exact component to
    /// match, and having ScoreMultiplier alone is not enough.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ScoreMultiplierListener {
        get {
            if (_matcherScoreMultiplierListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ScoreMultiplierListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScoreMultiplierListener = matcher;
            }

            return _matcherScoreMultiplierListener;
        }
    }

    /// <summary>
    /// Presence matcher for ShowingAd. This class has no listener matcher for this index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ShowingAd {
        get {
            if (_matcherShowingAd == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ShowingAd
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShowingAd = matcher;
            }

            return _matcherShowingAd;
        }
    }

    /// <summary>
    /// Matcher for the ShuffleBoostInfoSeen index, lazily built and cached in
    /// _matcherShuffleBoostInfoSeen.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ShuffleBoostInfoSeen {
        get {
            if (_matcherShuffleBoostInfoSeen == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ShuffleBoostInfoSeen
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostInfoSeen = matcher;
            }

            return _matcherShuffleBoostInfoSeen;
        }
    }

    /// <summary>
    /// Matcher for the ShuffleBoostInfoSeenListener index, separate from ShuffleBoostInfoSeen in
    /// both index and cached instance.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ShuffleBoostInfoSeenListener {
        get {
            if (_matcherShuffleBoostInfoSeenListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ShuffleBoostInfoSeenListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostInfoSeenListener = matcher;
            }

            return _matcherShuffleBoostInfoSeenListener;
        }
    }

    /// <summary>
    /// Presence matcher for ShuffleBoostNoAdAvailable. It follows the same build-once pattern and
    /// accepts entities whatever their other components.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ShuffleBoostNoAdAvailable {
        get {
            if (_matcherShuffleBoostNoAdAvailable == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ShuffleBoostNoAdAvailable
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostNoAdAvailable = matcher;
            }

            return _matcherShuffleBoostNoAdAvailable;
        }
    }

    /// <summary>
    /// Matcher for the ShuffleBoostNoAdAvailableListener index. Pass it with
    /// ShuffleBoostNoAdAvailable to AllOf when both components must be present.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ShuffleBoostNoAdAvailableListener {
        get {
            if (_matcherShuffleBoostNoAdAvailableListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ShuffleBoostNoAdAvailableListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostNoAdAvailableListener = matcher;
            }

            return _matcherShuffleBoostNoAdAvailableListener;
        }
    }

    /// <summary>
    /// Matcher for the ShuffleBoostUnlocked index, independent of BlockShuffleBoost and of the
    /// other shuffle matchers.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ShuffleBoostUnlocked {
        get {
            if (_matcherShuffleBoostUnlocked == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ShuffleBoostUnlocked
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostUnlocked = matcher;
            }

            return _matcherShuffleBoostUnlocked;
        }
    }

    /// <summary>
    /// Matcher for the ShuffleBoostUnlockedListener index. The first read allocates it, and every
    /// later read returns the same instance.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ShuffleBoostUnlockedListener {
        get {
            if (_matcherShuffleBoostUnlockedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.ShuffleBoostUnlockedListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShuffleBoostUnlockedListener = matcher;
            }

            return _matcherShuffleBoostUnlockedListener;
        }
    }

    /// <summary>
    /// Matcher for the Tick index. A group built from it gains an entity when Tick is added and
    /// loses it when Tick is removed.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Tick {
        get {
            if (_matcherTick == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.Tick
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTick = matcher;
            }

            return _matcherTick;
        }
    }

    /// <summary>
    /// Matcher for the Timer index. It checks only that the component is present, not any value the
    /// component holds.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Timer {
        get {
            if (_matcherTimer == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.Timer
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTimer = matcher;
            }

            return _matcherTimer;
        }
    }

    /// <summary>
    /// Matcher for the TimerListener index alone. An entity holding Timer without TimerListener
    /// matches only the Timer matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TimerListener {
        get {
            if (_matcherTimerListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.TimerListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTimerListener = matcher;
            }

            return _matcherTimerListener;
        }
    }

    /// <summary>
    /// Presence matcher for TotalXpEvents, cached in _matcherTotalXpEvents after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TotalXpEvents {
        get {
            if (_matcherTotalXpEvents == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.TotalXpEvents
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTotalXpEvents = matcher;
            }

            return _matcherTotalXpEvents;
        }
    }

    /// <summary>
    /// Matcher for the TotalXpEventsListener index, built independently of TotalXpEvents.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TotalXpEventsListener {
        get {
            if (_matcherTotalXpEventsListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.TotalXpEventsListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTotalXpEventsListener = matcher;
            }

            return _matcherTotalXpEventsListener;
        }
    }

    /// <summary>
    /// Matcher for the TutorialComplete index. It is separate from CurrentTutorialStep and
    /// RequestNextTutorialStep, which test their own indices.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TutorialComplete {
        get {
            if (_matcherTutorialComplete == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.TutorialComplete
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialComplete = matcher;
            }

            return _matcherTutorialComplete;
        }
    }

    /// <summary>
    /// Matcher for the TutorialCompleteListener index, lazily built and never shared with
    /// TutorialComplete.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TutorialCompleteListener {
        get {
            if (_matcherTutorialCompleteListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.TutorialCompleteListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTutorialCompleteListener = matcher;
            }

            return _matcherTutorialCompleteListener;
        }
    }

    /// <summary>
    /// Presence matcher for WaitingForUserInput. This class has no listener matcher for this index.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WaitingForUserInput {
        get {
            if (_matcherWaitingForUserInput == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.WaitingForUserInput
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWaitingForUserInput = matcher;
            }

            return _matcherWaitingForUserInput;
        }
    }

    /// <summary>
    /// Matcher for the XpLevel index. Entities match regardless of the level value stored in the
    /// component.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> XpLevel {
        get {
            if (_matcherXpLevel == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.XpLevel
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherXpLevel = matcher;
            }

            return _matcherXpLevel;
        }
    }

    /// <summary>
    /// Matcher for the XpLevelListener index only, cached in _matcherXpLevelListener after the
    /// first read.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> XpLevelListener {
        get {
            if (_matcherXpLevelListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.XpLevelListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherXpLevelListener = matcher;
            }

            return _matcherXpLevelListener;
        }
    }

    /// <summary>
    /// Backing caches for the properties above, one per property. Each starts null as a static
    /// reference field and is assigned only by its own getter, so a null here means the property
    /// has not yet been read.
    /// </summary>
    static Entitas.IMatcher<GameStateEntity> _matcherBlockPieceScoreBoost;
    static Entitas.IMatcher<GameStateEntity> _matcherBlockPieceScoreBoostListener;
    static Entitas.IMatcher<GameStateEntity> _matcherBlockScoreMultiplierBoost;
    static Entitas.IMatcher<GameStateEntity> _matcherBlockScoreMultiplierBoostListener;
    static Entitas.IMatcher<GameStateEntity> _matcherBlockShuffleBoost;
    static Entitas.IMatcher<GameStateEntity> _matcherBlockShuffleBoostListener;
    static Entitas.IMatcher<GameStateEntity> _matcherBoard;
    static Entitas.IMatcher<GameStateEntity> _matcherCheckGameOver;
    static Entitas.IMatcher<GameStateEntity> _matcherCooldown;
    static Entitas.IMatcher<GameStateEntity> _matcherCooldownListener;
    static Entitas.IMatcher<GameStateEntity> _matcherCurrentLinkScore;
    static Entitas.IMatcher<GameStateEntity> _matcherCurrentLinkScoreListener;
    static Entitas.IMatcher<GameStateEntity> _matcherCurrentLinkScoreRemovedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherCurrentTutorialStep;
    static Entitas.IMatcher<GameStateEntity> _matcherCurrentTutorialStepListener;
    static Entitas.IMatcher<GameStateEntity> _matcherDestroyed;
    static Entitas.IMatcher<GameStateEntity> _matcherGamePaused;
    static Entitas.IMatcher<GameStateEntity> _matcherGamePausedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherGamePausedRemovedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherGameStateDestroyedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherHighscore;
    static Entitas.IMatcher<GameStateEntity> _matcherHighscoreListener;
    static Entitas.IMatcher<GameStateEntity> _matcherHintActivated;
    static Entitas.IMatcher<GameStateEntity> _matcherHintActivatedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherLevelUpTimeInterval;
    static Entitas.IMatcher<GameStateEntity> _matcherMatchProxy;
    static Entitas.IMatcher<GameStateEntity> _matcherMatchProxyListener;
    static Entitas.IMatcher<GameStateEntity> _matcherMovesCount;
    static Entitas.IMatcher<GameStateEntity> _matcherPendingDisappear;
    static Entitas.IMatcher<GameStateEntity> _matcherPendingMerge;
    static Entitas.IMatcher<GameStateEntity> _matcherPendingMove;
    static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostInfoSeen;
    static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostInfoSeenListener;
    static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostNoAdAvailable;
    static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostNoAdAvailableListener;
    static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoosts;
    static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostsListener;
    static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostUnlocked;
    static Entitas.IMatcher<GameStateEntity> _matcherPieceScoreBoostUnlockedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherPurchasedBoosts;
    static Entitas.IMatcher<GameStateEntity> _matcherPurchasedBoostsListener;
    static Entitas.IMatcher<GameStateEntity> _matcherRequestNextTutorialStep;
    static Entitas.IMatcher<GameStateEntity> _matcherResolving;
    static Entitas.IMatcher<GameStateEntity> _matcherResolvingRemovedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherResumeGameCountdown;
    static Entitas.IMatcher<GameStateEntity> _matcherResumeGameCountdownListener;
    static Entitas.IMatcher<GameStateEntity> _matcherRoundStarted;
    static Entitas.IMatcher<GameStateEntity> _matcherRoundStartedFrame;
    static Entitas.IMatcher<GameStateEntity> _matcherRoundStartedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherSafeArea;
    static Entitas.IMatcher<GameStateEntity> _matcherSafeAreaListener;
    static Entitas.IMatcher<GameStateEntity> _matcherScore;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreListener;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostInfoSeen;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostInfoSeenListener;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostNoAdAvailable;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostNoAdAvailableListener;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoosts;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostsListener;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostUnlocked;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierBoostUnlockedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplier;
    static Entitas.IMatcher<GameStateEntity> _matcherScoreMultiplierListener;
    static Entitas.IMatcher<GameStateEntity> _matcherShowingAd;
    static Entitas.IMatcher<GameStateEntity> _matcherShuffleBoostInfoSeen;
    static Entitas.IMatcher<GameStateEntity> _matcherShuffleBoostInfoSeenListener;
    static Entitas.IMatcher<GameStateEntity> _matcherShuffleBoostNoAdAvailable;
    static Entitas.IMatcher<GameStateEntity> _matcherShuffleBoostNoAdAvailableListener;
    static Entitas.IMatcher<GameStateEntity> _matcherShuffleBoostUnlocked;
    static Entitas.IMatcher<GameStateEntity> _matcherShuffleBoostUnlockedListener;
    static Entitas.IMatcher<GameStateEntity> _matcherTick;
    static Entitas.IMatcher<GameStateEntity> _matcherTimer;
    static Entitas.IMatcher<GameStateEntity> _matcherTimerListener;
    static Entitas.IMatcher<GameStateEntity> _matcherTotalXpEvents;
    static Entitas.IMatcher<GameStateEntity> _matcherTotalXpEventsListener;
    static Entitas.IMatcher<GameStateEntity> _matcherTutorialComplete;
    static Entitas.IMatcher<GameStateEntity> _matcherTutorialCompleteListener;
    static Entitas.IMatcher<GameStateEntity> _matcherWaitingForUserInput;
    static Entitas.IMatcher<GameStateEntity> _matcherXpLevel;
    static Entitas.IMatcher<GameStateEntity> _matcherXpLevelListener;

    /// Returns matcher which matches entities which have all the specified components.
    public static Entitas.IAllOfMatcher<GameStateEntity> AllOf(params int[] indices) {
        // Forwards straight to Entitas without caching and without attaching a name table, unlike
        // the cached properties. Each call therefore allocates a new matcher from the given
        // component indices.
        return Entitas.Matcher<GameStateEntity>.AllOf(indices);
    }

    /// Returns matcher which matches entities which have all specified matchers' components.
    public static Entitas.IAllOfMatcher<GameStateEntity> AllOf(params Entitas.IMatcher<GameStateEntity>[] matchers) {
        // Typical use combines the cached properties. For example, AllOf(Score, Timer) accepts
        // only entities holding both components, and each call returns a new matcher.
        return Entitas.Matcher<GameStateEntity>.AllOf(matchers);
    }

    /// Returns matcher which matches entities which have any of the specified components.
    public static Entitas.IAnyOfMatcher<GameStateEntity> AnyOf(params int[] indices) {
        // For example, AnyOf(GameStateComponentsLookup.Tick, GameStateComponentsLookup.Timer)
        // accepts an entity holding either index. Each call builds a fresh matcher, and nothing is
        // stored in the static fields.
        return Entitas.Matcher<GameStateEntity>.AnyOf(indices);
    }

    /// Returns matcher which matches entities which have any of the specified matchers' components.
    public static Entitas.IAnyOfMatcher<GameStateEntity> AnyOf(params Entitas.IMatcher<GameStateEntity>[] matchers) {
        // Accepts the cached single-index matchers. For instance, AnyOf(GamePaused, ShowingAd)
        // matches an entity holding at least one of those two components.
        return Entitas.Matcher<GameStateEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Caches for the two GameOver matchers. They are declared apart from the main field block but
    /// used the same way, staying null until their getter first runs.
    /// </summary>
    static Entitas.IMatcher<GameStateEntity> _matcherGameOver;
    static Entitas.IMatcher<GameStateEntity> _matcherGameOverListener;

    /// <summary>
    /// Matcher for the GameOver index, built on first read with the name table attached and cached
    /// in _matcherGameOver.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameOver {
        get {
            if (_matcherGameOver == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.GameOver
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameOver = matcher;
            }

            return _matcherGameOver;
        }
    }

    /// <summary>
    /// Matcher for the GameOverListener index only. An entity with GameOver but without this
    /// component matches only the GameOver matcher.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameOverListener {
        get {
            if (_matcherGameOverListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(
                    GameStateComponentsLookup.GameOverListener
                );
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameOverListener = matcher;
            }

            return _matcherGameOverListener;
        }
    }
}
