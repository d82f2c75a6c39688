/*
 * Three cleanup systems each watch a game-context group keyed by one component and destroy every
 * entity in it whenever Cleanup runs, so collision proxies, damage proxies and destroyed entities
 * are removed in that step.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyCollisionProxyGameSystem : ICleanupSystem {
    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity> _buffer = new List<GameEntity>();

	public DestroyCollisionProxyGameSystem(Contexts contexts) {
		_group = contexts.game.GetGroup(GameMatcher.CollisionProxy);
	}

	public void Cleanup() {
		// GetEntities copies the group into the reused buffer, so destroying entities, which drops
		// them from the live group, cannot disturb the loop.
		foreach(var entity in _group.GetEntities(_buffer))
			entity.Destroy();
	}
}

public sealed class DestroyDamageProxyGameSystem : ICleanupSystem {
    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity> _buffer = new List<GameEntity>();

	public DestroyDamageProxyGameSystem(Contexts contexts) {
		_group = contexts.game.GetGroup(GameMatcher.DamageProxy);
	}

	public void Cleanup() {
		foreach(var entity in _group.GetEntities(_buffer))
			entity.Destroy();
	}
}

public sealed class DestroyDestroyedGameSystem : ICleanupSystem {
    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity> _buffer = new List<GameEntity>();

	public DestroyDestroyedGameSystem(Contexts contexts) {
		_group = contexts.game.GetGroup(GameMatcher.Destroyed);
	}

	public void Cleanup() {
		foreach(var entity in _group.GetEntities(_buffer))
			entity.Destroy();
	}
}
