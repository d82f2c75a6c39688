/*
 * When the game stops waiting for user input, turns hint activation off, which triggers
 * RemoveHintsSystem to clear the marked pieces. The filter checks that the flag is still absent
 * when the system runs.
 */
using System.Collections.Generic;
using Entitas;

namespace Match_n_Tile {

	public class ResetHintSystem : ReactiveSystem<GameStateEntity>
	{
		readonly Contexts _contexts;
		
		public ResetHintSystem(Contexts contexts) : base(contexts.gameState)
		{
			_contexts = contexts;
		}

		protected override ICollector<GameStateEntity> GetTrigger( IContext<GameStateEntity> context )
		{
			return context.CreateCollector( GameStateMatcher.WaitingForUserInput.Removed() );
		}

		protected override bool Filter( GameStateEntity entity )
		{
			return !entity.isWaitingForUserInput;
		}

		protected override void Execute( List<GameStateEntity> entities )
		{
			_contexts.gameState.isHintActivated = false;
		}
	}
}
