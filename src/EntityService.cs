/*
 * Creates piece entities on the board and finds a piece's neighbours by grid position. A new
 * piece's score starts from a random spawn value picked by the game random service and is doubled
 * once per score boost stored in the game state. Neighbour lookups read the board size from the
 * game state, treat y + 1 as the row above, and return null for cells off the board. The
 * PieceConnection structs then collect the non-null neighbours into arrays.
 */
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

public class EntityService
{
    static int fakeScoreIndex = 0;

    readonly Contexts _contexts;
    readonly RandomService _gameRandomService;
    List<GameEntity>[] _grid;

    static ConfigService configService => AppServices.configService;

    /// <summary>
    /// Built on first access with one list per column, where index x holds the result of
    /// GetPiecesWithPositionX(x), and reused after that.
    /// </summary>
    public List<GameEntity>[] grid
    {
        get
        {
            if (_grid == null)
            {
                var board = _contexts.gameState.board;

                _grid = new List<GameEntity>[board.x];
                for (int i = 0; i < board.x; i++)
                {
                    _grid[i] = _contexts.game.GetPiecesWithPositionX(i);
                }
            }

            return _grid;
        }
    }

    public EntityService(Contexts contexts, RandomService gameRandomService)
    {
        _contexts = contexts;
        _gameRandomService = gameRandomService;
    }

    public GameEntity CreatePiece(int x, int y)
    {
        // Start with a random value
        var score = (BigInteger)_gameRandomService.Element(configService.gameConfig.spawnScores);

        // Each boost doubles the score: a spawn value of 2 with 3 boosts goes 2, 4, 8, 16, ending
        // at 16.
        for (var i = 0; i < _contexts.gameState.pieceScoreBoosts.value; i++)
        {
            score *= 2;
        }

        return CreatePiece(x, y, score);
    }

    /// <summary>
    /// Creates an entity flagged as a piece, with its position, its score and the "Piece" asset
    /// name. Callers that choose the score themselves use this overload.
    /// </summary>
    public GameEntity CreatePiece(int x, int y, BigInteger score)
    {
        var e = _contexts.game.CreateEntity();
        e.isPiece = true;
        e.AddPositionX(x);
        e.AddPositionY(y);
        e.AddPieceScore(score);
        e.AddAsset("Piece");
        return e;
    }

    public PieceConnection4 GetConnections4(GameEntity entity)
    {
        var con = new PieceConnection4();

        var x = entity.positionX.value;
        var y = entity.positionY.value;

        con.left = getConnectionAt(x - 1, y);
        con.right = getConnectionAt(x + 1, y);
        // Top is y + 1 and bottom is y - 1, so rows count upward. A piece at (0, 0) gets null for
        // left and bottom.
        con.top = getConnectionAt(x, y + 1);
        con.bottom = getConnectionAt(x, y - 1);

        return con;
    }

    public PieceConnection8 GetConnections8(GameEntity entity)
    {
        var con = new PieceConnection8();

        var x = entity.positionX.value;
        var y = entity.positionY.value;

        con.topLeft = getConnectionAt(x - 1, y + 1);
        con.top = getConnectionAt(x, y + 1);
        con.topRight = getConnectionAt(x + 1, y + 1);
        con.left = getConnectionAt(x - 1, y);
        con.right = getConnectionAt(x + 1, y);
        con.bottomLeft = getConnectionAt(x - 1, y - 1);
        con.bottom = getConnectionAt(x, y - 1);
        con.bottomRight = getConnectionAt(x + 1, y - 1);

        return con;
    }

    GameEntity getConnectionAt(int x, int y)
    {
        var board = _contexts.gameState.board;
        // The bounds check comes first, so a position outside 0..board.x-1 or 0..board.y-1 never
        // reaches the position index and yields null.
        var isOnBoard = x >= 0 && x < board.x && y >= 0 && y < board.y;
        return isOnBoard ? _contexts.game.GetEntityWithPosition(x, y) : null;
    }
}

public struct PieceConnection4
{
    static readonly List<GameEntity> _buffer = new List<GameEntity>(4);

    public GameEntity top;
    public GameEntity left;
    public GameEntity right;
    public GameEntity bottom;

    public GameEntity[] entities
    {
        get
        {
            // The static buffer is shared by all values of this struct. It is cleared and refilled
            // in top, left, right, bottom order, and ToArray returns a separate array so later
            // calls don't change it.
            _buffer.Clear();
            if (top != null)
                _buffer.Add(top);
            if (left != null)
                _buffer.Add(left);
            if (right != null)
                _buffer.Add(right);
            if (bottom != null)
                _buffer.Add(bottom);
            return _buffer.ToArray();
        }
    }
}

public struct PieceConnection8
{
    static readonly List<GameEntity> _buffer = new List<GameEntity>(8);

    public GameEntity topLeft;
    public GameEntity top;
    public GameEntity topRight;
    public GameEntity left;
    public GameEntity right;
    public GameEntity bottomLeft;
    public GameEntity bottom;
    public GameEntity bottomRight;

    public GameEntity[] entities
    {
        get
        {
            // Same scheme as PieceConnection4: the top row left to right, then left and right,
            // then the bottom row.
            _buffer.Clear();
            if (topLeft != null)
                _buffer.Add(topLeft);
            if (top != null)
                _buffer.Add(top);
            if (topRight != null)
                _buffer.Add(topRight);
            if (left != null)
                _buffer.Add(left);
            if (right != null)
                _buffer.Add(right);
            if (bottomLeft != null)
                _buffer.Add(bottomLeft);
            if (bottom != null)
                _buffer.Add(bottom);
            if (bottomRight != null)
                _buffer.Add(bottomRight);
            return _buffer.ToArray();
        }
    }
}
