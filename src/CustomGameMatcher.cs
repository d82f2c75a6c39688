/*
 * Supplies a cached Entitas matcher for piece entities, meaning entities that carry Piece,
 * PieceScore, PositionX and PositionY together.
 */
using Entitas;

public sealed class CustomGameMatcher
{
    static IMatcher<GameEntity> _matcherPiece;

    public static IMatcher<GameEntity> Piece
    {
        get
        {
            // The matcher is built on first access and reused afterwards. Setting componentNames
            // gives it readable component names instead of bare indices.
            if (_matcherPiece == null)
            {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Piece,
                                                                             GameComponentsLookup.PieceScore,
                                                                             GameComponentsLookup.PositionX,
                                                                             GameComponentsLookup.PositionY);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPiece = matcher;
            }

            return _matcherPiece;
        }
    }
}
