/*
 * Destroys each gameState entity holding ScoreMultiplierBoostNoAdAvailable when Cleanup runs.
 * Copying the group into the reused buffer first lets entities be destroyed while the group
 * shrinks.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyScoreMultiplierBoostNoAdAvailableGameStateSystem : ICleanupSystem {

    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();
    readonly IGroup<GameStateEntity> _group;

    public DestroyScoreMultiplierBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierBoostNoAdAvailable);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
