using Entitas;

/// <summary>
/// Loads the XP count and level with the level's score multiplier and an empty score before the
/// first round, then saves XP and level whenever they change.
/// </summary>
public sealed class SyncXpLevelSystem : IInitializeSystem, ITotalXpEventsListener, IXpLevelListener {
    readonly Contexts _contexts;

    public SyncXpLevelSystem(Contexts contexts) {
        _contexts = contexts;
    }

    static ConfigService configService { get { return AppServices.configService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }

    /// <summary>
    /// Level 1 uses the first entry; levels past the end keep the last one.
    /// </summary>
    public static int GetScoreMultiplier(int level) {
        var levels = configService.gameConfig.scoreMultiplierLevels;
        return levels[System.Math.Min(level, levels.Length) - 1];
    }

    public void Initialize() {
        var total = userDataService.totalXpEvents;
        XpLevelHelper.instance.SetTotalEvents(total);
        _contexts.gameState.SetTotalXpEvents(total);
        _contexts.gameState.SetXpLevel(XpLevelHelper.instance.xp);
        _contexts.gameState.SetScoreMultiplier(GetScoreMultiplier(XpLevelHelper.instance.xp));
        _contexts.gameState.SetScore(0);

        var entity = _contexts.gameState.CreateEntity();
        entity.AddTotalXpEventsListener(this);
        entity.AddXpLevelListener(this);
    }

    public void OnTotalXpEvents(GameStateEntity entity, int value) {
        userDataService.totalXpEvents = value;
    }

    public void OnXpLevel(GameStateEntity entity, int value) {
        userDataService.xpLevel = value;
    }
}
