/*
 * Reacts when the current tutorial step index is set or replaced. It builds that step's board
 * while steps remain; past the last step, it finishes the tutorial.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TutorialStepSystem : ReactiveSystem<GameStateEntity> {
    private readonly Contexts _contexts;
    public TutorialStepSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    private static ConfigService configService {
        get { return AppServices.configService;}
    }

    private static UserDataService userDataService {
        get { return AppServices.userDataService;}
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.CurrentTutorialStep);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasCurrentTutorialStep;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var e = entities.SingleEntity();
        var tutorialStep = e.currentTutorialStep.value;
        // With the two steps UnityGameConfig defines, index 0 or 1 builds a board and index 2
        // takes the completion branch.
        if (tutorialStep < configService.gameConfig.tutorialSteps.Length)
        {
            configService.gameConfig.tutorialSteps[tutorialStep].CreateBoard();
        }
        else
        {
            // Setting the flag notifies the listeners registered by SyncTutorialCompleteSystem and
            // TutorialTrackingSystem. The saved game is cleared and a cleanup of the previous
            // round is queued.
            _contexts.gameState.isTutorialComplete = true;
            userDataService.saveGame = string.Empty;
            _contexts.inputAction.CreateCleanupPreviousRound();
        }
    }
}
