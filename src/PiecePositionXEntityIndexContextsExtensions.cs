using Entitas;

public static class PiecePositionXEntityIndexContextsExtensions {

	/// <summary>
	/// The index is looked up by its name string, which must match the name given in the
	/// PiecePositionXEntityIndex constructor.
	/// </summary>
	public static System.Collections.Generic.List<GameEntity> GetPiecesWithPositionX(this GameContext context, int value) {
        return ((PiecePositionXEntityIndex)context.GetEntityIndex("PiecePositionXEntityIndex")).GetPiecesWithPositionX(value);
	}
}
