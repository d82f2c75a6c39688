/*
 * Clears the Merged flag from each flagged game entity during cleanup.
 */
using System.Collections.Generic;
using Entitas;

sealed public class RemoveMergedGameSystem : ICleanupSystem {

	readonly IGroup<GameEntity> _group;
	readonly List<GameEntity> _buffer = new List<GameEntity>();

	public RemoveMergedGameSystem(Contexts contexts) {
		_group = contexts.game.GetGroup(GameMatcher.Merged);
	}

	public void Cleanup() {
		// Snapshot into the reused buffer, because clearing the flag removes entities from the
		// group mid-loop.
		foreach (var e in _group.GetEntities(_buffer)) {
			e.isMerged = false;
		}
	}
}
