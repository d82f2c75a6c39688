/*
 * First tutorial step: a single row of five pieces, each valued 2, at (0,0) through (4,0). The
 * step passes when exactly five pieces are linked, which here is the whole row.
 */
using System.Numerics;

public class Step0 : ITutorialStep {
    public Step0() {
    }

    private static EntityService entityService {
        get { return GameServices.entityService;}
    }

    public void CreateBoard() {
        Contexts.sharedInstance.gameState.ReplaceBoard(5, 1);
        entityService.CreatePiece(0, 0, new BigInteger(2)).isRefilled = true;
        entityService.CreatePiece(1, 0, new BigInteger(2)).isRefilled = true;
        entityService.CreatePiece(2, 0, new BigInteger(2)).isRefilled = true;
        entityService.CreatePiece(3, 0, new BigInteger(2)).isRefilled = true;
        entityService.CreatePiece(4, 0, new BigInteger(2)).isRefilled = true;
    }

    public bool VerifyCorrectInput() {
        return Contexts.sharedInstance.game.GetGroup(GameMatcher.Linked).count == 5;
    }

    /// <summary>
    /// Every piece is destroyed either way; didPass only decides whether the pieces are also
    /// flagged to disappear.
    /// </summary>
    public void Cleanup(bool didPass)
    {
        foreach (var piece in Contexts.sharedInstance.game.GetGroup(GameMatcher.Piece)) {
            piece.isDisappear = didPass;
            piece.isDestroyed = true;
        }
    }
}
