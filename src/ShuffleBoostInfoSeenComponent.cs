/*
 * Unique game-state flag recording that the shuffle info was seen; changes notify listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public class ShuffleBoostInfoSeenComponent : IComponent
{

}
