/*
 * Saves and restores the board as JSON in user data, with one node per piece holding its position
 * and score text. Init must run before Save or Create, because it sets the static contexts and the
 * group of live, fully positioned pieces. Load returns false when nothing is stored or the stored
 * pieces array is absent. Otherwise Apply creates one piece per node.
 */
using System.Numerics;
using Entitas;
using UnityEngine;

namespace Match_n_Tile {
    [System.Serializable]
    public struct SaveGame {
        public PieceNode[] pieces;
        

        private static Contexts contexts;
        private static IGroup<GameEntity> pieceGroup;

        static UserDataService userDataService => AppServices.userDataService;
        static EntityService entityService => GameServices.entityService;
        
        public static void Init(Contexts contexts) {
            SaveGame.contexts = contexts;
            pieceGroup = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Piece, GameMatcher.PieceScore, GameMatcher.PositionX, GameMatcher.PositionY).NoneOf(GameMatcher.Destroyed));
        }

        public static void Save() {
            userDataService.saveGame = JsonUtility.ToJson(Create(), false);
        }

        public static bool Load() {
            return !string.IsNullOrEmpty(userDataService.saveGame) &&
                JsonUtility.FromJson<SaveGame>(userDataService.saveGame).Apply();
        }

        public static SaveGame Create() {
            var saveGame = new SaveGame();
            saveGame.pieces = new PieceNode[pieceGroup.count];

            var index = 0;
            
            foreach (var piece in pieceGroup.GetEntities()) {
                saveGame.pieces[index] = new PieceNode() {
                    x = piece.positionX.value,
                    y = piece.positionY.value,
                    score = piece.pieceScore.value.ToString()
                };
                index++;
            }

            return saveGame;
        }

        public bool Apply() {
            if ( pieces != null )
            {
                foreach (var pieceNode in pieces) {
                    // A malformed score string makes BigInteger.Parse throw after the earlier
                    // pieces have already been created.
                    entityService.CreatePiece(pieceNode.x, pieceNode.y, BigInteger.Parse(pieceNode.score));
                }

                return true;
            }

            return false;
        }
    }
}
