/*
 * Unique best score as a BigInteger, replaced by AddScore whenever the score passes it.
 */
using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class HighscoreComponent : IComponent {
    public BigInteger value;
}
