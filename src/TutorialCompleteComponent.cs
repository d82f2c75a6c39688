/*
 * Unique flag marking the tutorial done; setting it notifies every registered listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class TutorialCompleteComponent : IComponent {
}
