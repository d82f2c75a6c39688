/*
 * Reactive Entitas system that, for each game entity given or re-given a DamageProxy, finds the
 * target entity by id and lowers its health by the proxy's damage.
 */
using Entitas;

public sealed class ApplyDamageSystem :  Entitas.ReactiveSystem<GameEntity> {
	readonly Contexts _contexts;
    public ApplyDamageSystem(Contexts contexts) : base(contexts.game) {
        _contexts = contexts;
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.DamageProxy);
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasDamageProxy;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
			var damageProxy = e.damageProxy;
			var target = _contexts.game.GetEntityWithId(damageProxy.target);
			// ReplaceHealth fires Health collectors, so HealthSystem reacts to the new value in
			// turn.
			target.ReplaceHealth(target.health.value - damageProxy.damage);
        }
    }
}
