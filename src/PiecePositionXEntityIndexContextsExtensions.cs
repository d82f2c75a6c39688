/*
 * Lookups over the PiecePositionX index, by column and by cell.
 */
using Entitas;

public static class PiecePositionXEntityIndexContextsExtensions {

	public static System.Collections.Generic.List<GameEntity> GetPiecesWithPositionX(this GameContext context, int value) {
        return ((PiecePositionXEntityIndex)context.GetEntityIndex("PiecePositionXEntityIndex")).GetPiecesWithPositionX(value);
	}

	/// <summary>
	/// Returns null when x is off the board or no piece in column x has PositionY y; for example, x
	/// = -1 gives null without touching the index.
	/// </summary>
	public static GameEntity GetEntityWithPosition(this GameContext context, int x, int y) {
        return x < 0 || x >= AppServices.configService.gameConfig.boardWidth ? null
            : context.GetPiecesWithPositionX(x).Find(e => e.positionY.value == y);
	}
}
