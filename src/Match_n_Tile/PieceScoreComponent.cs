/*
 * Stores a piece's score as an unbounded BigInteger, with an added event.
 */
using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Match_n_Tile {
    [Event(EventTarget.Self, EventType.Added, 120)]
    public sealed class PieceScoreComponent : IComponent
    {
        public BigInteger value;
    }
}
