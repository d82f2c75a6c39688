/*
 * When hint activation is removed, clears the hint flag from every hinted piece.
 */
using System.Collections.Generic;
using Entitas;

namespace Match_n_Tile {
    public class RemoveHintsSystem : ReactiveSystem<GameStateEntity> {
        readonly IGroup<GameEntity> _hints;

        List<GameEntity> _buffer = new List<GameEntity>();
        
        public RemoveHintsSystem(Contexts contexts) : base(contexts.gameState) {
            _hints = contexts.game.GetGroup(GameMatcher.Hint);
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
            return context.CreateCollector(GameStateMatcher.HintActivated.Removed());
        }

        protected override bool Filter(GameStateEntity entity) {
            return !entity.isHintActivated;
        }

        protected override void Execute(List<GameStateEntity> entities) {
            // The group is copied into the reused buffer first, because clearing the flag removes
            // each entity from the group while the loop iterates over it.
            foreach (var hint in _hints.GetEntities(_buffer)) {
                hint.isHint = false;
            }
        }
    }
}
