/*
 * Destroys each gameState entity holding ShuffleBoostNoAdAvailable when Cleanup runs. Copying the
 * group into the reused buffer first lets entities be destroyed while the group shrinks.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyShuffleBoostNoAdAvailableGameStateSystem : ICleanupSystem {

    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();
    readonly IGroup<GameStateEntity> _group;

    public DestroyShuffleBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.ShuffleBoostNoAdAvailable);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
