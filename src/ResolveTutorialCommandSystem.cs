/*
 * Judges the player's move in the current tutorial step when a ResolveTutorial command arrives. A
 * correct move raises the next-step request and queues a board resolve. A wrong move clears the
 * board and rebuilds the same step.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResolveTutorialCommandSystem : ReactiveSystem<CommandEntity> {
    readonly Contexts _contexts;

    public ResolveTutorialCommandSystem(Contexts contexts) : base(contexts.command) {
        _contexts = contexts;
    }

    private static ConfigService configService {
        get { return AppServices.configService;}
    }

    protected override void Execute(List<CommandEntity> entities) {
        var e = entities.SingleEntity();
        var currentTutorialStep = _contexts.gameState.currentTutorialStep.value;

        var tutorialStep = configService.gameConfig.tutorialSteps[currentTutorialStep];
        if (tutorialStep.VerifyCorrectInput())
        {
            _contexts.gameState.isRequestNextTutorialStep = true;
            _contexts.inputAction.CreateResolveBoard();
        }
        else
        {
            // Passing false destroys the pieces without flagging them to disappear.
            tutorialStep.Cleanup(false);
            // Replacing the step with the same index re-triggers TutorialStepSystem's collector,
            // which calls CreateBoard again for this step. Any link score in progress is dropped.
            _contexts.gameState.ReplaceCurrentTutorialStep(currentTutorialStep);
            if(_contexts.gameState.hasCurrentLinkScore) _contexts.gameState.RemoveCurrentLinkScore();
        }

        e.isProcessed = true;            
    }
    
    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context) {
        return context.CreateCollector(CommandMatcher.ResolveTutorial);
    }

    protected override bool Filter(CommandEntity entity) {
        return entity.isResolveTutorial;
    }
}
