/*
 * Turns a shuffle-boost input action into a shuffle command. validate refuses it unless a round is
 * running and the boost is unlocked and not blocked by its cooldown; createCommands adds the
 * command that BoostShuffleCommandSystem handles.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostShuffleInputActionSystem : AbstractInputActionSystem
{
    public BoostShuffleInputActionSystem(Contexts contexts) : base(contexts)
    {
    }

    protected override bool validate(List<InputActionEntity> entities)
    {
        return _contexts.gameState.isRoundStarted && _contexts.gameState.isShuffleBoostUnlocked && !_contexts.gameState.isBlockShuffleBoost;
    }

    protected override void createCommands(List<InputActionEntity> entities)
    {
        _contexts.command.CreateBoostShuffle();
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.BoostShuffle);
    }

    protected override bool Filter(InputActionEntity entity)
    {
        return entity.isBoostShuffle;
    }
}
