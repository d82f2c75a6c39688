using System.Collections.Generic;
using Entitas;

/// <summary>
/// Each move earns XP; a level gained sets XpLevel and its score multiplier and shows the level-up
/// popup, and from rateStartLevel every rateLevelInterval levels the rate popup after it while the
/// user has not rated.
/// </summary>
public sealed class XpSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;

    public XpSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static ConfigService configService { get { return AppServices.configService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }
    static PopupService popupService { get { return AppServices.popupService; } }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.MovesCount);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasMovesCount && entity.movesCount.value > 0;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var gameState = _contexts.gameState;
        var xpLevelHelper = XpLevelHelper.instance;
        var total = gameState.totalXpEvents.value;
        total += xpLevelHelper.GetTimeBasedXpStep(gameState.levelUpTimeInterval.value, total);
        xpLevelHelper.SetTotalEvents(total);
        gameState.ReplaceTotalXpEvents(total);
        if (xpLevelHelper.xpGains <= 0) {
            return;
        }

        var level = xpLevelHelper.xp;
        var gameConfig = configService.gameConfig;
        gameState.ReplaceXpLevel(level);
        gameState.ReplaceScoreMultiplier(SyncXpLevelSystem.GetScoreMultiplier(level));
        gameState.ReplaceLevelUpTimeInterval(gameConfig.levelUpForcedTimeInterval);
        var popup = popupService.Push("LevelUp");
        ((LevelUpPopup)popup).SetLevel(level);
        if (!userDataService.rate && level >= gameConfig.rateStartLevel
            && (level - gameConfig.rateStartLevel) % gameConfig.rateLevelInterval == 0) {
            // Both popups pause the game when shown, so the rate popup follows the level-up one.
            popup.OnHidden += onLevelUpHidden;
        }
    }

    void onLevelUpHidden(IPopup popup) {
        popup.OnHidden -= onLevelUpHidden;
        popupService.Push("Rate");
    }
}
