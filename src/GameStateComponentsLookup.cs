/*
 * Fixes the numbering of every component in the GameState context. Each constant is the slot a
 * component occupies in an entity's component array, and the two tables map that same slot to a
 * display name and to a component type. The three lists run in the same order, so constant i,
 * componentNames[i] and componentTypes[i] describe one component. For example, Destroyed is 15,
 * componentNames[15] is "Destroyed" and componentTypes[15] is DestroyedComponent. Inserting or
 * removing an entry shifts every later index, so all three lists and TotalComponents must change
 * together.
 */
using Match_n_Tile;

public static class GameStateComponentsLookup {

    /// <summary>
    /// The indices start at 0 and rise by one with no gaps up to 81. A skipped or repeated number
    /// would leave a slot with no meaning or with two.
    /// </summary>
    public const int BlockPieceScoreBoost = 0;
    /// <summary>
    /// A listener often takes the index right after the component it is named for, as here:
    /// BlockPieceScoreBoost is 0 and its listener is 1.
    /// </summary>
    public const int BlockPieceScoreBoostListener = 1;
    public const int BlockScoreMultiplierBoost = 2;
    public const int BlockScoreMultiplierBoostListener = 3;
    public const int BlockShuffleBoost = 4;
    public const int BlockShuffleBoostListener = 5;
    /// <summary>
    /// Board and CheckGameOver have no listener next to them. Not every component is paired, so
    /// nothing can rely on listeners sitting at odd indices.
    /// </summary>
    public const int Board = 6;
    public const int CheckGameOver = 7;
    public const int Cooldown = 8;
    public const int CooldownListener = 9;
    public const int CurrentLinkScore = 10;
    public const int CurrentLinkScoreListener = 11;
    /// <summary>
    /// This is a second listener slot for CurrentLinkScore, named for removal. GamePaused has the
    /// same pair of listeners, at 17 and 18.
    /// </summary>
    public const int CurrentLinkScoreRemovedListener = 12;
    public const int CurrentTutorialStep = 13;
    public const int CurrentTutorialStepListener = 14;
    /// <summary>
    /// Destroyed, MatchProxy (25), RoundStartedFrame (47) and the three NoAdAvailable markers (33,
    /// 55, 66) share their names with the matchers the six cleanup systems group on.
    /// </summary>
    public const int Destroyed = 15;
    public const int GamePaused = 16;
    public const int GamePausedListener = 17;
    public const int GamePausedRemovedListener = 18;
    /// <summary>
    /// GameStateDestroyedListener sits at 19, between the GamePaused entries and Highscore, not
    /// next to Destroyed at 15.
    /// </summary>
    public const int GameStateDestroyedListener = 19;
    public const int Highscore = 20;
    public const int HighscoreListener = 21;
    public const int HintActivated = 22;
    public const int HintActivatedListener = 23;
    public const int LevelUpTimeInterval = 24;
    /// <summary>
    /// MatchProxy is one of the entity kinds the cleanup feature destroys, yet it also has a
    /// listener slot at 26.
    /// </summary>
    public const int MatchProxy = 25;
    public const int MatchProxyListener = 26;
    public const int MovesCount = 27;
    /// <summary>
    /// PendingDisappear, PendingMerge and PendingMove take 28 to 30 and have no listener slots.
    /// </summary>
    public const int PendingDisappear = 28;
    public const int PendingMerge = 29;
    public const int PendingMove = 30;
    public const int PieceScoreBoostInfoSeen = 31;
    public const int PieceScoreBoostInfoSeenListener = 32;
    /// <summary>
    /// Each of the three boost kinds has its own NoAdAvailable marker and listener: 33/34 here,
    /// 55/56 and 66/67 below.
    /// </summary>
    public const int PieceScoreBoostNoAdAvailable = 33;
    public const int PieceScoreBoostNoAdAvailableListener = 34;
    public const int PieceScoreBoosts = 35;
    public const int PieceScoreBoostsListener = 36;
    public const int PieceScoreBoostUnlocked = 37;
    public const int PieceScoreBoostUnlockedListener = 38;
    public const int PurchasedBoosts = 39;
    public const int PurchasedBoostsListener = 40;
    public const int RequestNextTutorialStep = 41;
    /// <summary>
    /// Resolving has only a removal listener, at 43.
    /// </summary>
    public const int Resolving = 42;
    public const int ResolvingRemovedListener = 43;
    public const int ResumeGameCountdown = 44;
    public const int ResumeGameCountdownListener = 45;
    public const int RoundStarted = 46;
    /// <summary>
    /// RoundStartedFrame sits between RoundStarted at 46 and RoundStartedListener at 48, so here a
    /// listener does not directly follow its component.
    /// </summary>
    public const int RoundStartedFrame = 47;
    public const int RoundStartedListener = 48;
    public const int SafeArea = 49;
    public const int SafeAreaListener = 50;
    public const int Score = 51;
    public const int ScoreListener = 52;
    public const int ScoreMultiplierBoostInfoSeen = 53;
    public const int ScoreMultiplierBoostInfoSeenListener = 54;
    public const int ScoreMultiplierBoostNoAdAvailable = 55;
    public const int ScoreMultiplierBoostNoAdAvailableListener = 56;
    public const int ScoreMultiplierBoosts = 57;
    public const int ScoreMultiplierBoostsListener = 58;
    public const int ScoreMultiplierBoostUnlocked = 59;
    public const int ScoreMultiplierBoostUnlockedListener = 60;
    /// <summary>
    /// ScoreMultiplier comes after all the ScoreMultiplierBoost entries, at 61, with its listener
    /// at 62.
    /// </summary>
    public const int ScoreMultiplier = 61;
    public const int ScoreMultiplierListener = 62;
    public const int ShowingAd = 63;
    public const int ShuffleBoostInfoSeen = 64;
    public const int ShuffleBoostInfoSeenListener = 65;
    public const int ShuffleBoostNoAdAvailable = 66;
    public const int ShuffleBoostNoAdAvailableListener = 67;
    public const int ShuffleBoostUnlocked = 68;
    public const int ShuffleBoostUnlockedListener = 69;
    /// <summary>
    /// Tick has no listener, while Timer at 71 is followed by its listener at 72.
    /// </summary>
    public const int Tick = 70;
    public const int Timer = 71;
    public const int TimerListener = 72;
    public const int TotalXpEvents = 73;
    public const int TotalXpEventsListener = 74;
    public const int TutorialComplete = 75;
    public const int TutorialCompleteListener = 76;
    /// <summary>
    /// WaitingForUserInput at 77 has no listener slot.
    /// </summary>
    public const int WaitingForUserInput = 77;
    public const int XpLevel = 78;
    public const int XpLevelListener = 79;
    /// <summary>
    /// GameOver and its listener take the last two indices, 80 and 81, after XpLevelListener.
    /// Adding one more component after them would make TotalComponents 83.
    /// </summary>
    public const int GameOver = 80;
    public const int GameOverListener = 81;

    /// <summary>
    /// Sizes each entity's component array, so it must be one more than the highest index above (81
    /// + 1 = 82).
    /// </summary>
    public const int TotalComponents = 82;

    /// <summary>
    /// Entry i is the name for index i; for example, componentNames[81] is "GameOverListener". Each
    /// string is the constant's name without the Component suffix, so the two must be renamed
    /// together.
    /// </summary>
    public static readonly string[] componentNames = {
        "BlockPieceScoreBoost",
        "BlockPieceScoreBoostListener",
        "BlockScoreMultiplierBoost",
        "BlockScoreMultiplierBoostListener",
        "BlockShuffleBoost",
        "BlockShuffleBoostListener",
        "Board",
        "CheckGameOver",
        "Cooldown",
        "CooldownListener",
        "CurrentLinkScore",
        "CurrentLinkScoreListener",
        "CurrentLinkScoreRemovedListener",
        "CurrentTutorialStep",
        "CurrentTutorialStepListener",
        "Destroyed",
        "GamePaused",
        "GamePausedListener",
        "GamePausedRemovedListener",
        "GameStateDestroyedListener",
        "Highscore",
        "HighscoreListener",
        "HintActivated",
        "HintActivatedListener",
        "LevelUpTimeInterval",
        "MatchProxy",
        "MatchProxyListener",
        "MovesCount",
        "PendingDisappear",
        "PendingMerge",
        "PendingMove",
        "PieceScoreBoostInfoSeen",
        "PieceScoreBoostInfoSeenListener",
        "PieceScoreBoostNoAdAvailable",
        "PieceScoreBoostNoAdAvailableListener",
        "PieceScoreBoosts",
        "PieceScoreBoostsListener",
        "PieceScoreBoostUnlocked",
        "PieceScoreBoostUnlockedListener",
        "PurchasedBoosts",
        "PurchasedBoostsListener",
        "RequestNextTutorialStep",
        "Resolving",
        "ResolvingRemovedListener",
        "ResumeGameCountdown",
        "ResumeGameCountdownListener",
        "RoundStarted",
        "RoundStartedFrame",
        "RoundStartedListener",
        "SafeArea",
        "SafeAreaListener",
        "Score",
        "ScoreListener",
        "ScoreMultiplierBoostInfoSeen",
        "ScoreMultiplierBoostInfoSeenListener",
        "ScoreMultiplierBoostNoAdAvailable",
        "ScoreMultiplierBoostNoAdAvailableListener",
        "ScoreMultiplierBoosts",
        "ScoreMultiplierBoostsListener",
        "ScoreMultiplierBoostUnlocked",
        "ScoreMultiplierBoostUnlockedListener",
        "ScoreMultiplier",
        "ScoreMultiplierListener",
        "ShowingAd",
        "ShuffleBoostInfoSeen",
        "ShuffleBoostInfoSeenListener",
        "ShuffleBoostNoAdAvailable",
        "ShuffleBoostNoAdAvailableListener",
        "ShuffleBoostUnlocked",
        "ShuffleBoostUnlockedListener",
        "Tick",
        "Timer",
        "TimerListener",
        "TotalXpEvents",
        "TotalXpEventsListener",
        "TutorialComplete",
        "TutorialCompleteListener",
        "WaitingForUserInput",
        "XpLevel",
        "XpLevelListener",
        "GameOver",
        "GameOverListener"
    };

    /// <summary>
    /// Entry i is the class stored at index i; for example, componentTypes[51] is ScoreComponent.
    /// An entry out of step here would pair an index with the wrong class even though the constants
    /// still look right.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(BlockPieceScoreBoostComponent),
        typeof(BlockPieceScoreBoostListenerComponent),
        typeof(BlockScoreMultiplierBoostComponent),
        typeof(BlockScoreMultiplierBoostListenerComponent),
        typeof(BlockShuffleBoostComponent),
        typeof(BlockShuffleBoostListenerComponent),
        typeof(BoardComponent),
        typeof(CheckGameOverComponent),
        typeof(CooldownComponent),
        typeof(CooldownListenerComponent),
        typeof(CurrentLinkScoreComponent),
        typeof(CurrentLinkScoreListenerComponent),
        typeof(CurrentLinkScoreRemovedListenerComponent),
        typeof(CurrentTutorialStepComponent),
        typeof(CurrentTutorialStepListenerComponent),
        typeof(DestroyedComponent),
        typeof(GamePausedComponent),
        typeof(GamePausedListenerComponent),
        typeof(GamePausedRemovedListenerComponent),
        typeof(GameStateDestroyedListenerComponent),
        typeof(HighscoreComponent),
        typeof(HighscoreListenerComponent),
        typeof(HintActivatedComponent),
        typeof(HintActivatedListenerComponent),
        typeof(LevelUpTimeIntervalComponent),
        typeof(MatchProxyComponent),
        typeof(MatchProxyListenerComponent),
        typeof(MovesCountComponent),
        typeof(PendingDisappearComponent),
        typeof(PendingMergeComponent),
        typeof(PendingMoveComponent),
        typeof(PieceScoreBoostInfoSeenComponent),
        typeof(PieceScoreBoostInfoSeenListenerComponent),
        typeof(PieceScoreBoostNoAdAvailableComponent),
        typeof(PieceScoreBoostNoAdAvailableListenerComponent),
        typeof(PieceScoreBoostsComponent),
        typeof(PieceScoreBoostsListenerComponent),
        typeof(PieceScoreBoostUnlockedComponent),
        typeof(PieceScoreBoostUnlockedListenerComponent),
        typeof(PurchasedBoostsComponent),
        typeof(PurchasedBoostsListenerComponent),
        typeof(RequestNextTutorialStepComponent),
        typeof(ResolvingComponent),
        typeof(ResolvingRemovedListenerComponent),
        typeof(ResumeGameCountdownComponent),
        typeof(ResumeGameCountdownListenerComponent),
        typeof(RoundStartedComponent),
        typeof(RoundStartedFrameComponent),
        typeof(RoundStartedListenerComponent),
        typeof(SafeAreaComponent),
        typeof(SafeAreaListenerComponent),
        typeof(ScoreComponent),
        typeof(ScoreListenerComponent),
        typeof(ScoreMultiplierBoostInfoSeenComponent),
        typeof(ScoreMultiplierBoostInfoSeenListenerComponent),
        typeof(ScoreMultiplierBoostNoAdAvailableComponent),
        typeof(ScoreMultiplierBoostNoAdAvailableListenerComponent),
        typeof(ScoreMultiplierBoostsComponent),
        typeof(ScoreMultiplierBoostsListenerComponent),
        typeof(ScoreMultiplierBoostUnlockedComponent),
        typeof(ScoreMultiplierBoostUnlockedListenerComponent),
        typeof(ScoreMultiplierComponent),
        typeof(ScoreMultiplierListenerComponent),
        typeof(ShowingAdComponent),
        typeof(ShuffleBoostInfoSeenComponent),
        typeof(ShuffleBoostInfoSeenListenerComponent),
        typeof(ShuffleBoostNoAdAvailableComponent),
        typeof(ShuffleBoostNoAdAvailableListenerComponent),
        typeof(ShuffleBoostUnlockedComponent),
        typeof(ShuffleBoostUnlockedListenerComponent),
        typeof(TickComponent),
        typeof(TimerComponent),
        typeof(TimerListenerComponent),
        typeof(TotalXpEventsComponent),
        typeof(TotalXpEventsListenerComponent),
        typeof(TutorialCompleteComponent),
        typeof(TutorialCompleteListenerComponent),
        typeof(WaitingForUserInputComponent),
        typeof(XpLevelComponent),
        typeof(XpLevelListenerComponent),
        typeof(GameOverComponent),
        typeof(GameOverListenerComponent)
    };
}
