/*
 * Destroys each gameState entity holding MatchProxy when Cleanup runs. The entities are first
 * copied into a reused buffer, so destroying them doesn't change the group being looped over.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyMatchProxyGameStateSystem : ICleanupSystem {

    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();
    readonly IGroup<GameStateEntity> _group;

    public DestroyMatchProxyGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.MatchProxy);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
