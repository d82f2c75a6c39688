/*
 * Reacts when a CleanupPreviousRound command is added. It flags every game Piece entity as
 * Destroyed and queues a StartRound entity in the inputAction context, not the command context. It
 * then marks the command Processed so DestroyProcessedCommandSystem removes it at cleanup.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CleanupPreviousRoundCommandSystem : ReactiveSystem<CommandEntity>
{

    readonly Contexts _contexts;

    public CleanupPreviousRoundCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.CleanupPreviousRound);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isCleanupPreviousRound;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        // SingleEntity expects exactly one collected command for each execution.
        var processCommandEntity = entities.SingleEntity();

        cleanup(GameMatcher.Piece);
        // The new round is requested only after every piece has been flagged, so the start request
        // follows the teardown.
        _contexts.inputAction.CreateStartRound();

        processCommandEntity.isProcessed = true;
    }

    void cleanup(IMatcher<GameEntity> matcher)
    {

        foreach (var entity in _contexts.game.GetGroup(matcher))
        {
            entity.isDestroyed = true;
        }
    }

}
