/*
 * When hint activation is set and the tutorial is complete, finds groups of pieces with equal
 * scores that touch, including diagonally, and marks the largest group as a hint, but only when
 * few groups remain. Execute lays the pieces into a board array sized by the config and
 * flood-fills connected equal scores using a shared visited grid. It then drops single pieces and
 * sorts the groups by size.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

namespace Match_n_Tile {
    public class AddHintToPiecesSystem : ReactiveSystem<GameStateEntity> {
        readonly IGroup<GameEntity> _pieces;
        Contexts _contexts;

        static ConfigService configService => AppServices.configService;
        
        public AddHintToPiecesSystem(Contexts contexts) : base(contexts.gameState) {
            _contexts = contexts;
            _pieces = contexts.game.GetGroup(GameMatcher.Piece);
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
            return context.CreateCollector(GameStateMatcher.HintActivated);
        }

        protected override bool Filter(GameStateEntity entity) {
            return entity.isHintActivated;
        }

        protected override void Execute(List<GameStateEntity> entities) {
            if (!_contexts.gameState.isTutorialComplete) {
                return;
            }
            
            var groups = createMatchingGroups()
                .Where(group => group.Count > 1) // ignore individual pieces
                .OrderByDescending(group => group.Count)
                .ToArray();

            // Hints appear only when exactly one group of two or three pieces remains, or exactly
            // two groups with at most five pieces together; e.g. groups of 3 and 2 qualify, but 3
            // and 3 do not.
            var single = groups.Length == 1 && groups[0].Count <= 3;
            var dual = groups.Length == 2 && groups.Sum(g => g.Count) <= 5;
            
            if (single || dual) {
                // After the descending sort the first group is the largest; a tie keeps the group
                // found first in the x-then-y scan.
                var bestGroup = groups[0];

                foreach (var entity in bestGroup) {
                    entity.isHint = true;
                }
            }
        }

        private List<List<GameEntity>> createMatchingGroups() {
            GameEntity[] entities = _pieces.GetEntities();
            GameEntity[,] board = GetPiecesAsArray2D(entities);

            var width = board.GetLength(0);
            var height = board.GetLength(1);

            // Shared across all flood fills, so each piece lands in at most one group.
            var visitedPositions = new bool[width, height];
            var result = new List<List<GameEntity>>();

            for (var x = 0; x < width; x++) {
                for (var y = 0; y < height; y++) {
                    if (visitedPositions[x, y]) {
                        continue;
                    }

                    var piece = board[x, y];
                    if (piece == null) {
                        continue;
                    }
                                     

                    var group = new List<GameEntity>();
                    collectGroup(x, y, piece.pieceScore.value, group, board, visitedPositions);
                    result.Add(group);
                }
            }

            return result;
        }

        /// <summary>
        /// Recursive flood fill over the eight neighbours. A cell is marked visited only when it
        /// matches, so a non-matching neighbour can still start or join another group later.
        /// </summary>
        private void collectGroup(int x, int y, System.Numerics.BigInteger value, List<GameEntity> group, GameEntity[,] board,
            bool[,] visitedPositions) {
            
            GameEntity entity = board[x, y];
            if (entity == null) {
                return;
            }
            
            // if the piece doesn't match
            if (entity.pieceScore.value != value) {
                return;
            }
            
            group.Add(entity);
            visitedPositions[x, y] = true;
            
            // The loop also visits the cell itself, which is skipped because it was just marked
            // visited.
            for (int i = x - 1; i <= x + 1; i++) {
                for (int j = y - 1; j <= y + 1; j++) {
                    if (i < 0 || i >= board.GetLength(0) || j < 0 || j >= board.GetLength(1)) {
                        continue;
                    }

                    if (visitedPositions[i, j]) {
                        continue;
                    }

                    collectGroup(i, j, value, group, board, visitedPositions);
                }
            }
        }

        private GameEntity[,] GetPiecesAsArray2D(GameEntity[] entities) {
            var gameConfig = configService.gameConfig;

            var width = gameConfig.boardWidth;
            var height = gameConfig.boardHeight;
            
            GameEntity[,] board = new GameEntity[width, height];

            foreach (var entity in entities) {
                // Each piece's position must lie within the configured board size; if two pieces
                // share a cell, only the last one is kept.
                board[entity.positionX.value, entity.positionY.value] = entity;
            }

            return board;
        }
    }
}
