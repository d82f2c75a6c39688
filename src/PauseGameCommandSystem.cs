/*
 * Reacts to a PauseGame command by replacing the gameState GamePaused component with the command's
 * silent value. It then marks the command Processed so it is destroyed at cleanup.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PauseGameCommandSystem : ReactiveSystem<CommandEntity>
{

    readonly Contexts _contexts;

    public PauseGameCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.PauseGame);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.hasPauseGame;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        // Exactly one PauseGame command is expected for each execution.
        var commandEntity = entities.SingleEntity();
        _contexts.gameState.ReplaceGamePaused(commandEntity.pauseGame.silent);
        commandEntity.isProcessed = true;
    }


}
