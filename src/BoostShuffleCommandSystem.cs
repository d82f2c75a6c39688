/*
 * Executes a shuffle boost command. It spends a purchased boost if the player holds one; otherwise
 * it shows a rewarded video and shuffles only if the reward is granted, and it raises the no-ad
 * flag when the video is unavailable or fails. The shuffle waits 0.5 s, strips the positions from
 * all pieces, then reassigns positions by score group. The boost is blocked with a cooldown as
 * soon as the shuffle is scheduled, and the command is marked processed whatever the ad outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Entitas;
using UnityEngine;

public sealed class BoostShuffleCommandSystem : ReactiveSystem<CommandEntity>
{
    private readonly Contexts _contexts;
    /// <summary>
    /// Buffer reused by GetEntities, so a new list is not allocated for each shuffle.
    /// </summary>
    private readonly List<GameEntity> _pieceBuffer = new List<GameEntity>();
    private static ConfigService configService => AppServices.configService;
    private static AdService adService => AppServices.adService;
    private static RandomService gameRandomService => AppServices.gameRandomService;

    public BoostShuffleCommandSystem(Contexts contexts) : base(contexts.command)
    {
        _contexts = contexts;
    }

    protected override void Execute(List<CommandEntity> entities)
    {
        // Purchased boosts are used before ads. The count is decremented after the shuffle is
        // scheduled, and ReplacePurchasedBoosts raises the event that swaps the button sprites.
        if (_contexts.gameState.purchasedBoosts.value > 0)
        {
            boostShuffle();
            _contexts.gameState.ReplacePurchasedBoosts(_contexts.gameState.purchasedBoosts.value - 1);
        }
        else
        {
            // The reward callback may run later; the no-ad flag is what makes the shuffle button
            // show its no-ads popup.
            adService.ShowRewardedVideo(receivedReward =>
            {
                if (receivedReward)
                {
                    boostShuffle();
                }
            }, onRewardedVideoNotAvailable: () =>
            {
                _contexts.gameState.isShuffleBoostNoAdAvailable = true;
            }, onRewardedVideoFailed: () =>
            {
                _contexts.gameState.isShuffleBoostNoAdAvailable = true;
            });
        }
        
        // SingleEntity expects exactly one collected command.
        entities.SingleEntity().isProcessed = true;
    }
    
    private void boostShuffle()
    {
        // Positions change after half a second, but blockBoost runs right away, so a second press
        // during the delay fails input validation.
        DOTween.Sequence()
            .AppendInterval(0.5f)
            .AppendCallback(applyBoost)
            .Play();
        blockBoost();
    }

    private void applyBoost()
    {
        var group = _contexts.game.GetGroup(CustomGameMatcher.Piece);
        foreach (var piece in group.GetEntities(_pieceBuffer))
        {
            // Positions are removed first because clusterShuffle uses Add, which needs the
            // components to be absent.
            piece.RemovePositionX();
            piece.RemovePositionY();
        }
        clusterShuffle(_pieceBuffer);
    }

    private void clusterShuffle(List<GameEntity> pieces)
    {
        // Groups pieces by score and orders the groups by size, largest first.
        var group = pieces.GroupBy(e => e.pieceScore.value)
            .OrderByDescending(g => g.Count())
            .ToArray();

        var boardWidth = configService.gameConfig.boardWidth;
        var boardHeight = configService.gameConfig.boardHeight;
        var piecesCount = pieces.Count;
        
        var largestGroupPieces = group.First().ToArray();
        var availablePositions = new List<Vector2Int>();
        for (var i = 0; i < piecesCount; i++)
        {
            // Candidate cells are the first piecesCount cells in row-major order. Example: width 5
            // and 12 pieces give (0,0) to (4,0), (0,1) to (4,1), then (0,2) and (1,2).
            availablePositions.Add(new Vector2Int(i % boardWidth, i / boardWidth));
        }

        // The largest group is packed into a square block near the board centre. Example: 7 pieces
        // give a side of ceil(2.65) = 3; on an 8x8 board the block starts at (3,3) and fills x
        // 3..5 on rows 3 and 4, plus (3,5).
        var itemsPerSide = (int) Math.Ceiling(Math.Sqrt(largestGroupPieces.Length));
        var center = new Vector2Int(boardWidth / 2 - itemsPerSide / 2, boardHeight / 2 - itemsPerSide / 2);

        for (var i = 0; i < largestGroupPieces.Length; i++)
        {
            var piece = largestGroupPieces[i];
            var x = i % itemsPerSide + center.x;
            var y = i / itemsPerSide + center.y;
            piece.AddPositionX(x);
            piece.AddPositionY(y);
            // Remove takes the cell out of the candidates if it is present; a cell that is not in
            // the list removes nothing.
            availablePositions.Remove(new Vector2Int(x, y));
        }

        // Sorts the remaining cells into a snake path: row by row, left to right on even rows and
        // right to left on odd rows. Example: row 1 at width 5 runs x 4, 3, 2, 1, 0.
        availablePositions.Sort((v1, v2) =>
        {
            if (v1.y != v2.y)
            {
                return v1.y - v2.y;
            }

            return v1.y % 2 == 0 ? v1.x - v2.x : v2.x - v1.x;
        });
        
        // The other groups go in descending score order, so higher scores take earlier cells on
        // the snake.
        group = group
            .Skip(1)
            .OrderByDescending(g => g.Key)
            .ToArray();

        for (var i = 0; i < group.Length; i++)
        {
            var entities = group[i];
            foreach (var entity in entities)
            {
                // Every piece consumes the head of the snake list.
                var position = availablePositions.First();
                entity.AddPositionX(position.x);
                entity.AddPositionY(position.y);
                availablePositions.RemoveAt(0);
            }
        }
    }
    
    /// <summary>
    /// Lays pieces out in array order along a snake path. Example: width 5 and i = 6 give row 1 and
    /// column 1, and because the row is odd the column is reversed to 5 - 1 - 1 = 3.
    /// </summary>
    private void snakeShuffle(GameEntity[] orderedPieces)
    {
        for (var i = 0; i < orderedPieces.Length; i++)
        {
            var piece = orderedPieces[i];
            var rowNumber = i / configService.gameConfig.boardWidth;
           
            var newPosition = i % configService.gameConfig.boardWidth;
            if (rowNumber % 2 != 0)
            {
                newPosition = configService.gameConfig.boardWidth - 1 - newPosition;
            }
           
            piece.AddPositionX(newPosition);
            piece.AddPositionY(rowNumber);
        }
    }

    private void blockBoost()
    {
        // Reads the count before Execute decrements it. With 1 purchased boost the cooldown is 30;
        // on the ad path the count is 0, so the configured cooldown applies.
        var cooldown = _contexts.gameState.purchasedBoosts.value == 0
            ? configService.gameConfig.shuffleBoostCooldown
            : 30;
        // The flag is set first so the unique block entity exists. The button hooks its cooldown
        // listener onto that entity, and the cooldown starts full with autoDestroy set.
        _contexts.gameState.isBlockShuffleBoost = true;
        _contexts.gameState.blockShuffleBoostEntity.AddCooldown(cooldown, cooldown, true);
    }

    protected override ICollector<CommandEntity> GetTrigger(IContext<CommandEntity> context)
    {
        return context.CreateCollector(CommandMatcher.BoostShuffle);
    }

    protected override bool Filter(CommandEntity entity)
    {
        return entity.isBoostShuffle;
    }
}
