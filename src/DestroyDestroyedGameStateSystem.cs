/*
 * Destroys each gameState entity holding Destroyed when Cleanup runs. The entities are first
 * copied into a reused buffer, so destroying them doesn't change the group being looped over.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyDestroyedGameStateSystem : ICleanupSystem {

    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();
    readonly IGroup<GameStateEntity> _group;

    public DestroyDestroyedGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.Destroyed);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
