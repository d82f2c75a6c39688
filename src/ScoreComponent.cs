using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class ScoreComponent : IComponent {
    /// <summary>
    /// BigInteger lets the score grow beyond the range of long.
    /// </summary>
    public BigInteger value;
}
