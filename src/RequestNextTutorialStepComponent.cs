/*
 * Unique game-state flag that ResolveTutorialCommandSystem sets after a correct tutorial move.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class RequestNextTutorialStepComponent : IComponent {
}
