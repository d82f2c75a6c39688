/*
 * Reacts to a restart-round command entity. It clears the stored save string, records the restart
 * with the tracking service, and asks the input-action context to create a cleanup of the previous
 * round. Finally it marks the command processed.
 */
using DG.Tweening;
using UnityEngine;
using Entitas;
using System.Collections.Generic;

public sealed class RestartRoundCommandSystem : ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;

    public RestartRoundCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.RestartRound);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isRestartRound;
    }

    protected override void Execute(List<CommandEntity> entities) {
        // SingleEntity assumes the collector gathered exactly one restart command.
        var commandEntity = entities.SingleEntity();

        // A restart starts a new board, so the saved one is not restored.
        AppServices.userDataService.saveGame = string.Empty;
        AppServices.trackingService.TrackRestart();
        _contexts.inputAction.CreateCleanupPreviousRound();
        
        commandEntity.isProcessed = true;
    }
}
