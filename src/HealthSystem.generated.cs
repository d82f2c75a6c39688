/*
 * Reactive system that flags a game entity as destroyed whenever its Health component is added or
 * replaced with a value of zero or below.
 */
using Entitas;

public sealed class HealthSystem :  Entitas.ReactiveSystem<GameEntity> {

    public HealthSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Health);
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasHealth && !(entity.health.value > 0);
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
			// Only sets the flag; removing the entity is left to whatever handles isDestroyed.
			e.isDestroyed = true;
        }
    }
}
