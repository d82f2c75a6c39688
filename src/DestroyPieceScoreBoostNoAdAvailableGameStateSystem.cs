/*
 * Destroys each gameState entity holding PieceScoreBoostNoAdAvailable when Cleanup runs. Copying
 * the group into the reused buffer first lets entities be destroyed while the group shrinks.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyPieceScoreBoostNoAdAvailableGameStateSystem : ICleanupSystem {

    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();
    readonly IGroup<GameStateEntity> _group;

    public DestroyPieceScoreBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostNoAdAvailable);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
