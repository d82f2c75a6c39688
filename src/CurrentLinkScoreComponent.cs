/*
 * Unique game-state BigInteger value; setting and removing it notify any listener.
 */
using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class CurrentLinkScoreComponent : IComponent {
    public BigInteger value;
}
