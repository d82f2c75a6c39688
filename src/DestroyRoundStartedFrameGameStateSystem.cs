/*
 * Destroys each gameState entity holding RoundStartedFrame when Cleanup runs. The group is copied
 * into a reused buffer first, so destroying entities mid-loop is sound.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyRoundStartedFrameGameStateSystem : ICleanupSystem {

    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();
    readonly IGroup<GameStateEntity> _group;

    public DestroyRoundStartedFrameGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.RoundStartedFrame);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
