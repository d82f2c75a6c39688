/*
 * Reacts to a BoostScoreMultiplier command: it spends a purchased boost if one is left, otherwise
 * it asks for a rewarded video and boosts only when the reward comes. An unavailable or failed
 * video sets the no-ad flag. Each boost adds one score multiplier boost and blocks the button with
 * a cooldown.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostScoreMultiplierCommandSystem : ReactiveSystem<CommandEntity>
{
    private readonly Contexts _contexts;
    private static ConfigService configService => AppServices.configService;
    private static AdService adService => AppServices.adService;

    public BoostScoreMultiplierCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        if (_contexts.gameState.purchasedBoosts.value > 0)
        {
            // The boost comes before the decrement, so blockBoost still counts the spent boost:
            // with 1 purchased boost the cooldown is 30, not the configured value.
            boostScoreMultiplier();
            _contexts.gameState.ReplacePurchasedBoosts(_contexts.gameState.purchasedBoosts.value - 1);
        }
        else
        {
            adService.ShowRewardedVideo(receivedReward =>
            {
                if (receivedReward)
                {
                    boostScoreMultiplier();
                }
            }, onRewardedVideoNotAvailable: () =>
            {
                _contexts.gameState.isScoreMultiplierBoostNoAdAvailable = true;
            }, onRewardedVideoFailed: () =>
            {
                _contexts.gameState.isScoreMultiplierBoostNoAdAvailable = true;
            });
        }

        // The command is marked processed whatever the outcome; SingleEntity expects exactly one
        // collected command.
        entities.SingleEntity().isProcessed = true;
    }

    private void boostScoreMultiplier()
    {
        _contexts.gameState.ReplaceScoreMultiplierBoosts(_contexts.gameState.scoreMultiplierBoosts.value + 1);
        blockBoost();
    }

    private void blockBoost()
    {
        // The cooldown is 30 while purchased boosts remain, otherwise the configured score
        // multiplier boost cooldown.
        var cooldown = _contexts.gameState.purchasedBoosts.value == 0
            ? configService.gameConfig.scoreMultiplierBoostCooldown
            : 30;
        _contexts.gameState.isBlockScoreMultiplierBoost = true;
        _contexts.gameState.blockScoreMultiplierBoostEntity.AddCooldown(cooldown, cooldown, true);
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.BoostScoreMultiplier);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isBoostScoreMultiplier;
    }
}
