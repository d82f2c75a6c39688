/*
 * Reacts to a resume-game command by setting Unity's time scale back to 1 so scaled time advances
 * again. It then removes the game-paused state and marks the command processed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ResumeGameCommandSystem : ReactiveSystem<CommandEntity> {
	readonly Contexts _contexts;

	public ResumeGameCommandSystem(Contexts contexts) : base(contexts.command) {
		_contexts = contexts;
	}

	protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
		return context.CreateCollector(CommandMatcher.ResumeGame);
	}

	protected override bool Filter(CommandEntity entity) {
		return entity.isResumeGame;
	}

	protected override void Execute(List<CommandEntity> entities) {
		var commandEntity = entities.SingleEntity();

		Time.timeScale = 1f;

		_contexts.gameState.RemoveGamePaused();
		
		commandEntity.isProcessed = true;
	}
}
