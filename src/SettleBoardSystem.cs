using System.Collections.Generic;
using Entitas;

/// <summary>
/// After a merge, pieces above a gap drop into it and the empty cells on top are refilled; the
/// move is counted and the board is checked. On a tutorial board the step passes instead.
/// </summary>
public sealed class SettleBoardSystem : ReactiveSystem<GameEntity> {
    readonly Contexts _contexts;

    public SettleBoardSystem(Contexts contexts) : base(contexts.game) {
        _contexts = contexts;
    }

    static ConfigService configService { get { return AppServices.configService; } }
    static EntityService entityService { get { return GameServices.entityService; } }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Merged);
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isMerged;
    }

    protected override void Execute(List<GameEntity> entities) {
        var gameState = _contexts.gameState;
        if (gameState.isRequestNextTutorialStep) {
            // Tutorial boards are not refilled: the step is cleared and the next one is built.
            var step = gameState.currentTutorialStep.value;
            configService.gameConfig.tutorialSteps[step].Cleanup(true);
            gameState.isRequestNextTutorialStep = false;
            gameState.ReplaceCurrentTutorialStep(step + 1);
            return;
        }

        var board = gameState.board;
        for (var x = 0; x < board.x; x++) {
            // The column list holds the live pieces sorted by row, so its index is the row each
            // piece drops to.
            var column = _contexts.game.GetPiecesWithPositionX(x).ToArray();
            for (var y = 0; y < column.Length; y++) {
                if (column[y].positionY.value != y) {
                    column[y].ReplacePositionY(y);
                }
            }
            for (var y = column.Length; y < board.y; y++) {
                entityService.CreatePiece(x, y).isRefilled = true;
            }
        }

        gameState.ReplaceMovesCount(gameState.movesCount.value + 1);
        gameState.isCheckGameOver = true;
    }
}
