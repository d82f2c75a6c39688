using System.Collections.Generic;
using Entitas;

/// <summary>
/// Ends the round when no piece has a piece of equal score among its eight neighbours; otherwise
/// the board waits for the next link.
/// </summary>
public sealed class GameOverSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;
    readonly IGroup<GameEntity> _pieces;

    public GameOverSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
        _pieces = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Piece, GameMatcher.PieceScore, GameMatcher.PositionX, GameMatcher.PositionY).NoneOf(GameMatcher.Destroyed));
    }

    static EntityService entityService { get { return GameServices.entityService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.CheckGameOver);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isCheckGameOver;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        _contexts.gameState.isCheckGameOver = false;
        var pieces = _pieces.GetEntities();
        foreach (var piece in pieces) {
            foreach (var neighbour in entityService.GetConnections8(piece).entities) {
                if (neighbour.pieceScore.value == piece.pieceScore.value) {
                    _contexts.gameState.isWaitingForUserInput = true;
                    return;
                }
            }
        }

        foreach (var piece in pieces) {
            piece.isGameOverExplode = true;
        }
        _contexts.gameState.isRoundStarted = false;
        // A finished board is not restored by the next round.
        userDataService.saveGame = string.Empty;
        // Cleared first, so every game over raises the event.
        _contexts.gameState.isGameOver = false;
        _contexts.gameState.isGameOver = true;
    }
}
