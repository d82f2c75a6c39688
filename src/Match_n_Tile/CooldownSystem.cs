/*
 * On each tick, counts every cooldown entity down by one and flags auto-destroying ones for
 * destruction once they reach zero or below. The collected tick entities are never read; their
 * arrival only triggers the pass.
 */
using System.Collections.Generic;
using Entitas;

namespace Match_n_Tile {
    
    public sealed class CooldownSystem : ReactiveSystem<GameStateEntity> {
        
        readonly IGroup<GameStateEntity> _cooldowns;
        
        public CooldownSystem(Contexts contexts) : base(contexts.gameState) {
            _cooldowns = contexts.gameState.GetGroup(GameStateMatcher.Cooldown);
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Tick);
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasTick;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var cooldownEntity in _cooldowns)
            {
                CooldownComponent cooldown = cooldownEntity.cooldown;

                var newValue = cooldown.value - 1;
                // Replacing the component lets Entitas observe the change; cooldowns without
                // auto-destroy keep counting below zero.
                cooldownEntity.ReplaceCooldown(newValue, cooldown.startValue, cooldown.autoDestroy);

                if (cooldown.autoDestroy && newValue <= 0)
                {
                    cooldownEntity.isDestroyed = true;
                }
            }
        }
    }
}
