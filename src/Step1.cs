/*
 * Second tutorial step: a two-row board that, like Step0, passes when exactly five pieces are
 * linked and is cleared the same way.
 */
using System.Numerics;

public class Step1 : ITutorialStep {
    public Step1() {
    }

    private static EntityService entityService {
        get { return GameServices.entityService;}
    }

    public void CreateBoard() {
        Contexts.sharedInstance.gameState.ReplaceBoard(5, 2);
        // Row 0 holds 8, 8, 2, 8, 8 and row 1 holds 2, 2, 4, 2, 2.
        entityService.CreatePiece(0, 0, new BigInteger(8)).isRefilled = true;
        entityService.CreatePiece(1, 0, new BigInteger(8)).isRefilled = true;
        entityService.CreatePiece(2, 0, new BigInteger(2)).isRefilled = true;
        entityService.CreatePiece(3, 0, new BigInteger(8)).isRefilled = true;
        entityService.CreatePiece(4, 0, new BigInteger(8)).isRefilled = true;
        entityService.CreatePiece(0, 1, new BigInteger(2)).isRefilled = true;
        entityService.CreatePiece(1, 1, new BigInteger(2)).isRefilled = true;
        entityService.CreatePiece(2, 1, new BigInteger(4)).isRefilled = true;
        entityService.CreatePiece(3, 1, new BigInteger(2)).isRefilled = true;
        entityService.CreatePiece(4, 1, new BigInteger(2)).isRefilled = true;
    }

    /// <summary>
    /// Only the number of linked pieces is counted, so any five-piece link passes, whichever pieces
    /// or values it includes.
    /// </summary>
    public bool VerifyCorrectInput() {
        return Contexts.sharedInstance.game.GetGroup(GameMatcher.Linked).count == 5;
    }

    public void Cleanup(bool didPass)
    {
        foreach (var piece in Contexts.sharedInstance.game.GetGroup(GameMatcher.Piece)) {
            piece.isDisappear = didPass;
            piece.isDestroyed = true;
        }
    }
}
