/*
 * Turns hint activation on once the game-state timer reaches the configured hint delay while the
 * game is waiting for input. It runs whenever the timer component is added or replaced, and
 * SingleEntity requires exactly one collected entity.
 */
using System.Collections.Generic;
using Entitas;

namespace Match_n_Tile {
	public class StartHintSystem : ReactiveSystem<GameStateEntity>
	{
		static ConfigService configService => AppServices.configService;
		
		readonly Contexts _contexts;
		
		public StartHintSystem(Contexts contexts) : base(contexts.gameState)
		{
			_contexts = contexts;
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Timer);
		}

		protected override bool Filter( GameStateEntity entity )
		{
			return entity.isWaitingForUserInput && entity.hasTimer;
		}

		protected override void Execute( List<GameStateEntity> entities )
		{
			TimerComponent timer = entities.SingleEntity().timer;

			if ( timer.value >= configService.gameConfig.hintDelay )
			{
				_contexts.gameState.isHintActivated = true;
			}
		}
	}
}
