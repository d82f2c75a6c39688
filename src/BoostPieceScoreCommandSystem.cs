/*
 * Reacts to a BoostPieceScore command: it spends a purchased boost if one is left, otherwise it
 * asks for a rewarded video and boosts only when the reward comes. An unavailable or failed video
 * sets the no-ad flag. Each boost adds one piece score boost and blocks the button with a
 * cooldown.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostPieceScoreCommandSystem : ReactiveSystem<CommandEntity>
{
    private readonly Contexts _contexts;
    private static ConfigService configService => AppServices.configService;
    private static AdService adService => AppServices.adService;

    public BoostPieceScoreCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        if (_contexts.gameState.purchasedBoosts.value > 0)
        {
            // The boost comes before the decrement, so blockBoost still counts the spent boost:
            // with 1 purchased boost the cooldown is 30, not the configured value.
            boostPieceScore();
            _contexts.gameState.ReplacePurchasedBoosts(_contexts.gameState.purchasedBoosts.value - 1);
        }
        else
        {
            adService.ShowRewardedVideo(receivedReward =>
            {
                if (receivedReward)
                {
                    boostPieceScore();
                }
            }, onRewardedVideoNotAvailable: () =>
            {
                _contexts.gameState.isPieceScoreBoostNoAdAvailable = true;
            }, onRewardedVideoFailed: () =>
            {
                _contexts.gameState.isPieceScoreBoostNoAdAvailable = true;
            });
        }

        // The command is marked processed whatever the outcome; SingleEntity expects exactly one
        // collected command.
        entities.SingleEntity().isProcessed = true;
    }

    private void boostPieceScore()
    {
        _contexts.gameState.ReplacePieceScoreBoosts(_contexts.gameState.pieceScoreBoosts.value + 1);
        blockBoost();
    }

    private void blockBoost()
    {
        // The cooldown is 30 while purchased boosts remain, otherwise the configured piece score
        // boost cooldown.
        var cooldown = _contexts.gameState.purchasedBoosts.value == 0
            ? configService.gameConfig.pieceScoreBoostCooldown
            : 30;
        _contexts.gameState.isBlockPieceScoreBoost = true;
        _contexts.gameState.blockPieceScoreBoostEntity.AddCooldown(cooldown, cooldown, true);
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.BoostPieceScore);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isBoostPieceScore;
    }
}
